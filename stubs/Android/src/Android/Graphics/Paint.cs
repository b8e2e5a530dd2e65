// Stand-in for Android.Graphics.Paint: the colour, stroke and style a Canvas draws with.
namespace Android.Graphics
{
    public class Paint : Java.Lang.Object
    {
        private Style _style = Style.Fill;

        public Color Color { get; set; } = Color.Black;

        public float StrokeWidth { get; set; }

        /// <summary>
        /// The value is only stored, so it never shows in the recorded text and sets no flag as
        /// Android's does.
        /// </summary>
        public bool AntiAlias { get; set; }

        public void SetStyle(Style style) => _style = style;

        public override string ToString() => $"{_style.ToString().ToLowerInvariant()} {Color}" + (_style == Style.Fill ? "" : $" w{StrokeWidth:0.#}");

        public enum Style
        {
            Fill,
            Stroke,
            FillAndStroke
        }
    }

    [System.Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
        UnderlineText = 8
    }
}
