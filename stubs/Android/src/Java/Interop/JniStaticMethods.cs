// Stands in for Java.Interop's JniStaticMethods: static-method calls on a bound class, into the VM.
using System;

namespace Java.Interop
{
    /// <summary>
    /// Only void and object calls here; Java.Interop adds InvokeInt32Method and more.
    /// </summary>
    public sealed unsafe class JniStaticMethods
    {
        readonly JniPeerMembers _members;

        internal JniStaticMethods(JniPeerMembers members)
        {
            _members = members;
        }

        public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters)
        {
            JavaVM.CallStaticMethod(_members.JniPeerTypeName, encodedMember, parameters);
        }

        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
        {
            return new JniObjectReference((IntPtr)JavaVM.CallStaticMethod(_members.JniPeerTypeName, encodedMember, parameters));
        }
    }
}
