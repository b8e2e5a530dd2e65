// Stands in for Mono.Android's Java.Lang.Object: the managed peer of a Java-side object, known by its handle.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable
    {
        internal static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        // Peers by handle, so that a handle coming back from Java finds the managed object it stands for.
        static readonly Dictionary<IntPtr, Object> _peers = new Dictionary<IntPtr, Object>();

        IntPtr _handle;
        // Set by Object(): a plain managed object, whose Java side (a callable wrapper) is made when Java needs it.
        bool _managed;

        public Object()
        {
            _managed = true;
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle
        {
            get
            {
                if (_handle == IntPtr.Zero && _managed)
                    SetHandle(JavaVM.NewLocalRef(new CallableWrapper(this)), JniHandleOwnership.TransferLocalRef);
                return _handle;
            }
        }

        JniObjectReference IJavaPeerable.PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
                return;
            if (transfer == JniHandleOwnership.DoNotTransfer)
                JavaVM.NewRef(value);
            lock (_peers)
                _peers[value] = this;
            _handle = value;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)GetObject(handle, transfer, typeof(T));
        }

        // The existing peer of the handle, else a new one of the bound type (an interface's invoker)
        // made through its (IntPtr, JniHandleOwnership) constructor.
        public static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            Object peer;
            lock (_peers)
                _peers.TryGetValue(handle, out peer);
            if (peer != null)
            {
                if (transfer == JniHandleOwnership.TransferLocalRef)
                    JavaVM.DeleteRef(handle);
                return peer;
            }
            if (type.IsInterface || type.IsAbstract)
            {
                var invoker = type.GetCustomAttribute<RegisterAttribute>()?.Connector;
                type = type.Assembly.GetType(string.IsNullOrEmpty(invoker) ? type.FullName + "Invoker" : invoker, true);
            }
            return (IJavaObject)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Drops this peer's reference; the Java-side object leaves the VM with its last reference.
        protected virtual void Dispose(bool disposing)
        {
            _managed = false;
            if (_handle == IntPtr.Zero)
                return;
            lock (_peers)
                _peers.Remove(_handle);
            JavaVM.DeleteRef(_handle);
            _handle = IntPtr.Zero;
        }
    }
}
