/*
 * Supplies a read-only view of one training's contracts for a modal preview, and its close command
 * pops that modal page.
 */
using LanmeVex.Data;
using LanmeVex.Models;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace LanmeVex.ViewModels
{
    public class TrainingPreviewViewModel: BaseViewModel
    {
        public Command PreviewCloseCommand
        {
            get => new Command(ClosePreview);
        }

        private Training ActualTraining { get; set; }

        /// <summary>
        /// Builds a new collection from ActualTraining.Contracts on every read, so later changes to
        /// the training appear only when the property is read again.
        /// </summary>
        public ObservableCollection<Contract> Contracts
        {
            get => new ObservableCollection<Contract>(ActualTraining.Contracts);
        }

        public TrainingPreviewViewModel()
        {
            try
            {
                var contracts = TrainingData.Trains.First().Contracts;
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Keeps the given training, which Contracts reads from.
        /// </summary>
        public TrainingPreviewViewModel(Training MyTrain)
        {
            try
            {
                ActualTraining = MyTrain;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        async void ClosePreview(object obj)
        {
            await Application.Current.MainPage.Navigation.PopModalAsync();
        }

    }
}
