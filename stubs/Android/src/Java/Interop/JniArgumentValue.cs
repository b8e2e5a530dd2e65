// Stands in for Java.Interop's JniArgumentValue (a jvalue): one call argument, read as the callee's signature says.
using System;

namespace Java.Interop
{
    public struct JniArgumentValue
    {
        internal readonly long Value;

        public JniArgumentValue(bool value)
        {
            Value = value ? 1 : 0;
        }

        public JniArgumentValue(int value)
        {
            Value = value;
        }

        public JniArgumentValue(IntPtr value)
        {
            Value = (long)value;
        }
    }
}
