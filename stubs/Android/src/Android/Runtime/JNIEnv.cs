// Stands in for Mono.Android's Android.Runtime.JNIEnv: references and strings across the JNI boundary.
using System;
using Java.Interop;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            if (value == null || value.Handle == IntPtr.Zero)
                return IntPtr.Zero;
            return JavaVM.NewLocalRef(JavaVM.Deref(value.Handle));
        }

        // A Java string is the managed string itself, held in the VM's table.
        public static IntPtr NewString(string text)
        {
            return JavaVM.NewLocalRef(text);
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = (string)JavaVM.Deref(value);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(value);
            return text;
        }

        public static void DeleteLocalRef(IntPtr handle)
        {
            if (handle != IntPtr.Zero)
                JavaVM.DeleteRef(handle);
        }
    }
}
