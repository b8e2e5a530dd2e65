// Stands in for a Java callable wrapper: the Java side of a managed object, whose Java calls go to its managed methods.
namespace Java.Interop
{
    sealed class CallableWrapper
    {
        public CallableWrapper(Java.Lang.Object peer)
        {
            Peer = peer;
        }

        public Java.Lang.Object Peer { get; }
    }
}
