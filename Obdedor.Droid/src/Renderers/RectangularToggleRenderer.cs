/*
 * Renders a RectangularToggle as a horizontal LinearLayout holding an "on" button and an "off"
 * button. Clicking either button only writes IsToggled on the element. The resulting property
 * change calls UpdateView, which gives the selected button the filled drawable and SecondaryColor
 * text, and the other button the outlined drawable and PrimaryColor text. UpdateView also runs
 * when layout bounds change, because the gap between the buttons depends on the control's height.
 * OnElementChanged must create the buttons and drawables before OnLayout or
 * OnElementPropertyChanged use them.
 */
using System.ComponentModel;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Obdedor.Droid.Renderers;
using Obdedor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using View = Android.Views.View;
using Button = Android.Widget.Button;

[assembly: ExportRenderer(typeof(RectangularToggle), typeof(RectangularToggleRenderer))]
namespace Obdedor.Droid.Renderers
{
    public class RectangularToggleRenderer : ViewRenderer<RectangularToggle, LinearLayout>
    {
        private readonly Context _context;
        private readonly Typeface _mainFont;
        private Button _offButton;
        /// <summary>
        /// The outline-only drawable, used as the background of whichever button is not selected.
        /// </summary>
        private ShapeDrawable _offDrawable;
        private Button _onButton;
        /// <summary>
        /// The filled drawable, used as the background of whichever button is selected.
        /// </summary>
        private ShapeDrawable _onDrawable;

        public RectangularToggleRenderer(Context context)
        : base(context)
        {
            _context = context;
            _mainFont = Typeface.CreateFromAsset(_context.ApplicationContext.Assets, "CircularStd-Book.otf");
        }

        protected override void OnElementChanged(ElementChangedEventArgs<RectangularToggle> e)
        {
            base.OnElementChanged(e);

            // The layout is created only on the first attach; later element changes reuse it.
            if (e.OldElement == null)
                SetNativeControl(new LinearLayout(_context)
                {
                    Orientation = Orientation.Horizontal,
                });

            // New buttons are made each time an element is set; a reused layout drops the old ones.
            if (Control != null && Element != null)
            {
                Control.RemoveAllViews();
                _onButton = new Button(_context)
                {
                    Id = GenerateViewId(),
                    Text = Element.OnText,
                    Typeface = _mainFont,
                    TextSize = (float)Element.FontSize,
                };

                _onButton.SetPadding(0, 0, 0, 0);
                // A null TransformationMethod removes Android's default all-caps, so the text
                // shows exactly as set.
                _onButton.TransformationMethod = null;
                // Clearing the animator removes the elevation change on press.
                _onButton.StateListAnimator = null;
                // The handler reads Element when clicked, so it always acts on the current
                // element. The visual update comes back through
                // OnElementPropertyChanged("IsToggled").
                _onButton.Click += (sender, e1) => Element.IsToggled = true;

                _offButton = new Button(_context)
                {
                    Id = GenerateViewId(),
                    Text = Element.OffText,
                    Typeface = _mainFont,
                    TextSize = (float)Element.FontSize,
                };

                _offButton.SetPadding(0, 0, 0, 0);
                _offButton.TransformationMethod = null;
                _offButton.StateListAnimator = null;
                _offButton.Click += (sender, e2) => Element.IsToggled = false;

                _onDrawable = new ShapeDrawable
                {
                    Shape = new RectShape()
                };
                _onDrawable.Paint.Color = Element.PrimaryColor.ToAndroid();
                // The stroke is 2 dp converted to pixels; for example, a density of 3 gives 6 px.
                _onDrawable.Paint.StrokeWidth = 2 * Resources.DisplayMetrics.Density;
                // FillAndStroke makes the selected button solid in the primary colour.
                _onDrawable.Paint.SetStyle(Paint.Style.FillAndStroke);

                _offDrawable = new ShapeDrawable
                {
                    Shape = new RectShape()
                };
                _offDrawable.Paint.Color = Element.PrimaryColor.ToAndroid();
                _offDrawable.Paint.StrokeWidth = 2 * Resources.DisplayMetrics.Density;
                // Stroke alone leaves only an outline in the primary colour, for the unselected
                // button.
                _offDrawable.Paint.SetStyle(Paint.Style.Stroke);

                // Both buttons wrap their content and have weight 1, so each gets its own text
                // width plus half of the remaining space.
                var onButtonLayoutParams = new LinearLayout.LayoutParams(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.MatchParent, 1f);
                var offButtonLayoutParams = new LinearLayout.LayoutParams(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.MatchParent, 1f);

                Control.AddView(_onButton, onButtonLayoutParams);
                Control.AddView(_offButton, offButtonLayoutParams);
            }
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);

            // UpdateView runs only when the bounds change, since the margins it sets come from
            // Control.Height.
            if (changed)
                UpdateView();
        }

        private void UpdateView()
        {
            // The same two drawable instances are handed back and forth between the buttons on
            // every update.
            _onButton.Background = Element.IsToggled ? _onDrawable : _offDrawable;
            _offButton.Background = !Element.IsToggled ? _onDrawable : _offDrawable;

            // The selected button uses SecondaryColor text to stand out on its filled background,
            // and the other uses PrimaryColor to match its outline.
            _onButton.SetTextColor(Element.IsToggled ? Element.SecondaryColor.ToAndroid() : Element.PrimaryColor.ToAndroid());
            _offButton.SetTextColor(!Element.IsToggled ? Element.SecondaryColor.ToAndroid() : Element.PrimaryColor.ToAndroid());

            ((LinearLayout.LayoutParams)_onButton.LayoutParameters).RightMargin = Control.Height / 12;
            ((LinearLayout.LayoutParams)_offButton.LayoutParameters).LeftMargin = Control.Height / 12;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // An OnText or OffText change updates only that button's text, while the remaining
            // cases restyle both buttons.
            switch (e.PropertyName)
            {
                case "OnText":
                    _onButton.Text = Element.OnText;
                    break;
                case "OffText":
                    _offButton.Text = Element.OffText;
                    break;
                // All three cases fall through to the same recolour and restyle.
                case "IsToggled":
                case "PrimaryColor":
                case "SecondaryColor":
                    // The drawables take a changed primary colour too, so fill and outline match
                    // the text.
                    _onDrawable.Paint.Color = Element.PrimaryColor.ToAndroid();
                    _offDrawable.Paint.Color = Element.PrimaryColor.ToAndroid();
                    UpdateView();
                    break;
            }
        }
    }
}
