// Stand-in for Android Support's Android.Support.V4.Content namespace, which a renderer imports (nothing of it is called).
namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
    }
}
