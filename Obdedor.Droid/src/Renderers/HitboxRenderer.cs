/*
 * Turns touches on a Hitbox into vertical positions, reported through InvokeMovement in
 * device-independent units.
 */
using System;
using Android.Content;
using Android.Support.V4.Content;
using Android.Views;

using Obdedor.Views;
using Xamarin.Essentials;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Hitbox), typeof(Obdedor.Droid.Renderers.HitboxRenderer))]

namespace Obdedor.Droid.Renderers
{
    public class HitboxRenderer : ViewRenderer
    {

        public HitboxRenderer(Context context) : base(context) { }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Disabled views fall back to the default handling and report nothing.
            if (!Enabled)
            {
                return base.OnTouchEvent(e);
            }

            switch (e.Action)
            {
                // Dividing by screen density converts pixels to device-independent units. A touch
                // at 300 px on a density-3 screen reports 100. Move does the same below.
                case MotionEventActions.Down:
                    {
                       (Element as Hitbox)?.InvokeMovement(e.GetY() / DeviceDisplay.MainDisplayInfo.Density);
                    }
                    break;

                case MotionEventActions.Move:
                    {
                        (Element as Hitbox)?.InvokeMovement(e.GetY() / DeviceDisplay.MainDisplayInfo.Density);
                    }
                    break;
            }
            // Returning true consumes the gesture, including on Down, so Android keeps sending the
            // Move events that follow.
            return true;
        }
    }
}
