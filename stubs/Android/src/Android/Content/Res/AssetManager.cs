// Stand-in for Android.Content.Res.AssetManager: the files the head ships under Assets/.
using System.IO;

namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(Resources.AppFolder, "Assets", fileName));
    }
}
