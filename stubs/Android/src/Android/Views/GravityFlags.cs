// Stand-in for Android.Views.GravityFlags: where a view places its content.
namespace Android.Views
{
    [System.Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17
    }
}
