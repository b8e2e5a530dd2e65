/*
 * Draws a six-sector radial chart with SkiaSharp: a grey disc, colored ring segments per sector,
 * and a white grid on top. Each sector has six rings outside a small hub. Frequency sets how many
 * rings are filled from the hub outward, AvgRating picks one of five colors, and Opacity sets the
 * alpha. Radii come from the canvas height.
 */
using System;
using System.IO;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace Obdedor.Views
{
    public class RadarChart : SKCanvasView
    {
        public RadarChartData[] Data
        {
            get => (RadarChartData[])GetValue(DataProperty);
            set => SetValue(DataProperty, value);
        }

        public Color[] ColorIntervals
        {
            get => (Color[])GetValue(ColorIntervalsProperty);
            set => SetValue(ColorIntervalsProperty, value);
        }

        public static readonly BindableProperty DataProperty =
            BindableProperty.Create("Data", typeof(RadarChartData[]), typeof(RadarChart),
                defaultValue: null);

        /// <summary>
        /// Read from the application resources when the class is first initialized. GetColor
        /// indexes it up to 4, so it needs at least five colors.
        /// </summary>
        public static readonly BindableProperty ColorIntervalsProperty =
            BindableProperty.Create("ColorIntervals", typeof(Color[]), typeof(RadarChart),
                (Color[]) Application.Current.Resources["RatingColors"]);

        private SKPaint _bgPaint;

        private SKPaint _gridPaint;
        private SKPaint _piePaint;

        private void Initialize()
        {
            _bgPaint = new SKPaint()
            {
                IsAntialias = true,
                IsStroke = false,
                StrokeWidth = 0,
                Color = new SKColor(230, 230, 230)
            };

            _piePaint = new SKPaint()
            {
                IsAntialias = true,
                IsStroke = true,
                Color = new SKColor(230, 230, 230)
            };

            _gridPaint = new SKPaint()
            {
                IsAntialias = true,
                IsStroke = true,
                Color = SKColors.White
            };
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            var canvas = e.Surface.Canvas;
            canvas.Clear(SKColors.Transparent);

            if (_bgPaint == null || _piePaint == null || _gridPaint == null)
            {
                Initialize();
            }

            var steps = 6f;
            var fullCircleDegrees = 360;
            // For a canvas 500 high, the hub radius is 20 and each ring is (250 − 20) / 6 ≈ 38.3
            // wide.
            var stepWidth = (CanvasSize.Height / 2 - CanvasSize.Height * 0.04f) / steps;

            _piePaint.StrokeWidth = stepWidth;
            _gridPaint.StrokeWidth = _piePaint.StrokeWidth * 0.05f;

            // The grid is drawn last so its lines and the hub cover sit on top of the data
            // segments.
            DrawBackground(canvas);
            DrawData(fullCircleDegrees, steps, stepWidth, canvas);
            DrawGrid(canvas, stepWidth);
        }

        private void DrawGrid(SKCanvas canvas, float stepWidth)
        {
            // These are the offsets of a point at radius H/2 that lies 30° from vertical. With the
            // horizontal line, the two diagonals form the borders between the six 60° sectors.
            var sinus = (float)(Math.Sin(30 * (Math.PI / 180)) * (CanvasSize.Height / 2));
            var cosinus = (float)(Math.Cos(30 * (Math.PI / 180)) * (CanvasSize.Height / 2));

            canvas.DrawLine(CanvasSize.Width / 2 - sinus, CanvasSize.Height / 2 - cosinus,
                CanvasSize.Width / 2 + sinus, CanvasSize.Height / 2 + cosinus, _gridPaint);
            canvas.DrawLine(CanvasSize.Width / 2 + sinus, CanvasSize.Height / 2 - cosinus,
                CanvasSize.Width / 2 - sinus, CanvasSize.Height / 2 + cosinus, _gridPaint);

            canvas.DrawLine(0, CanvasSize.Height / 2, CanvasSize.Width, CanvasSize.Height / 2, _gridPaint);

            // background cover for inner circle
            canvas.DrawCircle(CanvasSize.Width / 2, CanvasSize.Height / 2, CanvasSize.Height * 0.04f, _bgPaint);

            for (var i = 0; i < 6; i++)
            {
                var radius = CanvasSize.Height * 0.04f + i * stepWidth;
                canvas.DrawCircle(CanvasSize.Width / 2, CanvasSize.Height / 2, radius, _gridPaint);
            }
        }

        private void DrawData(float fullCircleDegrees, float steps, float stepWidth, SKCanvas canvas)
        {
            for (var i = 0; i < 6; i++)
            {
                // A non-null Data is indexed 0–5, so it needs six entries; a null entry leaves its
                // sector empty.
                if (Data?[i] != null)
                {
                    var sweepAngle = fullCircleDegrees / 6;
                    // Skia angles run clockwise from the positive x-axis, so sector 0 spans −120°
                    // to −60°, centered straight up.
                    var startAngle = 0 - fullCircleDegrees / 4 - sweepAngle / 2 + i * sweepAngle;
                    _piePaint.Color = GetColor(Data[i].AvgRating).ToSKColor();
                    _piePaint.Color = new SKColor(_piePaint.Color.Red, _piePaint.Color.Green, _piePaint.Color.Blue,
                        (byte) (Data[i].Opacity * 255));
                    // A Frequency of 0.5 fills three rings. Math.Round rounds halves to even, so
                    // 0.75 × 6 = 4.5 fills four.
                    var bars = Math.Round(Data[i].Frequency * steps);
                    for (var j = 0; j < bars; j++)
                    {
                        // Each arc is stroked at the middle of ring j with width stepWidth, so it
                        // fills exactly the band between two grid rings.
                        var drawRadius = CanvasSize.Height * 0.04f + stepWidth * 0.5f + j * stepWidth;
                        var rect = new SKRect(CanvasSize.Width / 2 - drawRadius,
                            CanvasSize.Height / 2 - drawRadius,
                            CanvasSize.Width / 2 + drawRadius,
                            CanvasSize.Height / 2 + drawRadius);
                        using (var path = new SKPath())
                        {
                            path.AddArc(rect, startAngle, sweepAngle);
                            canvas.DrawPath(path, _piePaint);
                        }
                    }
                }
            }
        }

        private void DrawBackground(SKCanvas canvas)
        {
            canvas.DrawCircle(CanvasSize.Width / 2, CanvasSize.Height / 2, CanvasSize.Height / 2, _bgPaint);
        }

        /// <summary>
        /// Each bound belongs to the higher bucket; for example, a rating of 0 gives color 2 and
        /// 0.7 gives color 4.
        /// </summary>
        private Color GetColor(float rating)
        {
            if (ColorIntervals == null)
                return Color.Black;

            if (rating < -0.6)
            {
                return ColorIntervals[0];
            }

            if (rating < -0.2)
            {
                return ColorIntervals[1];
            }

            if (rating < 0.2)
            {
                return ColorIntervals[2];
            }

            if (rating < 0.6)
            {
                return ColorIntervals[3];
            }

            return ColorIntervals[4];
        }

        public class RadarChartData
        {
            public float AvgRating;

            public float Frequency;
            public float Opacity;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Assigning a new Data array repaints; changing fields of existing entries raises no
            // change here.
            if (propertyName == "Data")
            {
                InvalidateSurface();
            }
        }
    }
}
