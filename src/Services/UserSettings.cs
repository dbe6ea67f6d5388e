using Xamarin.Forms;

namespace LanmeVex.Services
{
    /// <summary>
    /// Settings kept across starts in the application properties, which the platform stores.
    /// </summary>
    public static class UserSettings
    {
        const string LanguageKey = "currentLanguage";
        const string IsExecutedKey = "isExecuted";

        public static string Language
        {
            get => Get(LanguageKey, (string)null);
            set => Set(LanguageKey, value);
        }

        /// <summary>
        /// True once the first-start tour has been shown.
        /// </summary>
        public static bool IsExecuted
        {
            get => Get(IsExecutedKey, false);
            set => Set(IsExecutedKey, value);
        }

        static T Get<T>(string key, T defaultValue)
        {
            return Application.Current.Properties.TryGetValue(key, out var value) && value is T typed ? typed : defaultValue;
        }

        static void Set(string key, object value)
        {
            Application.Current.Properties[key] = value;
            Application.Current.SavePropertiesAsync();
        }
    }
}
