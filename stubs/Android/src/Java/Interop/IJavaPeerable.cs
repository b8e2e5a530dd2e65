// Stands in for Java.Interop's IJavaPeerable: a managed peer, by its reference to the Java-side object.
namespace Java.Interop
{
    public interface IJavaPeerable
    {
        JniObjectReference PeerReference { get; }
    }
}
