/*
 * Drives the settings screen. On construction it applies the stored language to the current
 * thread, fills the localized captions and the version label, and then records the active
 * two-letter language code. The two delete commands and ChangeLanguage each ask for confirmation
 * through an Rg-based message center before they touch the SQLite repository or reload the app,
 * and they do nothing when the user declines.
 */
using LanmeVex.Repository;
using LanmeVex.Resources;
using LanmeVex.Services;
using Plugin.VersionTracking;
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Input;
using Xamarin.Forms;
using Enums = LanmeVex.Models.Enums;

namespace LanmeVex.ViewModels
{
    public class SettingsViewModel : BaseViewModel
    {
        private string _languageSelected;
        private IMessageCenter MessageCenter;

        public ICommand OnDeleteTrainigsCommand
        {
            get => new Command(OnDeleteTrainigs);
        }

        public ICommand OnDeleteResultsCommand
        {
            get => new Command(OnDeleteResults);
        }

        /// <summary>
        /// Holds the current thread culture's two-letter ISO code, such as "en" or "es". It is read
        /// after InicializeStrings has set that culture from UserSettings.
        /// </summary>
        public string LanguageSelected
        {
            get => _languageSelected;
            set => SetProperty(ref _languageSelected, value);
        }


        #region CaptionStrings
        public string Settings { get; private set; }
        public string DeleteTrainings { get; private set; }
        public string DeleteResults { get; private set; }
        public string Language { get; private set; }
        public string English { get; private set; }
        public string Spanish { get; private set; }
        public string Version { get; private set; }
        #endregion

        public SettingsViewModel()
        {
            MessageCenter = new RgMessageCenter();
            InicializeStrings();
            LanguageSelected = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
        }

        /// <summary>
        /// Sets both the culture and the UI culture before reading AppResource, so the resource
        /// lookups return strings in the stored language; the constructor must call it before it
        /// reads LanguageSelected.
        /// </summary>
        private void InicializeStrings()
        {
            string culture = UserSettings.Language;
            
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            // Composed once here, e.g. "Version: 1.2.0" when the caption is "Version" and the
            // tracked version is 1.2.0.
            Version = AppResource.Version + ": " + CrossVersionTracking.Current.CurrentVersion;
            Settings = AppResource.Settings;
            DeleteTrainings = AppResource.DeleteTrainings;
            DeleteResults = AppResource.DeleteResults;
            Language = AppResource.Language;
            English = AppResource.English;
            Spanish = AppResource.Spanish;
        }

        /// <summary>
        /// The repository delete runs only after the user confirms, and the success message is
        /// shown after the delete.
        /// </summary>
        private async void OnDeleteTrainigs(object obj)
        {
            var result = await MessageCenter.DisplayAlert(AppResource.Confirm, AppResource.MessageDeleteTrainings);
            if (result)
            {
                IRepository repositori = new SQLiteRepository();
                repositori.DeleteTrains();
                await MessageCenter.DisplayMessage(AppResource.Message, AppResource.DeletedSuccessfully);
            }
        }

        private async void OnDeleteResults(object obj)
        {
            var result = await MessageCenter.DisplayAlert(AppResource.Confirm, AppResource.MessageDeleteResults);
            if (result)
            {
                IRepository repositori = new SQLiteRepository();
                repositori.DeleteResults();
                await MessageCenter.DisplayMessage(AppResource.Message, AppResource.DeletedSuccessfully);
            }
        }

        /// <summary>
        /// Compares the argument with the Enums language values, and a value that matches neither
        /// does nothing after confirmation. For Spanish the thread culture becomes es-ES while
        /// UserSettings stores the Enums value; ReloadApp then rebuilds the UI in the new language.
        /// </summary>
        public async void ChangeLanguage(string language)
        {
            
            var result = await MessageCenter.DisplayAlert(AppResource.Confirm, AppResource.ChangeLanguageMessage);
            if (result)
            {
                if (language == Enums.English)
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(Enums.English);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(Enums.English);
                    UserSettings.Language = Enums.English;
                    ((App)Application.Current).ReloadApp(Enums.English);
                }
                if (language == Enums.Spanish)
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
                    UserSettings.Language = Enums.Spanish;
                    ((App)Application.Current).ReloadApp(Enums.Spanish);
                }
            
            }

        }

    }
}
