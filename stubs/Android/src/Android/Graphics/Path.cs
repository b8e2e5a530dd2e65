// Stand-in for Android.Graphics.Path: the outline a Canvas clips to or strokes (circles are all the app adds).
using System.Collections.Generic;

namespace Android.Graphics
{
    public class Path : Java.Lang.Object
    {
        private readonly List<string> _contours = new List<string>();

        public void AddCircle(float x, float y, float radius, Direction dir) => _contours.Add($"circle {x:0.#},{y:0.#} r{radius:0.#}");

        public override string ToString() => string.Join(" + ", _contours);

        public enum Direction
        {
            Cw,
            Ccw
        }
    }
}
