// Stands in for Mono.Android's Android.Runtime.IJavaObject: a managed object with a Java-side object behind it.
using System;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }
}
