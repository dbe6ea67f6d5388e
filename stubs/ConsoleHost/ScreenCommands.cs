// Part of the stand-in for the phone: the user's commands on the screen: tap, type, pick, swipe,
// back, go, page, answer, wait. Each runs on the UI thread and answers null, or what went wrong.
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace ConsoleHost
{
    public partial class Screen
    {
        public const string Help =
            "commands: tap N | type N TEXT | pick N INDEX | swipe N up|down|left|right | back | go ROUTE | " +
            "page N | answer yes|no|TEXT | wait SECONDS | show | help | quit";

        string Dispatch(string commandLine)
        {
            string[] words = commandLine.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return null;
            string command = words[0].ToLowerInvariant();
            string rest = commandLine.Substring(words[0].Length).Trim();

            switch (command)
            {
                case "show": return null;
                case "help": return Help;
                case "quit": HasQuit = true; return null;
                case "wait": return Wait(rest);
                case "answer": return OnUi(() => DialogCenter.Answer(rest));
            }
            if (Platform.Dialogs.Count > 0)
                return "a dialog is open: answer it first";

            switch (command)
            {
                case "tap": return OnTarget(words, Tap);
                case "type": return OnTarget(words, Type);
                case "pick": return OnTarget(words, Pick);
                case "swipe": return OnTarget(words, Swipe);
                case "back": return OnUi(Back);
                case "go": return words.Length == 2 ? OnUi(() => Go(words[1])) : "usage: go ROUTE";
                case "page": return OnUi(() => ChoosePage(rest));
                default: return "unknown command. " + Help;
            }
        }

        static string OnUi(Func<string> action) => Platform.Invoke(action);

        // Runs the action on the element numbered by the second word; the rest of the line is its
        // argument.
        string OnTarget(string[] words, Func<object, string, string> action)
        {
            if (words.Length < 2)
                return Help;
            if (!int.TryParse(words[1], out int number) || number < 1 || number > writer.Targets.Count)
                return $"no element {words[1]} on screen";
            object target = writer.Targets[number - 1];
            string argument = words.Length > 2 ? words[2] : "";
            return OnUi(() => action(target, argument));
        }

        string Wait(string seconds)
        {
            if (!double.TryParse(seconds, NumberStyles.Float, CultureInfo.InvariantCulture, out double value) || value < 0)
                return "usage: wait SECONDS";
            Platform.Wait(TimeSpan.FromSeconds(value));
            return null;
        }

        static string Tap(object target, string unused)
        {
            if (target is VisualElement visual && !visual.IsEnabled)
                return "it is disabled";
            switch (target)
            {
                case MenuItem menuItem:
                    if (!menuItem.IsEnabled)
                        return "it is disabled";
                    ((IMenuItemController)menuItem).Activate();
                    return null;
                case Button button:
                    // Only the click is sent here, while a finger on a real phone's button also
                    // raises Pressed and Released around it.
                    button.SendClicked();
                    return null;
                case ImageButton imageButton:
                    imageButton.SendClicked();
                    return null;
                case View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().Any():
                    foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                        tap.SendTapped(view);
                    return null;
                default:
                    return "that can't be tapped";
            }
        }

        static string Type(object target, string text)
        {
            if (!(target is InputView input))
                return "that is not a text field";
            if (!input.IsEnabled || input.IsReadOnly)
                return "it doesn't take text";
            ((IElementController)input).SetValueFromRenderer(InputView.TextProperty, text);
            return null;
        }

        static string Pick(object target, string index)
        {
            if (!(target is Picker picker))
                return "that is not a picker";
            // Index -1 clears the choice here, which a phone's picker dialog gives no way to do.
            if (!int.TryParse(index, out int value) || value < -1 || value >= picker.Items.Count)
                return $"the picker has choices 0 to {picker.Items.Count - 1}";
            ((IElementController)picker).SetValueFromRenderer(Picker.SelectedIndexProperty, value);
            return null;
        }

        static string Swipe(object target, string directionName)
        {
            if (!Enum.TryParse(directionName, true, out SwipeDirection direction) || directionName.Any(char.IsDigit))
                return "swipe which way: up, down, left or right?";

            if (target is CarouselView carousel)
            {
                int count = carousel.ItemsSource?.Cast<object>().Count() ?? 0;
                int position = carousel.Position + (direction == SwipeDirection.Left ? 1 : direction == SwipeDirection.Right ? -1 : 0);
                if (carousel.Loop && count > 0)
                    position = (position + count) % count;
                if (position < 0 || position >= count || position == carousel.Position || !carousel.IsSwipeEnabled)
                    return "the carousel doesn't move that way";
                ((IElementController)carousel).SetValueFromRenderer(CarouselView.PositionProperty, position);
                return null;
            }

            var view = target as View;
            var swipes = view?.GestureRecognizers.OfType<SwipeGestureRecognizer>().Where(s => s.Direction.HasFlag(direction)).ToList();
            if (swipes == null || swipes.Count == 0)
                return "that doesn't swipe " + direction.ToString().ToLowerInvariant();
            foreach (var swipe in swipes)
                swipe.SendSwiped(view, direction);
            return null;
        }

        // The phone's back button: the page on top handles it, or it is taken off.
        string Back()
        {
            var popups = PopupNavigation.Instance.PopupStack;
            if (popups.Count > 0)
            {
                if (!popups[popups.Count - 1].SendBackButtonPressed())
                    Forget(PopupNavigation.Instance.PopAllAsync());
                return null;
            }
            var navigation = App.MainPage?.Navigation;
            if (navigation != null && navigation.ModalStack.Count > 0)
            {
                var modal = navigation.ModalStack[navigation.ModalStack.Count - 1];
                if (!modal.SendBackButtonPressed())
                    Forget(navigation.PopModalAsync());
                return null;
            }
            if (App.MainPage != null && App.MainPage.SendBackButtonPressed())
                return null;
            return "nothing to go back to (a phone would close the app)";
        }

        static string Go(string route)
        {
            if (Shell.Current == null)
                return "the app has no Shell";
            // A phone has no command like this: it goes straight to an absolute Shell route,
            // without tapping through the flyout.
            Forget(Shell.Current.GoToAsync("//" + route));
            return null;
        }

        string ChoosePage(string numberText)
        {
            var container = PagesOnScreen(true).LastOrDefault(p => p is MultiPage<Page> || p is CarouselPage);
            if (container == null)
                return "no page here has pages to choose from";
            var children = ((IElementController)container).LogicalChildren.OfType<Page>().ToList();
            if (!int.TryParse(numberText, out int number) || number < 1 || number > children.Count)
                return $"choose a page from 1 to {children.Count}";
            switch (container)
            {
                case CarouselPage carousel:
                    carousel.CurrentPage = (ContentPage)children[number - 1];
                    break;
                case MultiPage<Page> multi:
                    multi.CurrentPage = children[number - 1];
                    break;
            }
            return null;
        }

        // Work the UI thread goes on with; a failure is reported when it happens.
        static async void Forget(Task task)
        {
            await task;
        }
    }
}
