// Stand-in for Rg.Plugins.Popup's PopupNavigation: the stack of popups over the main page.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        private readonly List<PopupPage> _stack = new List<PopupPage>();

        public static PopupNavigation Instance { get; } = new PopupNavigation();

        /// <summary>
        /// Bottom first; the last one is on top, which the phone shows.
        /// </summary>
        public IReadOnlyList<PopupPage> PopupStack => _stack;

        public Task PushAsync(PopupPage page)
        {
            // The application as parent lets the popup's DynamicResources and styles resolve
            // against the application resources, as the main page's do.
            page.Parent = Application.Current;
            _stack.Add(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public Task PopAsync()
        {
            return RemovePageAsync(_stack[_stack.Count - 1]);
        }

        public Task RemovePageAsync(PopupPage page)
        {
            if (_stack.Remove(page))
            {
                page.SendDisappearing();
                page.Parent = null;
            }
            return Task.CompletedTask;
        }
    }
}
