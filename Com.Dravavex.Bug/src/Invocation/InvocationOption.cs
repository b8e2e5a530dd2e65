/*
 * Exposes four integer option constants of the Java class
 * com/dravavex/bug/invocation/InvocationOption to managed code. The class holds no state and
 * cannot be created outside this assembly. The values 2, 4, 8 and 16 are distinct powers of two,
 * so when they are OR-ed together each one can still be tested on its own with a bitwise AND.
 */
using System;
using Android.Runtime;

namespace Com.Dravavex.Bug.Invocation {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.bug.invocation']/class[@name='InvocationOption']"
	[global::Android.Runtime.Register ("com/dravavex/bug/invocation/InvocationOption", DoNotGenerateAcw=true)]
	public abstract class InvocationOption : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravavex.bug.invocation']/class[@name='InvocationOption']/field[@name='COMMENT_FIELD_REQUIRED']"
		[Register ("COMMENT_FIELD_REQUIRED")]
		public const int CommentFieldRequired = 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravavex.bug.invocation']/class[@name='InvocationOption']/field[@name='DISABLE_POST_SENDING_DIALOG']"
		[Register ("DISABLE_POST_SENDING_DIALOG")]
		public const int DisablePostSendingDialog = 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravavex.bug.invocation']/class[@name='InvocationOption']/field[@name='EMAIL_FIELD_HIDDEN']"
		[Register ("EMAIL_FIELD_HIDDEN")]
		public const int EmailFieldHidden = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravavex.bug.invocation']/class[@name='InvocationOption']/field[@name='EMAIL_FIELD_OPTIONAL']"
		[Register ("EMAIL_FIELD_OPTIONAL")]
		public const int EmailFieldOptional = 4;

		/// <summary>
		/// Internal on an abstract class, so no code outside this assembly can derive from it or
		/// construct it.
		/// </summary>
		internal InvocationOption () {}
	}
}
