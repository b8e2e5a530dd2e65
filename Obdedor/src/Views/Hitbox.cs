/*
 * A content view whose InvokeMovement passes a double to every Movement subscriber, with itself as
 * sender.
 */
using System;
using Xamarin.Forms;

namespace Obdedor.Views
{
    public class Hitbox : ContentView
    {
        public event EventHandler<double> Movement;
        
        public void InvokeMovement(double d)
        {
            // With no subscribers, the null-conditional call skips raising and does nothing.
            Movement?.Invoke(this, d);
        }
    }
}
