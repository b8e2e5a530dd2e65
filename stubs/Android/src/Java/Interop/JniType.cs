// Stands in for Java.Interop's JniType: a Java class, looked up in the VM on first use.
namespace Java.Interop
{
    public sealed class JniType
    {
        readonly string _name;

        public JniType(string name)
        {
            _name = name;
        }

        public JniObjectReference PeerReference => new JniObjectReference(JavaVM.FindClass(_name));
    }
}
