/*
 * Sets the thread's culture from the saved language before the shell's XAML loads, or saves the
 * device's language when none is stored yet.
 */
using System.Globalization;
using System.Threading;
using LanmeVex.Services;
using LanmeVex.Views;
using LanmeVex.Views.Help;
using Xamarin.Forms;

namespace LanmeVex
{
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            if (!string.IsNullOrEmpty(UserSettings.Language))
            {
                // CurrentCulture governs number and date formatting, while CurrentUICulture at the
                // next line governs resource lookup.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(UserSettings.Language);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(UserSettings.Language);
                Application.Current.Properties["currentLanguage"] = UserSettings.Language;
            }
            else
            {
                // Saves the two-letter code of the device's display language, so later starts take
                // the saved-language branch.
                UserSettings.Language = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            }
            // Runs after the culture is set, so anything the XAML reads from the culture while
            // loading sees the chosen language.
            InitializeComponent();
        }
    }
}
