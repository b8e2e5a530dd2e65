using System;
using Xamarin.Forms;

namespace Obdedor.Views
{
    public class EvalGraphButton : Button
    {
        protected override void OnSizeAllocated(double width, double height)
        {
            //if we are not perfectly a square though, shrink us until we are (stolen from stack overflow)
            base.OnSizeAllocated(width, height);
            // Compares with an epsilon tolerance, so an exactly square size makes no new request
            // and the layout doesn't loop.
            if(Math.Abs(width-height)>double.Epsilon)
            {
                // Both sides take the smaller dimension, e.g. 120x80 becomes 80x80.
                HeightRequest = width < height ? width : height;
                WidthRequest = width < height ? width : height;
            }
        }
    }
}
