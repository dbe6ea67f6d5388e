/*
 * Shows a settings page that, each time it appears, creates a fresh view model as its binding
 * context and preselects the language chip matching that view model's language code. When the chip
 * group's selection moves to a chip other than the preselected one, the page asks the view model
 * to switch to Spanish or English.
 */
using LanmeVex.Models;
using LanmeVex.ViewModels;
using Syncfusion.Buttons.XForms;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage
    {
        SettingsViewModel viewModel;
        private SfChip initialLanguage;
        public SettingsPage()
        {
            InitializeComponent();

        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // A new view model is built on every appearance, so the preselected chip follows its
            // current LanguageSelected value.
            this.BindingContext = viewModel = new SettingsViewModel();

            switch (viewModel.LanguageSelected)
            {
                case "en":
                    initialLanguage = ChipEnglish;
                    SfChipLanguage.SelectedItem = ChipEnglish;
                    break;
                case "es":
                    initialLanguage = ChipSpanish;
                    SfChipLanguage.SelectedItem = ChipSpanish;
                    break;
                // Any code other than "en" or "es" leaves initialLanguage null and no chip
                // selected.
                default:
                    break;
            }
        }

        private void SfChipLanguage_SelectionChanged(object sender, Syncfusion.Buttons.XForms.SfChip.SelectionChangedEventArgs e)
        {
            // Selecting the chip that was preselected on appearance does nothing, so
            // ChangeLanguage runs only for a different chip.
            if (initialLanguage == (sender as SfChipGroup).SelectedItem as SfChip)
                return;

            if ((sender as SfChipGroup).SelectedItem as SfChip == ChipSpanish)
                viewModel.ChangeLanguage(Enums.Spanish);
            else if ((sender as SfChipGroup).SelectedItem as SfChip == ChipEnglish)
                viewModel.ChangeLanguage(Enums.English);

        }
    }
}
