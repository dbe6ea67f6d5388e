// Part of the stand-in for the phone: the platform's modal pages. Like a phone head, the host is
// the navigation behind Application.NavigationProxy: modal pages pushed anywhere in the app end
// up here, and a new MainPage starts with none, as on a phone.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ConsoleHost
{
    sealed class ModalPages : INavigation
    {
        readonly List<Page> modals = new List<Page>();

        ModalPages()
        {
        }

        /// <summary>Becomes the app's platform navigation; the modal pages it already has move here.</summary>
        public static void Attach(Application app)
        {
            var pages = new ModalPages();
            app.NavigationProxy.Inner = pages;
            app.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                    pages.modals.Clear();
            };
        }

        public IReadOnlyList<Page> ModalStack => modals.ToArray();

        public IReadOnlyList<Page> NavigationStack => Array.Empty<Page>();

        public Task PushModalAsync(Page page) => PushModalAsync(page, true);

        public Task PushModalAsync(Page page, bool animated)
        {
            modals.Add(page);
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            if (modals.Count == 0)
                return Task.FromResult<Page>(null);
            var page = modals[modals.Count - 1];
            modals.RemoveAt(modals.Count - 1);
            return Task.FromResult(page);
        }

        // As on a phone, pages are pushed on a NavigationPage (or a Shell), not on the app.
        public Task PushAsync(Page page) => throw NoStack();
        public Task PushAsync(Page page, bool animated) => throw NoStack();
        public Task<Page> PopAsync() => throw NoStack();
        public Task<Page> PopAsync(bool animated) => throw NoStack();
        public Task PopToRootAsync() => throw NoStack();
        public Task PopToRootAsync(bool animated) => throw NoStack();
        public void InsertPageBefore(Page page, Page before) => throw NoStack();
        public void RemovePage(Page page) => throw NoStack();

        static Exception NoStack() =>
            new InvalidOperationException("PushAsync is not supported globally, please use a NavigationPage.");
    }
}
