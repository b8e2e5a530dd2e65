// Stands in for Mono.Android's Android.Runtime.JNINativeWrapper: the delegate Java calls for a managed method.
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        // No native frame sits between the VM and the delegate here, so there is nothing to wrap:
        // the VM calls it directly and exceptions pass straight to the caller.
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }
}
