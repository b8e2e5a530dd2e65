using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Bug {
	/// <summary>
	/// Binding for the SDK's entry point to bug reports; its static members forward to the Java class.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.bug']/class[@name='BugReporting']"
	[global::Android.Runtime.Register ("com/dravavex/bug/BugReporting", DoNotGenerateAcw=true)]
	public class BugReporting : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/bug/BugReporting", typeof (BugReporting));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected BugReporting (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Opens the SDK's report screen. A static Java method, so there is no managed override to
		/// dispatch to and the connector is empty.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.bug']/class[@name='BugReporting']/method[@name='invoke' and count(parameter)=0]"
		[Register ("invoke", "()V", "")]
		public static unsafe void Invoke ()
		{
			const string __id = "invoke.()V";
			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}
	}
}
