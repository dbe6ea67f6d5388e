/*
 * Shows the same three dialogs as popup pages. Each method builds a view model and page, pushes
 * the page, and then waits until it disappears. Only then does it read the result the view model's
 * commands stored. The wait is what turns a popup, which is closed by its own view model, into an
 * awaitable call.
 */
using LanmeVex.ViewModels.PopUps;
using LanmeVex.Views.PopUps;
using Rg.Plugins.Popup.Services;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace LanmeVex.Services
{
    public class RgMessageCenter : IMessageCenter
    {
        public async Task<bool> DisplayAlert(string Title, string Message)
        {

            PopupAlertViewModel viewmodel = new PopupAlertViewModel();
            viewmodel.Title = Title;
            viewmodel.Message = Message;
            PopupAlertPage page = new PopupAlertPage(viewmodel);
           
            // The handle is signalled from the Disappearing event. Waiting on it is the only link
            // between the close and this method resuming.
            EventWaitHandle waitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            page.Disappearing += (sender, e) =>
            {
                waitHandle.Set();
            };

           
            await PopupNavigation.Instance.PushAsync(page);
            // The blocking WaitOne runs on a pool thread, so the UI thread stays free to show and
            // later close the popup. If the page never disappears, this await never completes.
            await Task.Run(() => waitHandle.WaitOne());
            waitHandle.Dispose();

            // It reads Result only after the close. Accept sets it to true before popping, and so
            // does Cancel with false.
            return viewmodel.Result;
        }

        public async Task DisplayMessage(string Title, string Message)
        {
            PopupMessagePage page = new PopupMessagePage(new PopupMessageViewModel() { Title=Title,Message=Message });

            var waitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            page.Disappearing += (sender, e) =>
            {
                waitHandle.Set();
            };


            await PopupNavigation.Instance.PushAsync(page);
            await Task.Run(() => waitHandle.WaitOne());
            waitHandle.Dispose();
        }

        public async Task<string> DisplayPromptMessage(string Title, string Message)
        {
            PopupPromptViewModel viewmodel = new PopupPromptViewModel();
            viewmodel.Title = Title;
            viewmodel.Message = Message;
            PopupPromptPage page = new PopupPromptPage(viewmodel);

            EventWaitHandle waitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            page.Disappearing += (sender, e) =>
            {
                waitHandle.Set();
            };


            await PopupNavigation.Instance.PushAsync(page);
            await Task.Run(() => waitHandle.WaitOne());
            waitHandle.Dispose();

            // On cancel, any typed text is thrown away and an empty string is returned instead.
            // This tells a cancel apart from the null that MessageCenter returns.
            if (!viewmodel.Result)
            {
                viewmodel.MessageResult = "";
            }

            return viewmodel.MessageResult;
        }
    }
}
