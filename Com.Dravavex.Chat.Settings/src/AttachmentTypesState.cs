/*
 * Exposes a Java class that holds three on/off flags (screenshot, image from gallery, screen
 * recording) to .NET. Each managed member forwards to the matching Java method through the shared
 * _members table, keyed by method name and JNI signature. In the other direction, each static
 * Get…Handler builds a cached delegate to an n_… method, which Java can use to call back into a
 * managed override. Constructors create the Java object first and then bind this wrapper to it.
 * Setters return the Java object's result wrapped as a managed AttachmentTypesState.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Dravavex.Chat.Settings
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.chat.settings']/class[@name='AttachmentTypesState']"
	[Register("com/dravavex/chat/settings/AttachmentTypesState", DoNotGenerateAcw = true)]
	public class AttachmentTypesState : Java.Lang.Object, Java.IO.ISerializable
	{
		/// <summary>
		/// Shared lookup for the Java class's methods and constructors, bound to this managed type;
		/// every call in this class resolves through it by name and signature.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/chat/settings/AttachmentTypesState", typeof (AttachmentTypesState));
		/// <summary>
		/// Raw handle of the Java class reference, read from _members on each access.
		/// </summary>
		internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// Hands the base class this type's member table, so inherited calls resolve against this
		/// Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Reports this class's Java type handle to the runtime, paired with ThresholdType below.
		/// </summary>
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer says whether this
		/// wrapper takes over the given reference.
		/// </summary>
		protected AttachmentTypesState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravavex.chat.settings']/class[@name='AttachmentTypesState']/constructor[@name='AttachmentTypesState' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AttachmentTypesState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set before this body runs means a Java object already exists for this
			// instance, so creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass be created as its own registered Java
				// type rather than this base class.
				JniObjectReference value = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The wrapper takes over the local reference as its handle, which must happen
				// before FinishCreateInstance receives this object.
				SetHandle (value.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravavex.chat.settings']/class[@name='AttachmentTypesState']/constructor[@name='AttachmentTypesState' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean']]"
		[Register (".ctor", "(ZZZ)V", "")]
		public unsafe AttachmentTypesState (bool screenshotEnabled, bool imageFromGalleryEnabled, bool screenRecordingEnabled) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the parameterless constructor: with an existing handle, no new Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The three flags go on the stack in the order the (ZZZ) signature expects; new
				// AttachmentTypesState(true, false, true) passes Z values true, false, true for
				// screenshot, gallery and recording.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (screenshotEnabled);
				__args [1] = new JniArgumentValue (imageFromGalleryEnabled);
				__args [2] = new JniArgumentValue (screenRecordingEnabled);
				// The same argument block goes to both the start and finish steps, so both see
				// identical values.
				JniObjectReference value = _members.InstanceMethods.StartCreateInstance ("(ZZZ)V", GetType (), __args);
				SetHandle (value.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ZZZ)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate, built on first request and reused afterwards.
		/// </summary>
		static Delegate? cb_isImageFromGalleryEnabled;
#pragma warning disable 0169
		static Delegate GetIsImageFromGalleryEnabledHandler ()
		{
			if (cb_isImageFromGalleryEnabled == null)
				cb_isImageFromGalleryEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsImageFromGalleryEnabled);
			return cb_isImageFromGalleryEnabled;
		}

		/// <summary>
		/// Entry point from Java: finds the managed wrapper for the Java object without taking
		/// ownership of the reference, then reads the virtual property so a managed override
		/// supplies the answer.
		/// </summary>
		static bool n_IsImageFromGalleryEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<AttachmentTypesState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsImageFromGalleryEnabled;
		}
#pragma warning restore 0169

		public unsafe virtual bool IsImageFromGalleryEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.chat.settings']/class[@name='AttachmentTypesState']/method[@name='isImageFromGalleryEnabled' and count(parameter)=0]"
			[Register ("isImageFromGalleryEnabled", "()Z", "GetIsImageFromGalleryEnabledHandler")]
			get {
				// The key is the Java method name plus its signature; ()Z means no arguments and a
				// boolean result.
				const string __id = "isImageFromGalleryEnabled.()Z";
				
				// A virtual call, so an override on the Java side is the one that answers.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Same lazy delegate cache as for the gallery flag, here for the screen-recording getter.
		/// </summary>
		static Delegate? cb_isScreenRecordingEnabled;
#pragma warning disable 0169
		static Delegate GetIsScreenRecordingEnabledHandler ()
		{
			if (cb_isScreenRecordingEnabled == null)
				cb_isScreenRecordingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsScreenRecordingEnabled);
			return cb_isScreenRecordingEnabled;
		}

		static bool n_IsScreenRecordingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// Reads the property through the wrapper, so a managed subclass's override is used
			// when Java makes the call.
			var __this = global::Java.Lang.Object.GetObject<AttachmentTypesState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsScreenRecordingEnabled;
		}
#pragma warning restore 0169

		public unsafe virtual bool IsScreenRecordingEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.chat.settings']/class[@name='AttachmentTypesState']/method[@name='isScreenRecordingEnabled' and count(parameter)=0]"
			[Register ("isScreenRecordingEnabled", "()Z", "GetIsScreenRecordingEnabledHandler")]
			get {
				// The name and signature must match the Java method exactly, or the lookup in
				// _members will not find it.
				const string __id = "isScreenRecordingEnabled.()Z";
				
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for the screenshot getter, filled by GetIsScreenshotEnabledHandler.
		/// </summary>
		static Delegate? cb_isScreenshotEnabled;
#pragma warning disable 0169
		static Delegate GetIsScreenshotEnabledHandler ()
		{
			if (cb_isScreenshotEnabled == null)
				cb_isScreenshotEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsScreenshotEnabled);
			return cb_isScreenshotEnabled;
		}

		static bool n_IsScreenshotEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// Same callback path as the other getters: get the wrapper for the Java object, then
			// read the virtual property.
			var __this = global::Java.Lang.Object.GetObject<AttachmentTypesState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsScreenshotEnabled;
		}
#pragma warning restore 0169

		public unsafe virtual bool IsScreenshotEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.chat.settings']/class[@name='AttachmentTypesState']/method[@name='isScreenshotEnabled' and count(parameter)=0]"
			[Register ("isScreenshotEnabled", "()Z", "GetIsScreenshotEnabledHandler")]
			get {
				const string __id = "isScreenshotEnabled.()Z";
				
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for the gallery setter; its callback returns an object handle rather than
		/// a boolean.
		/// </summary>
		static Delegate? cb_setImageFromGalleryEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetImageFromGalleryEnabled_ZHandler ()
		{
			if (cb_setImageFromGalleryEnabled_Z == null)
				cb_setImageFromGalleryEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetImageFromGalleryEnabled_Z);
			return cb_setImageFromGalleryEnabled_Z;
		}

		/// <summary>
		/// Calls the managed setter, then turns the returned wrapper into a fresh local JNI
		/// reference for the Java caller to own.
		/// </summary>
		static IntPtr n_SetImageFromGalleryEnabled_Z (IntPtr jnienv, IntPtr native__this, bool imageFromGalleryEnabled)
		{
			var __this = global::Java.Lang.Object.GetObject<AttachmentTypesState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetImageFromGalleryEnabled (imageFromGalleryEnabled));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.chat.settings']/class[@name='AttachmentTypesState']/method[@name='setImageFromGalleryEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setImageFromGalleryEnabled", "(Z)Lcom/dravavex/chat/settings/AttachmentTypesState;", "GetSetImageFromGalleryEnabled_ZHandler")]
		public unsafe virtual AttachmentTypesState SetImageFromGalleryEnabled (bool imageFromGalleryEnabled)
		{
			// The signature's return part names AttachmentTypesState, so the Java method hands
			// back an object of this class.
			const string __id = "setImageFromGalleryEnabled.(Z)Lcom/dravavex/chat/settings/AttachmentTypesState;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (imageFromGalleryEnabled);
			// Wraps the returned Java reference and takes over its local ref; the ! asserts the
			// result is non-null.
			return global::Java.Lang.Object.GetObject<AttachmentTypesState> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_setScreenRecordingEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetScreenRecordingEnabled_ZHandler ()
		{
			if (cb_setScreenRecordingEnabled_Z == null)
				cb_setScreenRecordingEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetScreenRecordingEnabled_Z);
			return cb_setScreenRecordingEnabled_Z;
		}

		/// <summary>
		/// Same pattern as the gallery setter: call the managed override, return its result as a
		/// local reference.
		/// </summary>
		static IntPtr n_SetScreenRecordingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool screenRecordingEnabled)
		{
			var __this = global::Java.Lang.Object.GetObject<AttachmentTypesState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetScreenRecordingEnabled (screenRecordingEnabled));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.chat.settings']/class[@name='AttachmentTypesState']/method[@name='setScreenRecordingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setScreenRecordingEnabled", "(Z)Lcom/dravavex/chat/settings/AttachmentTypesState;", "GetSetScreenRecordingEnabled_ZHandler")]
		public unsafe virtual AttachmentTypesState SetScreenRecordingEnabled (bool screenRecordingEnabled)
		{
			const string __id = "setScreenRecordingEnabled.(Z)Lcom/dravavex/chat/settings/AttachmentTypesState;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (screenRecordingEnabled);
			// Takes over the returned local reference while wrapping it, so it is not left behind
			// on the JNI side.
			return global::Java.Lang.Object.GetObject<AttachmentTypesState> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_setScreenshotEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetScreenshotEnabled_ZHandler ()
		{
			if (cb_setScreenshotEnabled_Z == null)
				cb_setScreenshotEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetScreenshotEnabled_Z);
			return cb_setScreenshotEnabled_Z;
		}

		/// <summary>
		/// Callback for the screenshot setter; Java receives the managed result converted to a
		/// local handle.
		/// </summary>
		static IntPtr n_SetScreenshotEnabled_Z (IntPtr jnienv, IntPtr native__this, bool screenshotEnabled)
		{
			var __this = global::Java.Lang.Object.GetObject<AttachmentTypesState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetScreenshotEnabled (screenshotEnabled));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.chat.settings']/class[@name='AttachmentTypesState']/method[@name='setScreenshotEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setScreenshotEnabled", "(Z)Lcom/dravavex/chat/settings/AttachmentTypesState;", "GetSetScreenshotEnabled_ZHandler")]
		public unsafe virtual AttachmentTypesState SetScreenshotEnabled (bool screenshotEnabled)
		{
			// Matches the Java setter's name and signature, taking a boolean and returning
			// AttachmentTypesState.
			const string __id = "setScreenshotEnabled.(Z)Lcom/dravavex/chat/settings/AttachmentTypesState;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (screenshotEnabled);
			// Invokes the Java setter virtually and wraps the object it returns, owning the local
			// reference.
			return global::Java.Lang.Object.GetObject<AttachmentTypesState> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
