// Stand-in for Android.Widget.ImageView: shows a bitmap.
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        private Bitmap _bitmap;

        public ImageView(Context context) : base(context)
        {
        }

        public void SetImageBitmap(Bitmap bitmap) => _bitmap = bitmap;

        protected override void OnDraw(Canvas canvas)
        {
            if (_bitmap != null)
            {
                // It is drawn unscaled at the top left, while Android defaults to fit-centre.
                canvas.DrawBitmap(_bitmap, 0, 0, null);
            }
        }
    }
}
