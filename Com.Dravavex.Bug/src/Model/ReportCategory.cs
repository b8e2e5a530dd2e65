/*
 * Binds the Java class com/dravavex/bug/model/ReportCategory so managed code can read and set its
 * icon and label, read its sub-categories, fetch a static instance, and call withIcon and
 * withLabel. Calls from C# go out through the cached _members table, which finds each Java method
 * by the name and JNI signature in its __id string. Calls from Java come back through the static
 * n_ methods. The connector methods named in each Register attribute hand those n_ methods to the
 * runtime as delegates. Each n_ method resolves the managed peer and calls the virtual member, so
 * a managed subclass override is what Java sees.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Bug.Model {
	[global::Android.Runtime.Register ("com/dravavex/bug/model/ReportCategory", DoNotGenerateAcw=true)]
	public class ReportCategory : global::Java.Lang.Object {
		/// <summary>
		/// Cached delegate for n_GetIcon; it is created on first request and then reused.
		/// </summary>
		static Delegate cb_getIcon;
		/// <summary>
		/// Connector named in the Register attribute on the Icon getter; the runtime asks it for
		/// the callback that Java uses to reach a managed override.
		/// </summary>
		static Delegate GetGetIconHandler ()
		{
			if (cb_getIcon == null)
				cb_getIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIcon);
			return cb_getIcon;
		}

		static int n_GetIcon (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the Java caller, so the wrapper must
			// not release it.
			global::Com.Dravavex.Bug.Model.ReportCategory __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Model.ReportCategory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual property, so a managed subclass override supplies the
			// value Java receives.
			return __this.Icon;
		}

		static Delegate cb_setIcon_I;
		static Delegate GetSetIcon_IHandler ()
		{
			if (cb_setIcon_I == null)
				cb_setIcon_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetIcon_I);
			return cb_setIcon_I;
		}

		static void n_SetIcon_I (IntPtr jnienv, IntPtr native__this, int icon)
		{
			global::Com.Dravavex.Bug.Model.ReportCategory __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Model.ReportCategory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Icon = icon;
		}

		public virtual unsafe int Icon {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.bug.model']/class[@name='ReportCategory']/method[@name='getIcon' and count(parameter)=0]"
			[Register ("getIcon", "()I", "GetGetIconHandler")]
			get {
				const string __id = "getIcon.()I";
				try {
					// Virtual JNI dispatch, so a Java subclass override of getIcon answers; null
					// means the call passes no arguments.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.bug.model']/class[@name='ReportCategory']/method[@name='setIcon' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setIcon", "(I)V", "GetSetIcon_IHandler")]
			set {
				const string __id = "setIcon.(I)V";
				try {
					// One argument slot on the stack; it only has to live until this call returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Static; yields null when the Java getInstance returns null, otherwise the managed peer
		/// of the returned object.
		/// </summary>
		public static unsafe global::Com.Dravavex.Bug.Model.ReportCategory? Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.bug.model']/class[@name='ReportCategory']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/dravavex/bug/model/ReportCategory;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/dravavex/bug/model/ReportCategory;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// TransferLocalRef hands the call's local reference to the wrapper, which then
					// releases it.
					return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Model.ReportCategory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getLabel;
		static Delegate GetGetLabelHandler ()
		{
			if (cb_getLabel == null)
				cb_getLabel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLabel);
			return cb_getLabel;
		}

		static IntPtr n_GetLabel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Bug.Model.ReportCategory __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Model.ReportCategory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString makes a new local Java string that is returned to the Java caller.
			return JNIEnv.NewString (__this.Label);
		}

		static Delegate cb_setLabel_Ljava_lang_String_;
		static Delegate GetSetLabel_Ljava_lang_String_Handler ()
		{
			if (cb_setLabel_Ljava_lang_String_ == null)
				cb_setLabel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLabel_Ljava_lang_String_);
			return cb_setLabel_Ljava_lang_String_;
		}

		static void n_SetLabel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_label)
		{
			global::Com.Dravavex.Bug.Model.ReportCategory __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Model.ReportCategory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The caller keeps ownership of native_label, so it is only read here and not
			// released.
			string? label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			__this.Label = label!;
		}

		public virtual unsafe string? Label {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.bug.model']/class[@name='ReportCategory']/method[@name='getLabel' and count(parameter)=0]"
			[Register ("getLabel", "()Ljava/lang/String;", "GetGetLabelHandler")]
			get {
				const string __id = "getLabel.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.bug.model']/class[@name='ReportCategory']/method[@name='setLabel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setLabel", "(Ljava/lang/String;)V", "GetSetLabel_Ljava_lang_String_Handler")]
			set {
				// Created before the try so the finally below can always delete it.
				IntPtr native_label = JNIEnv.NewString (value);
				const string __id = "setLabel.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_label);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted in finally so the local reference is freed even when the Java setter
					// throws.
					JNIEnv.DeleteLocalRef (native_label);
				}
			}
		}

		static Delegate cb_getSubs;
		static Delegate GetGetSubsHandler ()
		{
			if (cb_getSubs == null)
				cb_getSubs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubs);
			return cb_getSubs;
		}

		static IntPtr n_GetSubs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Bug.Model.ReportCategory __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Model.ReportCategory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed list into a local java.util.List handle for the Java caller.
			return global::Android.Runtime.JavaList<global::Com.Dravavex.Bug.Model.ReportCategory>.ToLocalJniHandle (__this.Subs);
		}

		/// <summary>
		/// Only a getter is bound, so sub-categories can be read through this property but not
		/// replaced.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dravavex.Bug.Model.ReportCategory>? Subs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.bug.model']/class[@name='ReportCategory']/method[@name='getSubs' and count(parameter)=0]"
			[Register ("getSubs", "()Ljava/util/List;", "GetGetSubsHandler")]
			get {
				const string __id = "getSubs.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned java.util.List handle as an IList of ReportCategory; a
					// null Java list gives null.
					return global::Android.Runtime.JavaList<global::Com.Dravavex.Bug.Model.ReportCategory>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_withIcon_I;
		static Delegate GetWithIcon_IHandler ()
		{
			if (cb_withIcon_I == null)
				cb_withIcon_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithIcon_I);
			return cb_withIcon_I;
		}

		static IntPtr n_WithIcon_I (IntPtr jnienv, IntPtr native__this, int icon)
		{
			global::Com.Dravavex.Bug.Model.ReportCategory __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Model.ReportCategory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java call to withIcon on a managed subclass lands here; the managed result goes
			// back as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.WithIcon (icon));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.bug.model']/class[@name='ReportCategory']/method[@name='withIcon' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("withIcon", "(I)Lcom/dravavex/bug/model/ReportCategory;", "GetWithIcon_IHandler")]
		public virtual unsafe global::Com.Dravavex.Bug.Model.ReportCategory? WithIcon (int icon)
		{
			const string __id = "withIcon.(I)Lcom/dravavex/bug/model/ReportCategory;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (icon);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Whether this is the same category or a new one is decided by the Java withIcon;
				// GetObject wraps whatever handle comes back.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Model.ReportCategory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_withLabel_Ljava_lang_String_;
		static Delegate GetWithLabel_Ljava_lang_String_Handler ()
		{
			if (cb_withLabel_Ljava_lang_String_ == null)
				cb_withLabel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithLabel_Ljava_lang_String_);
			return cb_withLabel_Ljava_lang_String_;
		}

		static IntPtr n_WithLabel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_label)
		{
			global::Com.Dravavex.Bug.Model.ReportCategory __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Model.ReportCategory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			// A null result from WithLabel becomes a zero handle, which Java sees as null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithLabel (label));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.bug.model']/class[@name='ReportCategory']/method[@name='withLabel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("withLabel", "(Ljava/lang/String;)Lcom/dravavex/bug/model/ReportCategory;", "GetWithLabel_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Dravavex.Bug.Model.ReportCategory? WithLabel (string? label)
		{
			// Same ownership pattern as the Label setter: the string is created before the try and
			// deleted in the finally.
			IntPtr native_label = JNIEnv.NewString (label);
			const string __id = "withLabel.(Ljava/lang/String;)Lcom/dravavex/bug/model/ReportCategory;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_label);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Model.ReportCategory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_label);
			}
		}

		/// <summary>
		/// One member table for the class, keyed by the JNI class name; every property, method and
		/// callback here resolves through it, so this name must match the Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/bug/model/ReportCategory", typeof (ReportCategory));

		/// <summary>
		/// Hides the base class_ref and returns the handle of this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table in place of its own.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and which managed
		/// type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java object, such as the results of Instance, WithIcon and
		/// WithLabel; transfer says whether the wrapper takes over the reference. No public
		/// constructor is declared here.
		/// </summary>
		protected ReportCategory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
