/*
 * Runs the rest countdown between sets. The constructor first prepares the shared training for its
 * next set, then starts a one-second timer that lowers DurationCrono and shows it in Crono. Once
 * the value falls below zero, the timer replaces its page with an ExecuteTrainingPage that starts
 * on its own. The timer stops early, without a redirect, when no modal page has this object as its
 * binding context.
 */
using LanmeVex.Models;
using LanmeVex.Resources;
using LanmeVex.Services;
using LanmeVex.Views;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace LanmeVex.ViewModels
{
    public class NextTrainingViewModel : BaseViewModel
    {

        #region Fields

        private Training ActualTraining { get; set; }

        public int _durationCrono { get; set; }
        public int DurationCrono
        {
            get { return _durationCrono; }
            set
            {
                if (_durationCrono != value)
                {
                    _durationCrono = value;
                    OnPropertyChanged(nameof(DurationCrono));
                }
            }
        }
        public TimeSpan _crono { get; set; }
        public TimeSpan Crono
        {
            get { return _crono; }
            set
            {
                if (_crono != value)
                {
                    _crono = value;
                    OnPropertyChanged(nameof(Crono));
                }
            }
        }

        public string AdsIdWaiting => Enums.AdsIdWaiting;

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves ActualTraining null and starts no countdown.
        /// </summary>
        public NextTrainingViewModel()
        {

        }

        public NextTrainingViewModel(Training MyTrain)
        {
            try
            {
                ActualTraining = MyTrain;
                InicializateTraining();

                // Crono is set before the check, so it also shows the negative value. With
                // DurationCrono 3 the ticks show 3, 2, 1 and 0, and the fifth tick shows -1 and
                // redirects; with 0 the second tick redirects.
                Xamarin.Forms.Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    // The countdown ends without a redirect once its page has been left.
                    if (!Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.Any(page => page.BindingContext == this))
                        return false;
                    Crono = new TimeSpan(0, 0, 0, DurationCrono, 0);
                    if (DurationCrono < 0)
                    {
                        // RedirectToTraining is not awaited; the timer stops because the callback
                        // returns false.
                        RedirectToTraining();
                        return false;
                    }
                    DurationCrono--;
                    return true;
                });

            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Builds the execute page with AutoPlay true, so its clock starts without a press, and
        /// swaps it in for the countdown page.
        /// </summary>
        private async Task RedirectToTraining()
        {
            var modalPage = new ExecuteTrainingPage(new ExecuteTrainingViewModel(ActualTraining,true));            
            await Xamarin.Forms.Application.Current.MainPage.Navigation.PopModalAsync();
            await Xamarin.Forms.Application.Current.MainPage.Navigation.PushModalAsync(modalPage);
        }

        /// <summary>
        /// Lowers the sets left by one, raises ActualSet and clears every Completed flag. Each
        /// pull-up hold sets the rest length to the seconds it was held, then resets its Duration
        /// to 0 so ExecuteTrainingViewModel can count it up again. With several holds the last one
        /// sets the rest length, and with none it stays 0.
        /// </summary>
        private void InicializateTraining()
        {
            ActualTraining.Sets = ActualTraining.Sets - 1;
            ActualTraining.ActualSet = ActualTraining.ActualSet + 1;

            foreach (var train in ActualTraining.Contracts)
            {
                foreach (var item in train.Exercises)
                {
                    item.Completed = false;
                    if (item.ExerciseTypeId == (int)Enums.TypesExercises.PullUpHold) //Isometría
                    {
                        train.FinishVisibility = false;
                        DurationCrono = item.ExerciseType.Duration;
                        item.ExerciseType.Duration = 0;                        
                    }
                   
                }
            }
        }


        #endregion

    }
}
