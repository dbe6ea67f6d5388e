// Part of the stand-in for the phone: the screen. It knows which page is on screen (the top
// popup, else the top modal page, else MainPage, followed into navigation, Shell and carousel
// pages), sends Appearing/Disappearing as that changes, draws it as text and carries out the
// user's commands on it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ConsoleHost
{
    public partial class Screen
    {
        static Screen active;
        readonly RealizedItems items = new RealizedItems();
        readonly ScreenWriter writer;
        List<Page> shownPages = new List<Page>();
        List<Page> shownPopups = new List<Page>();
        bool rendered;

        Screen(Application app)
        {
            App = app;
            writer = new ScreenWriter(items);
        }

        public Application App { get; }

        /// <summary>True once the user has said quit.</summary>
        public bool HasQuit { get; private set; }

        /// <summary>
        /// Sets up the platform if needed, creates the app on the UI thread (createApp is e.g.
        /// () => new LanmeVex.App()), starts it and lets the work that started finish. An app
        /// started before is closed first: one phone, one app.
        /// </summary>
        public static Screen Start(Func<Application> createApp)
        {
            Platform.Init();
            active?.Close();
            Platform.MakeFolders();
            var screen = Platform.Invoke(() =>
            {
                // The app starts in the device's language, whatever the last one chose.
                CultureInfo.CurrentCulture = new CultureInfo(Platform.Language);
                CultureInfo.CurrentUICulture = new CultureInfo(Platform.Language);
                var app = createApp();
                Application.Current = app;
                ModalPages.Attach(app);
                return new Screen(app);
            });
            active = screen;
            Platform.Idle += screen.UpdatePages;
            Platform.Invoke(() =>
            {
                screen.App.SendStart();
                screen.UpdatePages();
            });
            Platform.Drain();
            return screen;
        }

        /// <summary>Closes the app as a phone would: its popups, dialogs, timers and animations go.</summary>
        public void Close()
        {
            Platform.Idle -= UpdatePages;
            Platform.Invoke(() =>
            {
                Forget(PopupNavigation.Instance.PopAllAsync(false));
                Ticker.SetDefault(null);
            });
            Platform.Ui.StopTimers();
            DialogCenter.Clear();
            Platform.Drain();
            if (active == this)
                active = null;
        }

        /// <summary>The pages on screen, outermost first: a popup's, else the modal or main page's.</summary>
        public IReadOnlyList<Page> Pages => Platform.Invoke(() => PagesOnScreen(true));

        /// <summary>The innermost page on screen.</summary>
        public Page CurrentPage => Pages.LastOrDefault();

        /// <summary>Draws the page on screen and the open dialogs; numbers the elements for commands.</summary>
        public string Render()
        {
            rendered = true;
            return Platform.Invoke(() =>
            {
                UpdatePages();
                return writer.Write(PagesOnScreen(true), Platform.Dialogs);
            });
        }

        /// <summary>
        /// Carries out one command line, lets the UI thread finish the work it started, and
        /// returns what happened (sounds, errors, messages) followed by the screen drawn again.
        /// </summary>
        public string Execute(string commandLine)
        {
            if (!rendered)
                Render();
            string message;
            try
            {
                message = Dispatch((commandLine ?? "").Trim());
            }
            catch (Exception e)
            {
                message = Platform.ErrorLine(e);
            }
            Platform.Drain();
            Platform.ReportLostErrors();
            string screen = HasQuit ? "" : Render();

            var output = new StringBuilder();
            foreach (var line in Platform.TakeReports())
                output.AppendLine(line);
            if (message != null)
                output.AppendLine(message);
            output.Append(screen);
            return output.ToString();
        }

        /// <summary>
        /// Compares the pages on screen with the ones before and sends Disappearing to those that
        /// left and Appearing to those that came. Runs on the UI thread after each batch of work.
        /// </summary>
        void UpdatePages()
        {
            var popups = new List<Page>();
            var top = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (top != null)
                AddPageAndInner(popups, top);
            var pages = PagesOnScreen(false);

            foreach (var page in PagesToEnable().Concat(pages).Concat(popups))
                page.IsPlatformEnabled = true;

            // A popup covers the pages without taking their place: they don't disappear.
            var oldPages = shownPages;
            var oldPopups = shownPopups;
            shownPages = pages;
            shownPopups = popups;
            Swap(oldPopups, popups);
            Swap(oldPages, pages);
        }

        static void Swap(List<Page> before, List<Page> after)
        {
            foreach (var page in Enumerable.Reverse(before).Where(p => !after.Contains(p)))
                Report(page.SendDisappearing);
            foreach (var page in after.Where(p => !before.Contains(p)))
                Report(page.SendAppearing);
        }

        // Runs the app's handler; what it throws is reported, and the others still run.
        static void Report(Action handler)
        {
            try
            {
                handler();
            }
            catch (Exception e)
            {
                Platform.Report(Platform.ErrorLine(e));
            }
        }

        // The pages a platform holds: the main page, the modal pages and the popups.
        IEnumerable<Page> PagesToEnable()
        {
            if (App.MainPage == null)
                yield break;
            yield return App.MainPage;
            foreach (var modal in App.MainPage.Navigation.ModalStack)
                yield return modal;
            foreach (var popup in PopupNavigation.Instance.PopupStack)
                yield return popup;
        }

        // The main page followed into its containers; a modal page on top of it instead, unless
        // the main page shows it itself (a Shell keeps its modal pages).
        List<Page> PagesOnScreen(bool withPopup)
        {
            var pages = new List<Page>();
            PopupPage popup = withPopup ? PopupNavigation.Instance.PopupStack.LastOrDefault() : null;
            if (popup != null)
            {
                AddPageAndInner(pages, popup);
                return pages;
            }
            AddPageAndInner(pages, App.MainPage);
            var modals = App.MainPage?.Navigation.ModalStack;
            var modal = modals != null && modals.Count > 0 ? modals[modals.Count - 1] : null;
            if (modal != null && !pages.Contains(modal))
            {
                pages.Clear();
                AddPageAndInner(pages, modal);
            }
            return pages;
        }

        static void AddPageAndInner(List<Page> pages, Page page)
        {
            while (page != null && !pages.Contains(page))
            {
                pages.Add(page);
                page = Inner(page);
            }
        }

        // The page a container shows.
        static Page Inner(Page page)
        {
            switch (page)
            {
                case Shell shell:
                    // A Shell shows its modal pages itself, over its current page.
                    var modals = shell.Navigation.ModalStack;
                    if (modals.Count > 0)
                        return modals[modals.Count - 1];
                    // Shell pages come from their ContentTemplate when first shown.
                    var content = shell.CurrentItem?.CurrentItem?.CurrentItem;
                    if (content != null)
                        ((IShellContentController)content).GetOrCreateContent();
                    return shell.CurrentPage;
                case FlyoutPage flyout:
                    return flyout.Detail;
                case IPageContainer<Page> container:
                    return container.CurrentPage;
                default:
                    return null;
            }
        }
    }
}
