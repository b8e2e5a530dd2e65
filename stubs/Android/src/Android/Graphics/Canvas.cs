// Stand-in for Android.Graphics.Canvas: records what is drawn on it, one line a call, for the phone to show.
using System.Collections.Generic;

namespace Android.Graphics
{
    public class Canvas : Java.Lang.Object
    {
        public List<string> Drawn { get; } = new List<string>();

        public void DrawRect(float left, float top, float right, float bottom, Paint paint) =>
            Drawn.Add($"rect {left:0.#},{top:0.#},{right:0.#},{bottom:0.#} {paint}");

        public void DrawRoundRect(float left, float top, float right, float bottom, float rx, float ry, Paint paint) =>
            Drawn.Add($"roundrect {left:0.#},{top:0.#},{right:0.#},{bottom:0.#} r{rx:0.#},{ry:0.#} {paint}");

        public void DrawPath(Path path, Paint paint) => Drawn.Add($"path {path} {paint}");

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) => Drawn.Add($"bitmap {bitmap.Name} at {left:0.#},{top:0.#}");

        public int Save()
        {
            Drawn.Add("save");
            // This returns the recorded line count, not Android's save count.
            return Drawn.Count;
        }

        public bool ClipPath(Path path)
        {
            Drawn.Add($"clip {path}");
            // This always returns true, whereas Android returns false when the clip becomes empty.
            return true;
        }

        public void Restore() => Drawn.Add("restore");
    }
}
