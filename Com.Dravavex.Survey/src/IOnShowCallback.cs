/*
 * Exposes a Java callback interface to .NET, and Java calls OnShow through the registered invoker
 * type.
 */
using Android.Runtime;

namespace Com.Dravavex.Survey
{
    [global::Android.Runtime.Register("com/dravavex/survey/OnShowCallback", "", "Com.Dravavex.Survey.IOnShowCallbackInvoker")]
    public interface IOnShowCallback : IJavaObject
    {

        /// <summary>
        /// The JNI signature ()V means the method takes no arguments and returns nothing.
        /// </summary>
        [global::Android.Runtime.Register("onShow", "()V", "GetOnShowHandler:Com.Dravavex.Survey.IOnShowCallbackInvoker, GarriVan")]
        void OnShow();

    }
}
