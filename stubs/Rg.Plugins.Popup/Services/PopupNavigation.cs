// Stand-in for the Rg.Plugins.Popup package (not served here): the popup stack that is shown
// above all other pages; the host draws its top page.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        readonly List<PopupPage> stack = new List<PopupPage>();
        readonly object gate = new object();

        PopupNavigation()
        {
        }

        public static PopupNavigation Instance { get; } = new PopupNavigation();

        /// <summary>
        /// The open popups, bottom first; the last one is on top.
        /// </summary>
        public IReadOnlyList<PopupPage> PopupStack
        {
            get
            {
                lock (gate)
                    return stack.ToArray();
            }
        }

        /// <summary>
        /// Puts the page on top of the stack and sends it Appearing. The page gets no parent:
        /// Xamarin.Forms already resolves the resources of a page without one from
        /// Application.Current.
        /// </summary>
        public Task PushAsync(PopupPage page, bool animate = true)
        {
            lock (gate)
                stack.Add(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Takes every page off, top first, and sends each Disappearing before returning.
        /// </summary>
        public Task PopAllAsync(bool animate = true)
        {
            while (true)
            {
                PopupPage page;
                lock (gate)
                {
                    if (stack.Count == 0)
                        break;
                    page = stack[stack.Count - 1];
                    stack.RemoveAt(stack.Count - 1);
                }
                page.SendDisappearing();
            }
            return Task.CompletedTask;
        }
    }
}
