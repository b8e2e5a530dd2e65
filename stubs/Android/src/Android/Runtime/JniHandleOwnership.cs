// Stands in for Mono.Android's Android.Runtime.JniHandleOwnership: who releases a JNI reference handed over.
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        // The caller keeps its reference; the receiver takes one of its own.
        DoNotTransfer = 0,
        // The receiver takes over the local reference and releases it.
        TransferLocalRef = 1,
    }
}
