// Stands in for Java.Interop's JniInstanceMethods: constructor and instance-method calls into the VM.
using System;

namespace Java.Interop
{
    public sealed unsafe class JniInstanceMethods
    {
        readonly JniPeerMembers _members;

        internal JniInstanceMethods(JniPeerMembers members)
        {
            _members = members;
        }

        // Only allocates: the handle must reach the managed peer before the Java constructor runs.
        // A managed subclass gets the bound Java class, as this VM has no generated Java subclasses.
        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            return new JniObjectReference(JavaVM.AllocObject(_members.JniPeerTypeName));
        }

        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
            JavaVM.CallConstructor(self.PeerReference.Handle, constructorSignature, parameters);
        }

        public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return (bool)JavaVM.CallMethod(self.PeerReference.Handle, encodedMember, parameters);
        }

        public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return (int)JavaVM.CallMethod(self.PeerReference.Handle, encodedMember, parameters);
        }

        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            JavaVM.CallMethod(self.PeerReference.Handle, encodedMember, parameters);
        }

        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return new JniObjectReference((IntPtr)JavaVM.CallMethod(self.PeerReference.Handle, encodedMember, parameters));
        }
    }
}
