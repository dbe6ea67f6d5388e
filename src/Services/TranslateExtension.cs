/*
 * XAML markup extension that turns a resource key into a localized string. Each call loads the
 * named resource set from this assembly and looks the key up in the thread's current culture.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Services
{


    /// <summary>
    /// Because of ContentProperty, XAML can pass the key positionally, as in {Translate Key}.
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {

        const string ResourceId = "LanmeVex.Resources.AppResource";


       


        public string Text { get; set; }
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
            {
                return null;
            }

            ResourceManager resmgr = new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly);
            // An unknown key gives back null, not an exception.
            return resmgr.GetString(Text, CultureInfo.CurrentCulture);
        }
    }
}
