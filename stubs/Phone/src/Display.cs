// The phone's screen as text, and how it finds and taps what the user names. Runs on the app's main thread.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Android.App;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Handset
{
    internal static class Display
    {
        public static string Show(ActivityThread thread)
        {
            var text = new StringBuilder();
            if (thread.Looper.Crash != null)
            {
                text.AppendLine("crash: " + thread.Looper.Crash.GetType().Name + ": " + thread.Looper.Crash.Message);
                thread.Looper.Crash = null;
            }
            foreach (var notification in Natives.StatusBar())
            {
                text.AppendLine(notification);
            }
            if (thread.Browser != null)
            {
                return text.Append("browser: " + thread.Browser).ToString();
            }
            if (com.dravavex.bug.BugReporting.ReportScreenOpen)
            {
                return text.Append("bug report screen").ToString();
            }
            var activity = thread.TopActivity;
            var page = activity is Xamarin.Forms.Platform.Android.FormsAppCompatActivity ? TopPage() : null;
            if (page == null)
            {
                return text.Append(activity == null ? "(home screen)" : "activity " + activity.GetType().Name).ToString();
            }

            text.AppendLine((page is PopupPage ? "popup " : "page ") + page.GetType().Name + (string.IsNullOrEmpty(page.Title) ? "" : " " + Quote(page.Title)));
            if (page.Parent is NavigationPage navigation && navigation.BarBackgroundColor != Color.Default)
            {
                text.AppendLine("bar " + navigation.BarBackgroundColor.ToHex());
            }
            if (activity.Window.StatusBarColor.A != 0)
            {
                text.AppendLine("status bar " + activity.Window.StatusBarColor);
            }
            var items = page.ToolbarItems.Select(i => "[" + i.Text + (i.IsEnabled ? "" : " disabled") + "]").ToList();
            if (Drawer(page) != null)
            {
                items.Insert(0, "[" + Drawer(page).Flyout.Title + "]");
            }
            if (items.Count > 0)
            {
                text.AppendLine("toolbar: " + string.Join(" ", items));
            }
            foreach (var child in Children(page))
            {
                Print(child, 1, text);
            }
            foreach (var dialog in thread.Dialogs)
            {
                text.AppendLine("dialog: " + dialog.Text);
            }
            return text.ToString().TrimEnd();
        }

        /// <summary>
        /// The popup on top, else the page the user sees (the top modal page, a navigation page's
        /// current page). Each shown page is laid out at the phone's size first.
        /// </summary>
        private static Page TopPage()
        {
            var application = Xamarin.Forms.Application.Current;
            if (application?.MainPage == null)
            {
                return null;
            }
            Attach(application.MainPage);
            foreach (var page in application.NavigationProxy.ModalStack.Concat(PopupNavigation.Instance.PopupStack))
            {
                Attach(page);
            }
            return PopupNavigation.Instance.PopupStack.LastOrDefault()
                ?? Visible(application.NavigationProxy.ModalStack.LastOrDefault() ?? application.MainPage);
        }

        /// <summary>
        /// The menu drawer whose toggle the bar shows: over the menu itself and over the root page of
        /// its detail (a pushed page shows Back instead).
        /// </summary>
        private static FlyoutPage Drawer(Page page) =>
            page.Parent as FlyoutPage ?? (page.Parent is NavigationPage navigation && navigation.RootPage == page ? navigation.Parent as FlyoutPage : null);

        private static Page Visible(Page page)
        {
            switch (page)
            {
                case NavigationPage navigation:
                    return Visible(navigation.CurrentPage);
                case FlyoutPage flyout:
                    return Visible(flyout.IsPresented ? flyout.Flyout : flyout.Detail);
                case MultiPage<Page> multi:
                    return Visible(multi.CurrentPage);
                default:
                    return page;
            }
        }

        /// <summary>
        /// The pages on the window, containers first, as their renderers attach them: the top modal
        /// page, else the main page; of a flyout page its flyout and detail, of a navigation page its
        /// current page. (Popups appear as they are pushed.)
        /// </summary>
        public static List<Page> Attached(ActivityThread thread)
        {
            var application = Xamarin.Forms.Application.Current;
            var root = thread.TopActivity is Xamarin.Forms.Platform.Android.FormsAppCompatActivity && application != null
                ? application.NavigationProxy.ModalStack.LastOrDefault() ?? application.MainPage
                : null;
            return root == null ? new List<Page>() : Attached(root).ToList();
        }

        private static IEnumerable<Page> Attached(Page page)
        {
            var inner = page is FlyoutPage flyout ? new[] { flyout.Flyout, flyout.Detail }
                : page is NavigationPage navigation ? new[] { navigation.CurrentPage }
                : page is MultiPage<Page> multi ? new[] { multi.CurrentPage }
                : new Page[0];
            return new[] { page }.Concat(inner.Where(p => p != null).SelectMany(Attached));
        }

        /// <summary>
        /// Gives each element of the page its platform and lays the page out at the phone's size, as
        /// the renderers do: a flyout page's drawer gives its flyout and detail the whole screen, and a
        /// scroll view scrolls where it is asked to. (Each shown element's Android renderer is made as
        /// it is printed, see Natives.)
        /// </summary>
        public static void Attach(Page page)
        {
            foreach (var element in Descendants(page).OfType<VisualElement>())
            {
                if (!element.IsPlatformEnabled && element is ScrollView scroll)
                {
                    // A scroll request is carried out at once, and its task ends.
                    ((IScrollViewController)scroll).ScrollToRequested += (sender, e) =>
                    {
                        var to = e.Mode == ScrollToMode.Element
                            ? ((IScrollViewController)scroll).GetScrollPositionForElement((VisualElement)e.Element, e.Position)
                            : new Point(e.ScrollX, e.ScrollY);
                        ((IScrollViewController)scroll).SetScrolledPosition(to.X, to.Y);
                        ((IScrollViewController)scroll).SendScrollFinished();
                    };
                }
                element.IsPlatformEnabled = true;
                if (element is IFlyoutPageController flyout)
                {
                    flyout.FlyoutBounds = flyout.DetailBounds = new Rectangle(0, 0, Forms.ScreenWidth, Forms.ScreenHeight);
                }
            }
            page.Layout(new Rectangle(0, 0, Forms.ScreenWidth, Forms.ScreenHeight));
            page.ForceLayout();
        }

        private static IEnumerable<Element> Descendants(Element element) =>
            new[] { element }.Concat(Children(element).SelectMany(Descendants));

        /// <summary>
        /// A list's children are its rows.
        /// </summary>
        private static IEnumerable<Element> Children(Element element) =>
            element is ListView list
                ? ((ITemplatedItemsView<Cell>)list).TemplatedItems.Cast<Element>()
                : ((IElementController)element).LogicalChildren;

        private static IEnumerable<Element> Shown(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return Enumerable.Empty<Element>();
            }
            return new[] { element }.Concat(Children(element).SelectMany(Shown));
        }

        private static void Print(Element element, int depth, StringBuilder text)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            var line = Describe(element);
            if (line != null)
            {
                text.Append(' ', depth * 2).AppendLine(line);
                var drawn = Natives.Drawn(element);
                if (!string.IsNullOrEmpty(drawn))
                {
                    text.Append(' ', depth * 2 + 2).AppendLine("android: " + drawn);
                }
                depth++;
            }
            foreach (var child in Children(element))
            {
                Print(child, depth, text);
            }
        }

        /// <summary>
        /// One element as a line: type, x:Name, text or state, whether it is tappable or disabled;
        /// null for what shows nothing itself (an unnamed layout without a tap).
        /// </summary>
        private static string Describe(Element element)
        {
            string state = null;
            switch (element)
            {
                case Entry entry:
                    state = Quote(entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text)
                        + (string.IsNullOrEmpty(entry.Placeholder) ? "" : " placeholder " + Quote(entry.Placeholder));
                    break;
                case Picker picker:
                    state = Quote(picker.SelectedItem?.ToString() ?? picker.Title) + " [" + string.Join("|", picker.Items) + "]";
                    break;
                case Switch toggle:
                    state = toggle.IsToggled ? "on" : "off";
                    break;
                case CheckBox box:
                    state = box.IsChecked ? "checked" : "unchecked";
                    break;
                case Slider slider:
                    state = slider.Value.ToString(CultureInfo.InvariantCulture);
                    break;
                case Image image:
                    state = image.Source is FileImageSource file ? file.File : image.Source?.GetType().Name;
                    break;
                case SKCanvasView canvas:
                    state = canvas.LastImage == null ? "unpainted" : "painted " + canvas.LastImage.Width + "x" + canvas.LastImage.Height;
                    break;
                case Cell _:
                    state = Text(element) == null ? null : Quote(Text(element));
                    break;
                case Layout _:
                case BoxView _:
                    if (string.IsNullOrEmpty(element.StyleId) && !Tappable(element) && Natives.Renderer(element) == null)
                    {
                        return null;
                    }
                    break;
                default:
                    state = Text(element) == null ? null : Quote(Text(element));
                    break;
            }
            var parts = new List<string> { element.GetType().Name, element.StyleId, state };
            if (Tappable(element))
            {
                parts.Add("tappable");
            }
            if (element is VisualElement visual && !visual.IsEnabled)
            {
                parts.Add("disabled");
            }
            return string.Join(" ", parts.Where(p => !string.IsNullOrEmpty(p)));
        }

        /// <summary>
        /// The text an element shows, which the user can name it by.
        /// </summary>
        private static string Text(Element element)
        {
            switch (element)
            {
                case Label label:
                    return label.Text ?? label.FormattedText?.ToString();
                case Button button:
                    return button.Text;
                case InputView input:
                    return input.Text;
                case DatePicker date:
                    return date.Date.ToString(date.Format);
                case TimePicker time:
                    return DateTime.Today.Add(time.Time).ToString(time.Format);
                case TextCell cell:
                    return cell.Text;
                case ToolbarItem item:
                    return item.Text;
                case FlyoutPage drawer:
                    return drawer.Flyout.Title;
                case WebView web:
                    return (web.Source as UrlWebViewSource)?.Url;
                default:
                    return null;
            }
        }

        private static string Quote(string text) => "\"" + text + "\"";

        private static bool Tappable(Element element) =>
            element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();

        /// <summary>
        /// A toolbar item, else a shown element of the page on top, by x:Name first, then by its text.
        /// </summary>
        public static Element Find(ActivityThread thread, string name)
        {
            var shown = Shown(thread);
            return shown.FirstOrDefault(e => e.StyleId == name) ?? shown.FirstOrDefault(e => Text(e) == name);
        }

        /// <summary>
        /// The toolbar items and shown elements of the page on top.
        /// </summary>
        public static List<Element> Shown(ActivityThread thread)
        {
            var page = thread.TopActivity is Xamarin.Forms.Platform.Android.FormsAppCompatActivity ? TopPage() : null;
            return page == null ? new List<Element>() : new[] { Drawer(page) }.Where(d => d != null).Cast<Element>()
                .Concat(page.ToolbarItems).Concat(Children(page).SelectMany(Shown)).ToList();
        }

        /// <summary>
        /// What a tap does: a button clicks, a toolbar item runs, a switch or check box flips;
        /// elsewhere the nearest tap gesture around the element fires, or the list row it is in.
        /// </summary>
        public static string Tap(Element element)
        {
            if (element is VisualElement visual && !visual.IsEnabled || element is MenuItem menu && !menu.IsEnabled)
            {
                return (element.StyleId ?? Text(element)) + " is not enabled";
            }
            switch (element)
            {
                case ToolbarItem item:
                    ((IMenuItemController)item).Activate();
                    return null;
                case FlyoutPage drawer:
                    drawer.IsPresented = !drawer.IsPresented;
                    return null;
                case View view when Natives.Tap(view):
                    return null;
                case Button button:
                    ((IButtonController)button).SendClicked();
                    return null;
                case Switch toggle:
                    toggle.IsToggled = !toggle.IsToggled;
                    return null;
                case CheckBox box:
                    box.IsChecked = !box.IsChecked;
                    return null;
            }
            for (var around = element; around != null; around = around.Parent)
            {
                if (around is View view && Tappable(view))
                {
                    foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                    {
                        tap.SendTapped(view);
                    }
                    return null;
                }
                if (around is Cell cell && cell.Parent is ListView list)
                {
                    list.NotifyRowTapped(((ITemplatedItemsView<Cell>)list).TemplatedItems.IndexOf(cell), cell);
                    return null;
                }
            }
            return "nothing happens";
        }
    }
}
