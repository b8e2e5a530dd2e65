/*
 * Keeps an Editor's text no longer than MaxLength by subscribing to TextChanged while the behavior
 * is attached and cutting any longer new text down to MaxLength characters.
 */
using Xamarin.Forms;

namespace Obdedor.Behaviors
{
    /// <summary>
    /// Cuts the editor's text at MaxLength as it is typed.
    /// </summary>
    public class EditorTextLengthValidatorBehavior : Behavior<Editor>
    {
        public int MaxLength { get; set; }

        protected override void OnAttachedTo(Editor editor)
        {
            base.OnAttachedTo(editor);
            editor.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Editor editor)
        {
            editor.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(editor);
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var editor = (Editor)sender;
            // Setting Text raises TextChanged again, but the cut text is at most MaxLength long,
            // so the second pass changes nothing; with MaxLength 5, typing "abcdef" leaves
            // "abcde".
            if (e.NewTextValue != null && e.NewTextValue.Length > MaxLength)
            {
                editor.Text = e.NewTextValue.Substring(0, MaxLength);
            }
        }
    }
}
