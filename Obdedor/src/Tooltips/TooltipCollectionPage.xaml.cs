using System.Collections.Generic;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Obdedor.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obdedor.Tooltips
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TooltipCollectionPage : PopupPage
	{
		/// <summary>
		/// Starts before the first hint so the constructor's call to LoadNextTooltip advances it to
		/// index 0.
		/// </summary>
		private int _tooltipNumber = -1;
		private readonly List<TooltipData> _tooltips;

		public TooltipCollectionPage(List<TooltipData> tooltips)
		{
			_tooltips = tooltips;
			InitializeComponent();

			TooltipContainer.InputTransparent = false;
			TooltipContainer.GestureRecognizers.Add(new TapGestureRecognizer
			                                        {
				                                        Command = new Command(obj => LoadNextTooltip())
			                                        });
			// Must run before the layout handlers are attached; they index _tooltips with
			// _tooltipNumber, which is -1 until this call. An empty list closes the popup at once.
			LoadNextTooltip();

			TooltipBox.LayoutChanged += TooltipBox_LayoutOrSizeChanged;
			TooltipBox.SizeChanged += TooltipBox_LayoutOrSizeChanged;
		}

		protected override bool OnBackgroundClicked()
		{
			// Returning false keeps the overlay open on a background tap; the container's tap
			// recognizer moves to the next hint instead.
			return false;
		}

		private void TooltipBox_LayoutOrSizeChanged(object sender, System.EventArgs e)
		{
			PositionAndShowArrow(_tooltips[_tooltipNumber]);
		}

		private async void LoadNextTooltip()
		{
			_tooltipNumber++;
			// Reaching Count means the last hint was shown; the popup removes itself and nothing
			// is indexed, also for a tap that comes while it is being removed.
			if (_tooltipNumber >= _tooltips.Count)
			{
				await PopupNavigation.Instance.RemovePageAsync(this);
				return;
			}

			// Both are hidden until the new box is laid out; the arrow is shown again from the
			// layout events, which use the measured box bounds.
			TooltipBox.IsVisible = false;
			TooltipArrow.IsVisible = false;

			var tooltip = _tooltips[_tooltipNumber];
			TooltipBox.BindingContext = tooltip;
			PositionAndShowTooltip(tooltip);
		}

		private void PositionAndShowTooltip(TooltipData t)
		{
			AbsoluteLayout.SetLayoutFlags(TooltipBox,
			                              AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
			// Location is read as proportional position and Width as a fraction of screen width,
			// while the height is measured from the content.
			var bounds = new Rectangle(t.Location, new Size(t.Width, AbsoluteLayout.AutoSize));
			AbsoluteLayout.SetLayoutBounds(TooltipBox, bounds);
			TooltipBox.IsVisible = true;
		}

		private void PositionAndShowArrow(TooltipData t)
		{
			var size = 20d;

			// Center horizontally, or relative to box if defined
			var x = TooltipBox.X + TooltipBox.Width / 2 - size / 2;
			// Values outside 0..1, such as the default -1, keep the arrow centred. For
			// ArrowLocation 0.5 on a 200-wide box at X 10, x is 100, the arrow's left edge.
			if (t.ArrowLocation >= 0 && t.ArrowLocation <= 1)
				x = TooltipBox.X + t.ArrowLocation * TooltipBox.Width - size / 2;
			// The arrow is 20 square and straddles the top edge by half its size, or the bottom
			// edge for ArrowType.Bottom.
			var y = TooltipBox.Y - size / 2;
			if (t.ArrowType == ArrowType.Bottom)
				y += TooltipBox.Height;

			AbsoluteLayout.SetLayoutFlags(TooltipArrow, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(TooltipArrow, new Rectangle(x, y, size, size));
			TooltipArrow.IsVisible = t.ArrowType != ArrowType.None;
		}
	}
}
