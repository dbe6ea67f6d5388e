/*
 * Backs a two-button confirmation popup whose view binds Title, Message and the localized Yes and
 * No captions. Either button records its answer in Result and then pops every open Rg popup with
 * animation, so callers read Result once the popup has closed.
 */
using LanmeVex.Resources;
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Forms;

namespace LanmeVex.ViewModels.PopUps
{
    public class PopupAlertViewModel
    {
        public Command YesCommand
        {
            get => new Command(DoYes);
        }

        public Command NoCommand
        {
            get => new Command(DoNo);
        }

        /// <summary>
        /// Set to true by the yes command and false by the no command; it stays false if neither
        /// runs.
        /// </summary>
        public bool Result { get; set; }

        public string Title { get; set; }
        public string Message { get; set; }
        public string Yes { get => AppResource.Yes; }
        public string No { get => AppResource.No; }

        public PopupAlertViewModel()
        {
                   
        }

        void DoYes(object obj)
        {
            Result = true;
            CloseAllPopup();
        }

        void DoNo(object obj)
        {
            Result = false;
            CloseAllPopup();
        }

        async void CloseAllPopup()
        {
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync(true);
        }
    }
}
