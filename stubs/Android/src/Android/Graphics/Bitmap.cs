// Stand-in for Android.Graphics.Bitmap and BitmapFactory: an image's name and size, read from the app's resources.
using System;
using System.IO;

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        public Bitmap(string name, int width, int height)
        {
            Name = name;
            Width = width;
            Height = height;
        }

        public string Name { get; }

        public int Width { get; }

        public int Height { get; }

        public override string ToString() => $"{Name} {Width}x{Height}";
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// Decodes a PNG resource's header; a resource that is no bitmap (e.g. XML) gives null, as on a device.
        /// </summary>
        public static Bitmap DecodeResource(Content.Res.Resources res, int id)
        {
            var file = res.GetFile(id, "drawable");
            var header = new byte[24];
            using (var stream = File.OpenRead(file))
            {
                if (stream.Read(header, 0, 24) < 24 || header[1] != 'P' || header[2] != 'N' || header[3] != 'G')
                {
                    return null;
                }
            }
            int Int(int at) => (header[at] << 24) | (header[at + 1] << 16) | (header[at + 2] << 8) | header[at + 3];
            return new Bitmap(System.IO.Path.GetFileNameWithoutExtension(file), Int(16), Int(20));
        }
    }
}
