// Stand-in for Plugin.Media's CrossMedia: the one media implementation of the phone.
namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static MediaImplementation Current { get; } = new MediaImplementation();
    }
}
