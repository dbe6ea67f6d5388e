/*
 * Supplies the help screen with localized captions and with commands that each open one help page
 * modally. On construction it sets the current thread's culture from the stored language setting.
 * It then copies the resource strings into plain properties. These properties raise no change
 * notification, so the captions stay as they were when the view model was built.
 */
using Xamarin.Forms;
using LanmeVex.Views;
using LanmeVex.Views.Help;
using LanmeVex.Services;
using System.Threading;
using System.Globalization;

namespace LanmeVex.ViewModels.Help
{
    public class HelpViewModel
    {

        #region "Commands"
        /// <summary>
        /// Each read of a command property creates a new Command. Bindings usually read it once, so
        /// this does no harm.
        /// </summary>
        public Command TutorialCommand { get { return new Command(Tutorial); } }
        public Command ExerciseTypeHelpCommand { get { return new Command(ExerciseTypeHelp); } }
        public Command DeadHangToHelpCommand { get { return new Command(DeadHangToHelp); } }
        public Command PullUpHoldHelpCommand { get { return new Command(PullUpHoldHelp); } }

        #endregion

        #region "Properties"

        public string Help { get; set; }
        public string Walkthrough { get; set; }
        public string ExerciseType { get; set; }
        public string DeadHangTo { get; set; }
        public string PullUpHold { get; set; }

        #endregion

        public HelpViewModel()
        {
            InicializeStrings();
        }

        void InicializeStrings()
        {
            string CurrentLanguage = UserSettings.Language;
            // The culture must be set before the AppResource reads below, because those lookups
            // use the thread's UI culture. Setting it here also changes the culture for everything
            // else later on this thread.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CurrentLanguage);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CurrentLanguage);

            // Each caption is a snapshot; changing the language later will not update this
            // instance.
            Help = Resources.AppResource.Help;
            Walkthrough = Resources.AppResource.Walkthrough;
            ExerciseType = Resources.AppResource.ExerciseType;
            DeadHangTo = Resources.AppResource.DeadHangTo;
            PullUpHold = Resources.AppResource.PullUpHold;
        }


        void Tutorial(object obj)
        {
            // The push is not awaited, so the command returns before the page is shown.
            Application.Current.MainPage.Navigation.PushModalAsync(new WalkthroughPage());
        }

        void ExerciseTypeHelp(object obj)
        {
            Application.Current.MainPage.Navigation.PushModalAsync(new ExerciseTypeHelpPage());
        }

        void DeadHangToHelp(object obj)
        {
            Application.Current.MainPage.Navigation.PushModalAsync(new DeadHangToHelpPage());
        }

        void PullUpHoldHelp(object obj)
        {
            Application.Current.MainPage.Navigation.PushModalAsync(new PullUpHoldHelpPage());

        }


    }
}
