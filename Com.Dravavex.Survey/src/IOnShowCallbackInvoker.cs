using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Survey
{
    /// <summary>
    /// Wraps a Java OnShowCallback that has no managed peer, so that managed code can call it
    /// through IOnShowCallback; it also holds the entry point Java uses to call a managed one.
    /// </summary>
    [global::Android.Runtime.Register("com/dravavex/survey/OnShowCallback", DoNotGenerateAcw = true)]
    internal class IOnShowCallbackInvoker : global::Java.Lang.Object, IOnShowCallback
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/dravavex/survey/OnShowCallback", typeof(IOnShowCallbackInvoker));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        public static IOnShowCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IOnShowCallback>(handle, transfer);
        }

        public IOnShowCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        static Delegate cb_onShow;
#pragma warning disable 0169
        static Delegate GetOnShowHandler()
        {
            // Cached so that the delegate Java holds is never collected.
            if (cb_onShow == null)
                cb_onShow = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnShow);
            return cb_onShow;
        }

        static void n_OnShow(IntPtr jnienv, IntPtr native__this)
        {
            // native__this is borrowed from the Java call, so DoNotTransfer leaves it with the caller.
            var __this = global::Java.Lang.Object.GetObject<IOnShowCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnShow();
        }
#pragma warning restore 0169

        public unsafe void OnShow()
        {
            // An interface method, so the call always goes to the Java object's own onShow.
            const string __id = "onShow.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }
    }
}
