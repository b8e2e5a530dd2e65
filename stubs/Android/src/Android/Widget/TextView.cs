// Stand-in for Android.Widget.TextView: text with its face, size, colour, spacing, flags and gravity, drawn as one record.
using Android.Content;
using Android.Graphics;
using Android.Text.Method;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; } = "";

        public Typeface Typeface { get; set; }

        public PaintFlags PaintFlags { get; set; }

        public float LetterSpacing { get; set; }

        public float TextSize { get; set; } = 14;

        public GravityFlags Gravity { get; set; }

        public int CurrentTextColor { get; private set; } = (int)Color.Black;

        public IKeyListener KeyListener { get; set; }

        public ITransformationMethod TransformationMethod { get; set; }

        public void SetTextColor(Color color) => CurrentTextColor = (int)color;

        /// <summary>
        /// The style is ignored here, while Android derives a styled typeface from it.
        /// </summary>
        public void SetTypeface(Typeface typeface, TypefaceStyle style) => Typeface = typeface;

        protected override void OnDraw(Canvas canvas) =>
            canvas.Drawn.Add($"text \"{Text}\" {Typeface?.Name ?? "default"} {TextSize:0.#} {new Color(CurrentTextColor)}"
                + ((int)Gravity & 7) switch { 1 => " centred", 3 => " left", 5 => " right", _ => "" }
                + (LetterSpacing != 0 ? $" spacing {LetterSpacing:0.##}" : "")
                + (PaintFlags.HasFlag(PaintFlags.UnderlineText) ? " underline" : ""));
    }

    /// <summary>
    /// A text field: a tap first gives it focus.
    /// </summary>
    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
            FocusableInTouchMode = true;
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }
}
