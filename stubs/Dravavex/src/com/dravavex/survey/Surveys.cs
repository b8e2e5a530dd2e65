// Stands in for the SDK's survey display (Java side): a survey that shows tells its OnShowCallback.
using System;
using Java.Interop;

namespace com.dravavex.survey
{
    public static class Surveys
    {
        // onShowCallback is the JNI handle of an OnShowCallback, as Java code is given an object from the app.
        public static void show(IntPtr onShowCallback)
        {
            JavaVM.Invoke(JavaVM.Deref(onShowCallback), "onShow", "()V");
        }
    }
}
