/*
 * Draws a vertical rating bar with SkiaSharp: a grey rounded track, a colored fill rising from the
 * bottom, and a knob at the top of the fill that shows the value rounded to halves. Each paint
 * pass turns Value into a 0–1 fraction of the Min–Max range. It blends a color for that fraction
 * from ColorIntervals and publishes it through ColorForValue. The fill, the knob and the text are
 * all placed from one shared knob-center height. Only a change to Value schedules a repaint.
 */
using System;
using System.IO;
using System.Reflection;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace Obdedor.Views
{
    public class DayRatingSlider : SKCanvasView
    {
        public float Value
        {
            get => (float)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public float Min
        {
            get => (float)GetValue(MinProperty);
            set => SetValue(MinProperty, value);
        }

        public float Max
        {
            get => (float)GetValue(MaxProperty);
            set => SetValue(MaxProperty, value);
        }

        public Color[] ColorIntervals
        {
            get => (Color[])GetValue(ColorIntervalsProperty);
            set => SetValue(ColorIntervalsProperty, value);
        }

        /// <summary>
        /// This is an output of each paint pass, not an input: OnPaintSurface overwrites it with
        /// the blended color, so bindings can read the color that matches the current fill.
        /// </summary>
        public Color ColorForValue
        {
            get => (Color)GetValue(ColorForValueProperty);
            set => SetValue(ColorForValueProperty, value);
        }

        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create("Value", typeof(float), typeof(DayRatingSlider), 0f);

        public static readonly BindableProperty MinProperty =
            BindableProperty.Create("Min", typeof(float), typeof(DayRatingSlider), 0f);

        public static readonly BindableProperty MaxProperty =
            BindableProperty.Create("Max", typeof(float), typeof(DayRatingSlider), 0f);

        /// <summary>
        /// The default is read from the application resources when the class is first initialized,
        /// so a Color[] under "DaySliderColors" must already exist by then; every slider that keeps
        /// the default shares that one array.
        /// </summary>
        public static readonly BindableProperty ColorIntervalsProperty =
            BindableProperty.Create("ColorIntervals", typeof(Color[]), typeof(DayRatingSlider),
                (Color[])Application.Current.Resources["DaySliderColors"]);

        public static readonly BindableProperty ColorForValueProperty =
            BindableProperty.Create("ColorForValue", typeof(Color), typeof(DayRatingSlider), Color.Black);

        /// <summary>
        /// These paints are cached across passes and built together by Initialize on the first
        /// paint, so the shadow blur is fixed from the canvas width at that moment.
        /// </summary>
        private SKPaint _bgPaint;
        private SKPaint _fillPaint;
        private SKPaint _knobPaint;
        private SKPaint _textPaint;

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            var canvas = e.Surface.Canvas;
            canvas.Clear(SKColors.Transparent);

            if (_bgPaint == null || _knobPaint == null || _fillPaint == null)
            {
                Initialize();
            }

            // The fraction is only meaningful when Max differs from Min. Values outside the range
            // give a fraction below 0 or above 1, which the color lookup clamps but the geometry
            // below does not.
            var percent = (Value - Min) / (Max - Min);
            // Setting ColorForValue here does not trigger another repaint, because
            // OnPropertyChanged invalidates only for Value.
            ColorForValue = GenerateColorForFullPercentage(percent * 100);
            _fillPaint.Color = ColorForValue.ToSKColor();

            // For a 100×400 canvas: the inset is 5 on every side, the inner size is 90×390, and
            // cornerRadius is 45, so both ends are semicircles. varFillSpace is 300, the knob
            // center's travel. At percent 0.5, spaceToFill is 150, which puts the knob center at y
            // = 5 + 45 + 150 = 200.
            var shadowSpace = (float)(CanvasSize.Width * 0.05);
            var shadowlessWidth = CanvasSize.Width - shadowSpace * 2;
            var shadowlessHeight = CanvasSize.Height - shadowSpace * 2;

            var cornerRadius = shadowlessWidth / 2;
            var varFillSpace = shadowlessHeight - cornerRadius * 2;

            var spaceToFill = varFillSpace * percent;

            // draw bar background
            DrawBar(canvas, shadowSpace, cornerRadius, varFillSpace, spaceToFill, shadowlessWidth, shadowlessHeight);

            // draw knob
            DrawKnob(canvas, shadowSpace, cornerRadius, varFillSpace, spaceToFill, shadowlessWidth);

            // draw value text
            DrawKnobText(canvas, shadowSpace, cornerRadius, varFillSpace, spaceToFill);
        }

        private void DrawBar(SKCanvas canvas, float shadowSpace, float cornerRadius, float varFillSpace,
            float spaceToFill, float shadowlessWidth, float shadowlessHeight)
        {
            canvas.DrawRoundRect(
                new SKRect(shadowSpace, shadowSpace, CanvasSize.Width - shadowSpace, CanvasSize.Height - shadowSpace),
                CanvasSize.Width - shadowSpace / 2, CanvasSize.Width - shadowSpace / 2, _bgPaint);

            // The fill runs from the knob center's height down to the bottom of the track. Its
            // flat top edge lies under the knob, and the two quadratic curves round the bottom
            // corners with the track's end radius.
            using (var path = new SKPath())
            {
                var topLeft = new SKPoint(shadowSpace,
                    shadowSpace + cornerRadius + (varFillSpace - spaceToFill));
                var topRight = new SKPoint(shadowSpace + shadowlessWidth,
                    shadowSpace + cornerRadius + (varFillSpace - spaceToFill));
                var bottomRight = new SKPoint(shadowSpace + shadowlessWidth, shadowSpace + shadowlessHeight);
                var bottomLeft = new SKPoint(shadowSpace, shadowSpace + shadowlessHeight);

                path.MoveTo(topLeft);
                path.LineTo(topRight);
                path.LineTo(bottomRight.X, bottomRight.Y - cornerRadius);
                path.QuadTo(bottomRight.X, bottomRight.Y,
                    bottomRight.X - cornerRadius, bottomRight.Y);
                path.QuadTo(bottomLeft.X, bottomLeft.Y,
                    bottomLeft.X, bottomLeft.Y - cornerRadius);
                path.LineTo(topLeft);
                path.Close();

                canvas.DrawPath(path, _fillPaint);
            }
        }

        private void DrawKnob(SKCanvas canvas, float shadowSpace, float cornerRadius, float varFillSpace,
            float spaceToFill, float shadowlessWidth)
        {
            // The radius is half the inner width minus twice the inset, for example 90 / 2 − 10 =
            // 35, so the knob sits inside the track.
            canvas.DrawCircle(CanvasSize.Width / 2, shadowSpace + cornerRadius + (varFillSpace - spaceToFill),
                shadowlessWidth / 2 - shadowSpace * 2, _knobPaint);
        }

        private void DrawKnobText(SKCanvas canvas, float shadowSpace, float cornerRadius, float varFillSpace,
            float spaceToFill)
        {
            _textPaint.TextSize = CanvasSize.Width / 3;
            _textPaint.Color = ((Color)Application.Current.Resources["Gray"]).ToSKColor();

            // Rounds to the nearest half, with midpoints away from zero: 3.3 → 6.6 → 7 → 3.5, and
            // 1.25 → 2.5 → 3 → 1.5. The baseline sits a ninth of the width below the knob center,
            // so the text lands near the knob's middle.
            canvas.DrawText((Math.Round(Value * 2, MidpointRounding.AwayFromZero) / 2).ToString(),
                CanvasSize.Width / 2, shadowSpace + cornerRadius + (varFillSpace - spaceToFill) + CanvasSize.Width / 9,
                _textPaint);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Changes to Min, Max or ColorIntervals do not repaint by themselves; they only appear
            // at the next repaint.
            if (propertyName == "Value")
            {
                InvalidateSurface();
            }
        }

        /// <summary>
        /// The typeface comes from a font embedded as a manifest resource. _textPaint is not in the
        /// caller's null check, but it is always created alongside the other three paints.
        /// </summary>
        private void Initialize()
        {
            var assembly = typeof(DayRatingSlider).GetTypeInfo().Assembly;
            Stream fontStream = assembly.GetManifestResourceStream("Obdedor.Resources.Fonts.CircularStd-Bold.otf");

            var shadowSpace = (float)(CanvasSize.Width * 0.05);

            _bgPaint = new SKPaint()
            {
                IsAntialias = true,
                Color = new SKColor(198, 198, 198),
                IsStroke = false,
                StrokeWidth = 0,
                ImageFilter = SKImageFilter.CreateDropShadow(0, 0, shadowSpace / 2, shadowSpace / 2,
                    new SKColor(0, 0, 0, 80))
            };

            _knobPaint = new SKPaint()
            {
                IsAntialias = true,
                Color = new SKColor(250, 250, 250),
                IsStroke = false,
                StrokeWidth = 0,
                ImageFilter = SKImageFilter.CreateDropShadow(0, 0, shadowSpace / 2, shadowSpace / 2,
                    new SKColor(0, 0, 0, 80))
            };

            _fillPaint = new SKPaint()
            {
                IsAntialias = true,
                Color = SKColors.Black,
                IsStroke = false,
                StrokeWidth = 0
            };

            _textPaint = new SKPaint()
            {
                IsAntialias = true,
                LcdRenderText = true,
                IsStroke = false,
                Typeface = SKTypeface.FromStream(fontStream),
                Color = SKColors.White,
                TextAlign = SKTextAlign.Center
            };
        }

        /// <summary>
        /// With 5 colors each interval spans 20. At 50, fractionNum is 2, so the code blends color
        /// 1 toward color 2 with fraction |40 − 50| / 20 = 0.5. At 60 it starts again at color 2
        /// with fraction 0, so the result stays continuous. Below 20 both indices are 0, and at 100
        /// both are 4.
        /// </summary>
        private Color GenerateColorForFullPercentage(float percent)
        {
            if (ColorIntervals == null)
                return Color.Black;

            if (percent < 0)
                percent = 0;
            else if (percent > 100) percent = 100;

            var intervalSize = 100f / ColorIntervals.Length;

            var fractionNum = (int)Math.Floor(percent / intervalSize);
            var startIndex = fractionNum - (fractionNum == 0 ? 0 : 1);
            var endIndex = fractionNum - (fractionNum == ColorIntervals.Length ? 1 : 0);
            var fraction = Math.Abs((fractionNum * intervalSize - percent) / intervalSize);

            return EvaluateColor(fraction, ColorIntervals[startIndex], ColorIntervals[endIndex]);
        }

        /// <summary>
        /// Interpolates each channel linearly, alpha included: fraction 0 gives start and fraction
        /// 1 gives end.
        /// </summary>
        private Color EvaluateColor(float fraction, Color start, Color end)
        {
            return Color.FromRgba(start.R + fraction * (end.R - start.R), start.G + fraction * (end.G - start.G),
                start.B + fraction * (end.B - start.B), start.A + fraction * (end.A - start.A));
        }
    }
}
