/*
 * Runs one set of a training minute by minute. A one-second timer counts Crono up, moves the
 * selection to the next contract each time the minute changes, counts up the seconds held on a
 * pull-up hold and plays audio cues. The bound list Trains shows only the current contract and its
 * neighbours, which NextTraining rebuilds through SelectTrainings. A tick that changes an exercise
 * replaces Trains with a new collection so the view refreshes. The play button toggles IsRunning,
 * but only its first press starts the timer, and DoFinish or OnClose clear shouldRun to stop it.
 * DoFinish stores a snapshot of the set through the SQLite repository, then either opens the rest
 * countdown for another set or closes every modal page.
 */
using LanmeVex.Data;
using LanmeVex.Models;
using LanmeVex.Resources;
using LanmeVex.Services;
using LanmeVex.Views;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace LanmeVex.ViewModels
{
    public class ExecuteTrainingViewModel : BaseViewModel
    {
        #region Fields
        /// <summary>
        /// Shows messages and yes/no questions; OnBackButton and DoFinish await its answers.
        /// </summary>
        IMessageCenter MessageCenter { get; set; }
        /// <summary>
        /// Pause flag flipped by each press of the play button; timer ticks do nothing while it is
        /// false.
        /// </summary>
        private bool IsRunning { get; set; }
        /// <summary>
        /// True until the first press of the play button, which is the only press that starts the
        /// timer.
        /// </summary>
        private bool FirstTime { get; set; }
        /// <summary>
        /// Returned by the main timer callback; once it is false, the next tick stops that timer.
        /// </summary>
        private bool shouldRun { get; set; }
        /// <summary>
        /// Each read of these command properties builds a new Command; ShowPreviewCommand and
        /// PreviewCommand run the same method.
        /// </summary>
        public Command StartCronoCommand => new Command(DoStartCrono);
        public Command StartSubCronoCommand => new Command(DoStartSubCrono);
        public Command FinishCommand => new Command(DoFinish);
        public Command OnCloseCommand => new Command(OnClose);
        public Command ShowPreviewCommand => new Command(ShowPreview);
        public Command PreviewCommand => new Command(ShowPreview);

        public ObservableCollection<Contract> _trains { get; set; }
        /// <summary>
        /// The constructors first set the whole contract list, and NextTraining then narrows it to
        /// a window of two or three contracts. It is always replaced, never edited in place, so
        /// bound views see a property change.
        /// </summary>
        public ObservableCollection<Contract> Trains
        {
            get { return _trains; }
            set
            {
                if (_trains != value)
                {
                    _trains = value;
                    OnPropertyChanged(nameof(Trains));
                }
            }
        }

        private Training ActualTraining { get; set; }

        /// <summary>
        /// Builds a new collection on every read; NumberOfContracts also counts on each read and
        /// gives SelectTrainings its last index.
        /// </summary>
        public ObservableCollection<Contract> Contracts => new ObservableCollection<Contract>(ActualTraining.Contracts);
        public int NumberOfContracts => ActualTraining.Contracts.Count();

        public int _indexSelected { get; set; }
        /// <summary>
        /// List index of the current contract; the contract itself is found by MinuteNumber ==
        /// IndexSelected + 1.
        /// </summary>
        public int IndexSelected
        {
            get { return _indexSelected; }
            set
            {
                if (_indexSelected != value)
                {
                    _indexSelected = value;
                    OnPropertyChanged(nameof(IndexSelected));
                }
            }
        }

        public TimeSpan IniCrono { get; set; }

        public TimeSpan _crono { get; set; }
        /// <summary>
        /// Elapsed time of the set, reset to zero when the timer starts and raised by one second on
        /// each running tick.
        /// </summary>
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

        public TimeSpan _subCrono { get; set; }
        public TimeSpan SubCrono
        {
            get { return _subCrono; }
            set
            {
                if (_subCrono != value)
                {
                    _subCrono = value;
                    OnPropertyChanged(nameof(SubCrono));
                }
            }
        }

        public string AdsIdWaiting => Enums.AdsIdWaiting;

        public string _imagePlayButton { get; set; }
        public string ImagePlayButton
        {
            get { return _imagePlayButton; }
            set
            {
                if (_imagePlayButton != value)
                {
                    _imagePlayButton = value;
                    OnPropertyChanged(nameof(ImagePlayButton));
                }
            }
        }
        public bool _finishVisibility { get; set; }
        public bool FinishVisibility
        {
            get { return _finishVisibility; }
            set
            {
                if (_finishVisibility != value)
                {
                    _finishVisibility = value;
                    OnPropertyChanged(nameof(FinishVisibility));
                }
            }
        }
        public bool _busySubCronoVisibility { get; set; }
        /// <summary>
        /// True while a DoStartSubCrono countdown is ticking.
        /// </summary>
        public bool BusySubCronoVisibility
        {
            get { return _busySubCronoVisibility; }
            set
            {
                if (_busySubCronoVisibility != value)
                {
                    _busySubCronoVisibility = value;
                    OnPropertyChanged(nameof(BusySubCronoVisibility));
                }
            }
        }
        public bool _confettiVisibility { get; set; }
        public bool ConfettiVisibility
        {
            get { return _confettiVisibility; }
            set
            {
                if (_confettiVisibility != value)
                {
                    _confettiVisibility = value;
                    OnPropertyChanged(nameof(ConfettiVisibility));
                }
            }
        }
        public bool _swipeHelpVisibility { get; set; }
        /// <summary>
        /// Starts true and is hidden when the set is started by AutoPlay.
        /// </summary>
        public bool SwipeHelpVisibility
        {
            get { return _swipeHelpVisibility; }
            set
            {
                if (_swipeHelpVisibility != value)
                {
                    _swipeHelpVisibility = value;
                    OnPropertyChanged(nameof(SwipeHelpVisibility));
                }
            }
        }
        #endregion

        #region Constructor

        public ExecuteTrainingViewModel()
        {
            try
            {
                MessageCenter = new RgMessageCenter();

                // The parameterless form takes the first training from TrainingData and keeps its
                // ActualSet as stored.
                ActualTraining = TrainingData.Trains.First();
                Trains = new ObservableCollection<Contract>(ActualTraining.Contracts);
                IsRunning = false;
                FirstTime = true;
                ImagePlayButton = "Play.png";
                FinishVisibility = false;
                BusySubCronoVisibility = false;
                ConfettiVisibility = false;
                SwipeHelpVisibility = true;
                NextTraining(0);
            }
            catch (Exception)
            {

                throw;
            }

        }

        public ExecuteTrainingViewModel(Training MyTrain, bool AutoPlay = false)
        {
            try
            {
                MessageCenter = new RgMessageCenter();

                ActualTraining = MyTrain;
                // A training that has not started a set yet counts as set 1; a higher ActualSet,
                // as raised by NextTrainingViewModel, is kept.
                if (ActualTraining.ActualSet == 0)
                {
                    ActualTraining.ActualSet = 1;
                }
                Trains = new ObservableCollection<Contract>(MyTrain.Contracts);
                IsRunning = false;
                FirstTime = true;
                ImagePlayButton = "Play.png";
                FinishVisibility = false;
                BusySubCronoVisibility = false;
                ConfettiVisibility = false;
                SwipeHelpVisibility = true;
                // Narrows Trains to contracts 0 and 1 and selects the first minute before any
                // timer runs.
                NextTraining(0);
                if (AutoPlay)
                {
                    SwipeHelpVisibility = false;
                    // DoStartCrono is async void and is not awaited, so the constructor returns
                    // during its 3.2 s start delay; this lets the rest countdown start the next
                    // set without a press.
                    DoStartCrono(null);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        #endregion

        #region Methods

        private async void DoStartCrono(object obj)
        {
            // Every press flips IsRunning and the icon, including presses during the start delay;
            // those presses start no second timer because FirstTime is already false.
            IsRunning = !IsRunning;
            if (IsRunning)
            {
                ImagePlayButton = "Pause.png";
            }
            else
            {
                ImagePlayButton = "Play.png";
            }

            if (FirstTime)
            {
                FirstTime = false;
                shouldRun = true;
                // The timer callback captures i, the list index of the current contract, which is
                // shared with NextTraining and with the lookup by MinuteNumber i + 1.
                int i = 0;
                DependencyService.Get<IAudio>().PlayMp3File("StartTraining.mp3");
                // The start sound plays for 3.2 s before the clock and the first minute begin.
                await Task.Delay(3200);
                NextTraining(i);
                Crono = new TimeSpan(0, 0, 0, 0, 0);

                await Task.Run(() =>
                {
                    // The timer keeps ticking while paused, and ticks only do work while IsRunning
                    // is true. It stops once shouldRun turns false in DoFinish or OnClose.
                    Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                    {
                        if (IsRunning)
                        {
                            var tempCrono = Crono;
                            Crono = Crono.Add(new TimeSpan(0, 0, 0, 1, 0));

                            // First throws if no contract has MinuteNumber i + 1, so minute
                            // numbers must run 1, 2, 3 in list order.
                            var contract = Trains.Where(c => c.MinuteNumber == i + 1).First();
                            var e1 = contract.Exercises.First();
                            // For a pull-up hold, the stored Duration itself grows by one each
                            // second, so it ends as the time held; NextTrainingViewModel resets it
                            // to 0 before the next set. Rebuilding Trains makes the view show the
                            // new value and the contract's FinishVisibility.
                            if (e1.ExerciseTypeId == (int)Enums.TypesExercises.PullUpHold) //Isometría
                            {
                                contract.FinishVisibility = true;
                                e1.ExerciseType.Duration = e1.ExerciseType.Duration + 1;
                                Trains = new ObservableCollection<Contract>(Trains.ToList());
                            }

                            // Seconds is only the seconds part, so the countdown sound plays at
                            // 0:55, 1:55 and so on, five seconds before each minute change.
                            if (Crono.Seconds == 55)
                            {
                                DependencyService.Get<IAudio>().PlayMp3File("Countdown.mp3");
                            }

                            // Minutes changes on the tick from 0:59 to 1:00, so i goes from 0 to 1
                            // and MinuteNumber 2 is selected. On the last contract the Count check
                            // keeps i where it is, and the clock keeps counting in that minute.
                            if (Crono.Minutes - tempCrono.Minutes != 0 && i + 1 < ActualTraining.Contracts.Count)
                            {
                                NextTraining(++i);
                            }
                        }
                        return shouldRun; // Retorna true para que el timer siga corriendo, si es falso se detiene.
                    });
                });
            }
        }

        /// <summary>
        /// After the same 3.2 s start sound, counts the Duration of the exercise passed as the
        /// command parameter down in DurationCrono and refreshes Trains each second. The countdown
        /// sound plays when DurationCrono reaches 5, and Duration itself is not changed.
        /// </summary>
        private async void DoStartSubCrono(object obj)
        {
            Exercise exerciseSel = (Exercise)obj;
            exerciseSel.ExerciseType.DurationCrono = exerciseSel.ExerciseType.Duration;
            DependencyService.Get<IAudio>().PlayMp3File("StartTraining.mp3");
            await Task.Delay(3200);

            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                BusySubCronoVisibility = true;
                exerciseSel.ExerciseType.DurationCrono = exerciseSel.ExerciseType.DurationCrono - 1;
                Trains = new ObservableCollection<Contract>(Trains.ToList());

                // With Duration 10 the ticks show 9 down to 0. The eleventh tick reaches -1,
                // clears the value to null and stops this timer; a second timer on the same
                // exercise then finds null and stops too.
                if (exerciseSel.ExerciseType.DurationCrono < 0 || exerciseSel.ExerciseType.DurationCrono == null)
                {
                    exerciseSel.ExerciseType.DurationCrono = null;
                    BusySubCronoVisibility = false;
                    return false;
                }
                if (exerciseSel.ExerciseType.DurationCrono == 5)
                {
                    DependencyService.Get<IAudio>().PlayMp3File("Countdown.mp3");
                }
                return true;
            });
        }

        private async void DoFinish(object obj)
        {
            try
            {
                // Built from the same contract and exercise objects the timer has been changing
                // during the set.
                var executedTraining = new ExecutedTraining()
                {
                    Name = ActualTraining.Name,
                    TrainingDate = DateTime.Now,
                    Contracts = new List<ExecutedContract>(),
                    ActualSet = ActualTraining.ActualSet
                };
                // Clearing shouldRun here stops the main timer at its next tick, before the save
                // and the dialogs.
                shouldRun = false;

                foreach (var train in ActualTraining.Contracts)
                {
                    executedTraining.Contracts.Add(new ExecutedContract()
                    {
                        MinuteNumber = train.MinuteNumber,
                        Exercises = new List<ExecutedExercise>(),
                    });
                    foreach (var item in train.Exercises)
                    {
                        executedTraining.Contracts.Last().Exercises.Add(new ExecutedExercise()
                        {
                            Degrees = item.ExerciseType.Degrees,
                            Duration = item.ExerciseType.Duration,
                            Repetitions = item.ExerciseType.Repetitions,
                            ExerciseTypeId = item.ExerciseTypeId,
                            HoldTypeId = item.ExerciseType.HoldTypeId,
                            Completed = item.Completed,
                        });
                    }
                }

                // Taken from the first exercise of the last contract; for a pull-up hold this is
                // the seconds counted by the timer.
                executedTraining.LastExerciseTime = ActualTraining.Contracts.Last().Exercises.First().ExerciseType.Duration;

                Repository.IRepository repository = new Repository.SQLiteRepository();
                repository.SaveExecutedTrain(executedTraining);

                ConfettiVisibility = true;
                DependencyService.Get<IAudio>().PlayMp3File("Fanfarria.mp3");
                // The success message is awaited before the question, so the two dialogs appear
                // one after the other.
                await MessageCenter.DisplayMessage(AppResource.Message, AppResource.SaveSuccessfully);
                var response = await MessageCenter.DisplayAlert(AppResource.Message, AppResource.AnotherSeries);
                Console.WriteLine("Pasó por aquí 1");
                if (response)
                {
                    // The NextTrainingViewModel constructor already prepares the next set on
                    // ActualTraining: it lowers Sets, raises ActualSet, clears Completed and
                    // resets hold durations. After that, this page is popped and the countdown
                    // page is pushed in its place.
                    var modalPage = new NextTrainingPage(new NextTrainingViewModel(ActualTraining));
                    await Application.Current.MainPage.Navigation.PopModalAsync();
                    await Application.Current.MainPage.Navigation.PushModalAsync(modalPage);
                }
                else
                {
                    // Declining pops modal pages until none are left.
                    while (Application.Current.MainPage.Navigation.ModalStack.Count > 0)
                    {
                        await Application.Current.MainPage.Navigation.PopModalAsync(true);
                    }
                }


            }
            catch (Exception ex)
            {

                // Any exception in the block shows the save-error message, whether it comes from
                // the save or from the dialogs and navigation after it.
                await MessageCenter.DisplayMessage(AppResource.Message, AppResource.SaveError);
            }
        }

        /// <summary>
        /// Stops the main timer and leaves the page without saving; the pop is not awaited.
        /// </summary>
        private void OnClose()
        {
            shouldRun = false;
            Application.Current.MainPage.Navigation.PopModalAsync();
        }

        /// <summary>
        /// Returns the user's answer to the exit question, and the caller acts on it.
        /// </summary>
        public async Task<bool> OnBackButton()
        {
            return await MessageCenter.DisplayAlert(AppResource.Confirm, AppResource.ExitMessage);
        }

        /// <summary>
        /// Opens the preview above this page; shouldRun is not changed, so the timer keeps running
        /// while the preview is shown.
        /// </summary>
        private async void ShowPreview(object obj)
        {
            var previewPage = new TrainingPreviewPage(new TrainingPreviewViewModel(ActualTraining));
            await Application.Current.MainPage.Navigation.PushModalAsync(previewPage);
        }

        /// <summary>
        /// Makes contract i current: narrows Trains to its window, marks only the contract with
        /// MinuteNumber i + 1 as selected and sets IndexSelected to i.
        /// </summary>
        private void NextTraining(int i)
        {
            try
            {
                var MyTrain = ActualTraining.Contracts.ToList();

                MyTrain = SelectTrainings(MyTrain, i);
                foreach (var item in ActualTraining.Contracts)
                {
                    item.IsSelected = false;
                }
                ActualTraining.Contracts.Where(c => c.MinuteNumber == i + 1).First().IsSelected = true;
                IndexSelected = i;

                // Setting null first raises two change notifications, so bound views get an empty
                // value before the new window.
                Trains = null;
                Trains = new ObservableCollection<Contract>(MyTrain);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns the current contract with its neighbours. With five contracts, i = 0 gives
        /// indices 0 and 1, i = 4 gives 3 and 4, and i = 2 gives 1, 2 and 3.
        /// </summary>
        private List<Contract> SelectTrainings(List<Contract> Train, int i)
        {
            List<Contract> selectedContracts = new List<Contract>();
            if (i == 0) //First
            {
                selectedContracts.Add(Train[i + 0]);
                selectedContracts.Add(Train[i + 1]);
            }
            else if (i == NumberOfContracts - 1) //Last
            {
                selectedContracts.Add(Train[i - 1]);
                selectedContracts.Add(Train[i + 0]);
            }
            else
            {
                selectedContracts.Add(Train[i - 1]);
                selectedContracts.Add(Train[i + 0]);
                selectedContracts.Add(Train[i + 1]);
            }
            return selectedContracts;
        }
        #endregion

    }
}
