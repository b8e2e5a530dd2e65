// Stand-in for Android.Graphics.Color's named colours and its int form (0xAARRGGBB), which the renderers use.
namespace Android.Graphics
{
    public partial struct Color
    {
        public Color(int argb) : this((argb >> 16) & 0xFF, (argb >> 8) & 0xFF, argb & 0xFF, (argb >> 24) & 0xFF)
        {
        }

        public static Color Black => new Color(0, 0, 0, 255);

        public static Color White => new Color(255, 255, 255, 255);

        public static Color Transparent => new Color(0, 0, 0, 0);

        public static explicit operator int(Color color) => (color.A << 24) | (color.R << 16) | (color.G << 8) | color.B;
    }
}
