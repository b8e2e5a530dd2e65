// Stands in for Java.Interop's JniObjectReference: a JNI reference, the handle of an object in the VM's table.
using System;

namespace Java.Interop
{
    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }
}
