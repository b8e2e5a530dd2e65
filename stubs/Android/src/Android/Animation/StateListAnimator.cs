// Stand-in for Android.Animation.StateListAnimator: a view's press animation (the app only removes it).
namespace Android.Animation
{
    public class StateListAnimator : Java.Lang.Object
    {
    }
}
