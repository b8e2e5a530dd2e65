// Stand-in for Android.Graphics.Typeface: a font face loaded from the app's assets.
namespace Android.Graphics
{
    public class Typeface : Java.Lang.Object
    {
        private Typeface(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// Reads the font file from the assets, so a face the app does not ship fails here as on a device.
        /// </summary>
        public static Typeface CreateFromAsset(Content.Res.AssetManager mgr, string path)
        {
            mgr.Open(path).Dispose();
            return new Typeface(System.IO.Path.GetFileNameWithoutExtension(path));
        }

        public override string ToString() => Name;
    }

    public enum TypefaceStyle
    {
        Normal,
        Bold,
        Italic,
        BoldItalic
    }
}
