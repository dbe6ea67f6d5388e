/*
 * Backs the text-prompt popup. Accept and Cancel record the choice in Result and then close every
 * popup. Once the page disappears, RgMessageCenter reads Result and MessageResult.
 */
using System;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;

namespace LanmeVex.ViewModels.PopUps
{
    public class PopupPromptViewModel
    {
        public Command AcceptCommand { get { return new Command(DoAccept); } }
        public Command CancelCommand { get { return new Command(DoCancel); } }

        /// <summary>
        /// Result defaults to false, so a popup closed any other way counts as a cancel.
        /// </summary>
        public bool Result { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string MessageResult { get; set; }

        public string Accept { get { return Resources.AppResource.Accept; } }
        public string Cancel { get { return Resources.AppResource.Cancel; } }

        public PopupPromptViewModel()
        {
        }

        void DoAccept(object obj)
        {
            // Result is set before closing so it is ready when the Disappearing event releases the
            // waiting caller.
            Result = true;
            CloseAllPopup();
        }

        void DoCancel(object obj)
        {
            Result = false;
            CloseAllPopup();
        }

        private async void CloseAllPopup()
        {
            await PopupNavigation.Instance.PopAllAsync();

        }


    }
}
