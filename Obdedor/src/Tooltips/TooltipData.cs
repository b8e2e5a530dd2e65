using Obdedor.Pages;
using Xamarin.Forms;

namespace Obdedor.Tooltips
{
	public class TooltipData : ObdedorViewModel
	{
		private ArrowType _arrowType;
		private Point _location;
		private double _width;
	    /// <summary>
	    /// Any value outside 0..1 centres the arrow on the box.
	    /// </summary>
	    private double _arrowLocation = -1; // x relative to parent box - 0.5 = center of box.
	    private string _title;

	    public string Title
	    {
	        get { return _title; }
	        set { SetProperty(ref _title, value); }
	    }

        /// <summary>
        /// X and Y are proportional to the screen, from 0 to 1, because the page sets
        /// PositionProportional.
        /// </summary>
        public Point Location
		{
			get { return _location; }
			set { SetProperty(ref _location, value); }
		}

		/// <summary>
		///     Width is relative to screen width, eg. 0.9 = 90% of screen width.
		/// </summary>
		public double Width
		{
			get { return _width; }
			set { SetProperty(ref _width, value); }
		}

		/// <summary>
		/// ArrowType.None hides the arrow. Only Bottom places it on the lower edge; any other type
		/// puts it on the top edge.
		/// </summary>
		public ArrowType ArrowType
		{
			get { return _arrowType; }
			set { SetProperty(ref _arrowType, value); }
		}

        /// <summary>
        /// Relative to tooltip width. Use -1 for the arrow to be centered.
        /// </summary>
        public double ArrowLocation
	    {
	        get { return _arrowLocation; }
	        set { SetProperty(ref _arrowLocation, value);}
	    }
	}
}
