using System;
using Obdedor.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obdedor.Utils.Extensions
{
    /// <summary>
    /// {extensions:Translate Text=Key} in XAML gives the text of AppResources' key.
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // An unknown key shows itself, so a missing text is seen rather than blank.
            return Text == null ? "" : AppResources.ResourceManager.GetString(Text, AppResources.Culture) ?? Text;
        }
    }
}
