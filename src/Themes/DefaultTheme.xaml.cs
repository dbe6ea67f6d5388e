/*
 * Code-behind that loads the compiled XAML resource dictionary holding the default theme.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Themes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DefaultTheme : ResourceDictionary
    {
        public DefaultTheme()
        {
            InitializeComponent();
        }
    }
}
