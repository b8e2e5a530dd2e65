/*
 * Binds the Java class com/dravavex/bug/settings/AttachmentsTypesParams, a serializable holder of
 * four boolean switches for screenshots, gallery images and screen recording. Managed code either
 * creates a new Java object through one of two constructors or wraps an existing one. It then
 * reads each switch through an Is property and changes it through a Set method that returns an
 * AttachmentsTypesParams. Every call goes through the _members table, keyed by the Java class name
 * and each method's JNI signature. Java calls to managed overrides arrive through the static n_
 * methods, whose delegates are built on first use by the connectors named in each Register
 * attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Bug.Settings {
	[global::Android.Runtime.Register ("com/dravavex/bug/settings/AttachmentsTypesParams", DoNotGenerateAcw=true)]
	public class AttachmentsTypesParams : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Handle of the bound Java class; hides the base class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this type's member cache so calls resolve against
		/// com/dravavex/bug/settings/AttachmentsTypesParams.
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
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// passed reference.
		/// </summary>
		protected AttachmentsTypesParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object with the Java no-argument constructor.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AttachmentsTypesParams () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, this managed object is the peer of an existing Java
			// object, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// Passing the runtime type lets a managed subclass get its own Java type created
				// instead of the base class.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// The handle must be attached before FinishCreateInstance, because that step runs
				// the Java constructor on this object.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Java constructor (ZZZZ)V. For example, new AttachmentsTypesParams(true, false, true,
		/// false) sends shouldTakesInitialScreenshot=true, allowTakeExtraScreenshot=false,
		/// allowAttachImageFromGallery=true and allowScreenRecording=false as slots 0 to 3.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(ZZZZ)V", "")]
		public unsafe AttachmentsTypesParams (bool shouldTakesInitialScreenshot, bool allowTakeExtraScreenshot, bool allowAttachImageFromGallery, bool allowScreenRecording) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(ZZZZ)V";
			try {
				// Four stack slots, one for each Z in the signature; their order must match the
				// Java parameter order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (shouldTakesInitialScreenshot);
				__args [1] = new JniArgumentValue (allowTakeExtraScreenshot);
				__args [2] = new JniArgumentValue (allowAttachImageFromGallery);
				__args [3] = new JniArgumentValue (allowScreenRecording);
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// The same argument slots are passed again so that the Java constructor receives
				// the four flags.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Lazily created delegate for n_IsAllowAttachImageFromGallery; the other cb_ fields in
		/// this class follow the same pattern.
		/// </summary>
		static Delegate cb_isAllowAttachImageFromGallery;
		static Delegate GetIsAllowAttachImageFromGalleryHandler ()
		{
			if (cb_isAllowAttachImageFromGallery == null)
				cb_isAllowAttachImageFromGallery = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAllowAttachImageFromGallery);
			return cb_isAllowAttachImageFromGallery;
		}

		/// <summary>
		/// Callback for Java; it resolves the managed peer without taking over the reference and
		/// reads the virtual property, so an override answers.
		/// </summary>
		static bool n_IsAllowAttachImageFromGallery (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsAllowAttachImageFromGallery;
		}

		/// <summary>
		/// Read-only view of the Java isAllowAttachImageFromGallery; changes go through
		/// SetAllowAttachImageFromGallery.
		/// </summary>
		public virtual unsafe bool IsAllowAttachImageFromGallery {
			[Register ("isAllowAttachImageFromGallery", "()Z", "GetIsAllowAttachImageFromGalleryHandler")]
			get {
				const string __id = "isAllowAttachImageFromGallery.()Z";
				try {
					// Virtual JNI call with no arguments; the Java boolean comes back directly as
					// a bool.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_isAllowScreenRecording;
		static Delegate GetIsAllowScreenRecordingHandler ()
		{
			if (cb_isAllowScreenRecording == null)
				cb_isAllowScreenRecording = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAllowScreenRecording);
			return cb_isAllowScreenRecording;
		}

		static bool n_IsAllowScreenRecording (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsAllowScreenRecording;
		}

		/// <summary>
		/// Same pattern for screen recording; to change it, use SetAllowScreenRecording.
		/// </summary>
		public virtual unsafe bool IsAllowScreenRecording {
			[Register ("isAllowScreenRecording", "()Z", "GetIsAllowScreenRecordingHandler")]
			get {
				const string __id = "isAllowScreenRecording.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_isAllowTakeExtraScreenshot;
		static Delegate GetIsAllowTakeExtraScreenshotHandler ()
		{
			if (cb_isAllowTakeExtraScreenshot == null)
				cb_isAllowTakeExtraScreenshot = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAllowTakeExtraScreenshot);
			return cb_isAllowTakeExtraScreenshot;
		}

		static bool n_IsAllowTakeExtraScreenshot (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsAllowTakeExtraScreenshot;
		}

		/// <summary>
		/// Same pattern for extra screenshots; to change it, use SetAllowTakeExtraScreenshot.
		/// </summary>
		public virtual unsafe bool IsAllowTakeExtraScreenshot {
			[Register ("isAllowTakeExtraScreenshot", "()Z", "GetIsAllowTakeExtraScreenshotHandler")]
			get {
				const string __id = "isAllowTakeExtraScreenshot.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_isShouldTakesInitialScreenshot;
		static Delegate GetIsShouldTakesInitialScreenshotHandler ()
		{
			if (cb_isShouldTakesInitialScreenshot == null)
				cb_isShouldTakesInitialScreenshot = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShouldTakesInitialScreenshot);
			return cb_isShouldTakesInitialScreenshot;
		}

		static bool n_IsShouldTakesInitialScreenshot (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsShouldTakesInitialScreenshot;
		}

		/// <summary>
		/// Named after the Java method isShouldTakesInitialScreenshot; to change it, use
		/// SetShouldTakesInitialScreenshot.
		/// </summary>
		public virtual unsafe bool IsShouldTakesInitialScreenshot {
			[Register ("isShouldTakesInitialScreenshot", "()Z", "GetIsShouldTakesInitialScreenshotHandler")]
			get {
				const string __id = "isShouldTakesInitialScreenshot.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_setAllowAttachImageFromGallery_Z;
		static Delegate GetSetAllowAttachImageFromGallery_ZHandler ()
		{
			if (cb_setAllowAttachImageFromGallery_Z == null)
				cb_setAllowAttachImageFromGallery_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetAllowAttachImageFromGallery_Z);
			return cb_setAllowAttachImageFromGallery_Z;
		}

		/// <summary>
		/// A Java call to setAllowAttachImageFromGallery on a managed subclass lands here; the
		/// managed result goes back to Java as a local reference.
		/// </summary>
		static IntPtr n_SetAllowAttachImageFromGallery_Z (IntPtr jnienv, IntPtr native__this, bool allowAttachImageFromGallery)
		{
			global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetAllowAttachImageFromGallery (allowAttachImageFromGallery));
		}

		/// <summary>
		/// Returns an AttachmentsTypesParams, so calls can be written as a chain, such as
		/// p.SetAllowScreenRecording(true).SetAllowTakeExtraScreenshot(false); which object comes
		/// back is up to the Java method.
		/// </summary>
		[Register ("setAllowAttachImageFromGallery", "(Z)Lcom/dravavex/bug/settings/AttachmentsTypesParams;", "GetSetAllowAttachImageFromGallery_ZHandler")]
		public virtual unsafe global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams SetAllowAttachImageFromGallery (bool allowAttachImageFromGallery)
		{
			const string __id = "setAllowAttachImageFromGallery.(Z)Lcom/dravavex/bug/settings/AttachmentsTypesParams;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (allowAttachImageFromGallery);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the wrapper release the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_setAllowScreenRecording_Z;
		static Delegate GetSetAllowScreenRecording_ZHandler ()
		{
			if (cb_setAllowScreenRecording_Z == null)
				cb_setAllowScreenRecording_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetAllowScreenRecording_Z);
			return cb_setAllowScreenRecording_Z;
		}

		static IntPtr n_SetAllowScreenRecording_Z (IntPtr jnienv, IntPtr native__this, bool allowScreenRecording)
		{
			global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual setter so a managed override runs, then hands its result to
			// Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.SetAllowScreenRecording (allowScreenRecording));
		}

		/// <summary>
		/// Sets the screen-recording switch through the Java setAllowScreenRecording and wraps the
		/// object it returns.
		/// </summary>
		[Register ("setAllowScreenRecording", "(Z)Lcom/dravavex/bug/settings/AttachmentsTypesParams;", "GetSetAllowScreenRecording_ZHandler")]
		public virtual unsafe global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams SetAllowScreenRecording (bool allowScreenRecording)
		{
			const string __id = "setAllowScreenRecording.(Z)Lcom/dravavex/bug/settings/AttachmentsTypesParams;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (allowScreenRecording);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_setAllowTakeExtraScreenshot_Z;
		static Delegate GetSetAllowTakeExtraScreenshot_ZHandler ()
		{
			if (cb_setAllowTakeExtraScreenshot_Z == null)
				cb_setAllowTakeExtraScreenshot_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetAllowTakeExtraScreenshot_Z);
			return cb_setAllowTakeExtraScreenshot_Z;
		}

		static IntPtr n_SetAllowTakeExtraScreenshot_Z (IntPtr jnienv, IntPtr native__this, bool allowTakeExtraScreenshot)
		{
			global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetAllowTakeExtraScreenshot (allowTakeExtraScreenshot));
		}

		/// <summary>
		/// Sets the extra-screenshot switch through the Java setAllowTakeExtraScreenshot and wraps
		/// the object it returns.
		/// </summary>
		[Register ("setAllowTakeExtraScreenshot", "(Z)Lcom/dravavex/bug/settings/AttachmentsTypesParams;", "GetSetAllowTakeExtraScreenshot_ZHandler")]
		public virtual unsafe global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams SetAllowTakeExtraScreenshot (bool allowTakeExtraScreenshot)
		{
			const string __id = "setAllowTakeExtraScreenshot.(Z)Lcom/dravavex/bug/settings/AttachmentsTypesParams;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (allowTakeExtraScreenshot);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_setShouldTakesInitialScreenshot_Z;
		static Delegate GetSetShouldTakesInitialScreenshot_ZHandler ()
		{
			if (cb_setShouldTakesInitialScreenshot_Z == null)
				cb_setShouldTakesInitialScreenshot_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetShouldTakesInitialScreenshot_Z);
			return cb_setShouldTakesInitialScreenshot_Z;
		}

		static IntPtr n_SetShouldTakesInitialScreenshot_Z (IntPtr jnienv, IntPtr native__this, bool shouldTakesInitialScreenshot)
		{
			global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetShouldTakesInitialScreenshot (shouldTakesInitialScreenshot));
		}

		/// <summary>
		/// Sets the initial-screenshot switch through the Java setShouldTakesInitialScreenshot and
		/// wraps the object it returns.
		/// </summary>
		[Register ("setShouldTakesInitialScreenshot", "(Z)Lcom/dravavex/bug/settings/AttachmentsTypesParams;", "GetSetShouldTakesInitialScreenshot_ZHandler")]
		public virtual unsafe global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams SetShouldTakesInitialScreenshot (bool shouldTakesInitialScreenshot)
		{
			const string __id = "setShouldTakesInitialScreenshot.(Z)Lcom/dravavex/bug/settings/AttachmentsTypesParams;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (shouldTakesInitialScreenshot);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Bug.Settings.AttachmentsTypesParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Member table for this class; every constructor, getter and setter above resolves its
		/// Java method through it, so this JNI name must match the Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/bug/settings/AttachmentsTypesParams", typeof (AttachmentsTypesParams));
	}
}
