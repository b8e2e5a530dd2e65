// Stand-in for Android.Graphics.Drawables.LayerDrawable: a <layer-list>, its items drawn in order.
using System.Collections.Generic;

namespace Android.Graphics.Drawables
{
    public class LayerDrawable : Drawable
    {
        private readonly List<(int Id, Drawable Drawable, int Height, bool Bottom)> _layers = new List<(int, Drawable, int, bool)>();

        /// <summary>
        /// An item with a height is that high, at the top or (gravity bottom) the bottom; else it fills the bounds.
        /// </summary>
        internal void AddLayer(int id, Drawable drawable, int height, bool bottom) => _layers.Add((id, drawable, height, bottom));

        public Drawable FindDrawableByLayerId(int id) => _layers.Find(l => l.Id == id).Drawable;

        public override void Draw(Canvas canvas)
        {
            foreach (var layer in _layers)
            {
                var top = layer.Height == 0 || !layer.Bottom ? Top : Bottom - layer.Height;
                layer.Drawable.SetBounds(Left, top, Right, layer.Height == 0 ? Bottom : top + layer.Height);
                layer.Drawable.Draw(canvas);
            }
        }
    }
}
