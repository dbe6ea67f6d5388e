/*
 * Backs the acknowledge-only popup. Its accept command closes the popup, which signals the waiting
 * RgMessageCenter call.
 */
using System;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;

namespace LanmeVex.ViewModels.PopUps
{
    public class PopupMessageViewModel
    {
        public Command AcceptCommand { get { return new Command(DoAccept); } }

        public string Title { get; set; }
        public string Message { get; set; }

        public string Accept { get { return Resources.AppResource.Accept; } }

        public PopupMessageViewModel()
        {
        }

        void DoAccept(object obj)
        {
            CloseAllPopup();
        }

        private async void CloseAllPopup()
        {
            // PopAllAsync closes every open popup, not only this one.
            await PopupNavigation.Instance.PopAllAsync();

        }

    }
}
