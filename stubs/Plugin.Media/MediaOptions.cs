// Stand-in for Plugin.Media's pick and camera options: the photo size the app asks for.
namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Small
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
    }

    public class StoreCameraMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
    }
}
