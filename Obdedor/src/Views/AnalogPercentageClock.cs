/*
 * Draws a semicircular gauge with SkiaSharp, and either bindable property redraws the canvas when
 * it changes. Each paint works out the arc's size from the canvas and splits the arc into equal
 * coloured bands. It then draws a hand whose angle follows Percentage.
 */
using System;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace Obdedor.Views
{
    /// <summary>
    /// A half-round dial, twice as wide as high: its arc is split into one band per colour of
    /// ColorIntervals, and a hand points at Percentage (0 left, 1 right).
    /// </summary>
    public class AnalogPercentageClock : SKCanvasView
    {
        public static readonly BindableProperty PercentageProperty =
            BindableProperty.Create(nameof(Percentage), typeof(double), typeof(AnalogPercentageClock), 0.0,
                propertyChanged: (b, o, n) => ((AnalogPercentageClock)b).InvalidateSurface());

        public static readonly BindableProperty ColorIntervalsProperty =
            BindableProperty.Create(nameof(ColorIntervals), typeof(Color[]), typeof(AnalogPercentageClock), null,
                propertyChanged: (b, o, n) => ((AnalogPercentageClock)b).InvalidateSurface());

        public double Percentage
        {
            get => (double)GetValue(PercentageProperty);
            set => SetValue(PercentageProperty, value);
        }

        public Color[] ColorIntervals
        {
            get => (Color[])GetValue(ColorIntervalsProperty);
            set => SetValue(ColorIntervalsProperty, value);
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            var canvas = e.Surface.Canvas;
            canvas.Clear(SKColors.Transparent);

            // The dial's centre sits on the bottom edge; the radius fits both width and height.
            var radius = Math.Min(CanvasSize.Width / 2, CanvasSize.Height);
            var stroke = radius * 0.2f;
            var center = new SKPoint(CanvasSize.Width / 2, CanvasSize.Height);
            // The arc is traced through the middle of the stroke, so each band's outer edge lands
            // exactly on radius.
            var arcRadius = radius - stroke / 2;
            var rect = new SKRect(center.X - arcRadius, center.Y - arcRadius, center.X + arcRadius, center.Y + arcRadius);

            // With no colours bound, the dial is one gray band.
            var colors = ColorIntervals ?? new[] { Color.Gray };
            using (var paint = new SKPaint { IsAntialias = true, IsStroke = true, StrokeWidth = stroke })
            {
                // Bands run clockwise from 180 degrees (left) to 360 (right).
                var sweep = 180f / colors.Length;
                for (var i = 0; i < colors.Length; i++)
                {
                    paint.Color = colors[i].ToSKColor();
                    using (var path = new SKPath())
                    {
                        path.AddArc(rect, 180 + i * sweep, sweep);
                        canvas.DrawPath(path, paint);
                    }
                }

                // Percentage is clamped to 0..1 and mapped onto pi..2pi. Because y grows
                // downwards, 0.5 gives 1.5pi, cos 0 and sin -1, so the hand points straight up.
                var angle = Math.PI * (1 + Math.Max(0, Math.Min(1, Percentage)));
                // The hand ends at the inner edge of the bands, which run from radius - stroke to
                // radius.
                var hand = radius - stroke;
                paint.Color = colors[colors.Length - 1].ToSKColor();
                paint.StrokeWidth = stroke * 0.25f;
                paint.StrokeCap = SKStrokeCap.Round;
                canvas.DrawLine(center, new SKPoint(center.X + (float)(Math.Cos(angle) * hand), center.Y + (float)(Math.Sin(angle) * hand)), paint);
            }
        }
    }
}
