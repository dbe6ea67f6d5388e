/*
 * Shows dialogs through the main page's built-in alert and prompt: a yes/no question, an
 * acknowledge-only message, and a text prompt. Button captions come from the app resources, except
 * the prompt's hard-coded cancel caption.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace LanmeVex.Services
{
    public class MessageCenter : IMessageCenter
    {
        public async Task<bool> DisplayAlert(string Title, string Message)
        {
            return await App.Current.MainPage.DisplayAlert(Title, Message, Resources.AppResource.Yes, Resources.AppResource.No);
        }

        public async Task DisplayMessage(string Title, string Message)
        {
             await App.Current.MainPage.DisplayAlert(Title, Message,Resources.AppResource.Accept);
        }

        public async Task<string> DisplayPromptMessage(string Title, string Message)
        {
            // The prompt hands back the typed text, or null when the user cancels.
            return await App.Current.MainPage.DisplayPromptAsync(Title, Message,Resources.AppResource.Accept, "Cancel");
        }

       
    }
}
