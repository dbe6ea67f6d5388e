/*
 * Builds a Training as an ordered list of Contract "minutes", each holding Exercise entries,
 * across a chain of modal pages. Each page gets its own CreateTrainViewModel wrapping the same
 * Training object, plus an optional contract id, exercise id and pull up hold or dead hang to
 * flag. Inizialice uses these to choose a mode (create, add contract, edit contract, edit
 * exercise) and to set which form sections are visible. OnNewExercise turns the bound form fields
 * into an Exercise and places it in Train.Contracts, keeping a trailing pull up hold minute last.
 * OnFinish asks for that pull up hold before SaveTraining writes to SQLite and unwinds the modal
 * stack.
 */
using LanmeVex.Models;
using LanmeVex.Repository;
using LanmeVex.Resources;
using LanmeVex.Services;
using LanmeVex.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace LanmeVex.ViewModels
{
    public class CreateTrainViewModel : BaseViewModel
    {
        /// <summary>
        /// Created in each constructor; used for the missing-name error, the delete confirmation
        /// and the deleted message.
        /// </summary>
        IMessageCenter MessageCenter;

        #region Commands
        /// <summary>
        /// Each getter wraps its handler in a new Command on every read; none of these commands has
        /// a CanExecute check.
        /// </summary>
        public ICommand OnNewTrainCommand { get => new Command(OnNewTrain); }
        public ICommand OnNewExerciseCommand { get => new Command(OnNewExercise); }
        public ICommand OnEditCommand { get => new Command(OnEdit); }
        public ICommand OnEditExerciseCommand { get => new Command(OnEditExercise); }
        public ICommand OnDeleteExerciseCommand { get => new Command(OnDeleteExercise); }
        public ICommand OnNewMinuteCommand { get => new Command(OnNewMinute); }
        public ICommand OnCancelCommand { get => new Command(OnCancel); }
        public ICommand OnFinishCommand { get => new Command(OnFinish); }
        public ICommand OnExerciseTypeHelpCommand { get => new Command(OnExerciseTypeHelp); }

        #endregion Commands

        #region Propiedades

        public ImageSource ExerciseTypeImage { get; set; }
        public ObservableCollection<string> ExerciseTypeList { get; set; }
        public ObservableCollection<string> HoldTypeList { get; set; }
        public string ExerciseTypeSelected { get; set; }
        /// <summary>
        /// The training being built. Constructors that receive a Training keep the same reference,
        /// so every page in the chain edits one shared object.
        /// </summary>
        public Training Train { get; set; }
        /// <summary>
        /// Backing field for Contracts. It holds a copy of Train.Contracts, so adding to
        /// Train.Contracts does not change it until it is rebuilt (see Refresh and
        /// OnDeleteExercise).
        /// </summary>
        ObservableCollection<Contract> _contracts;
        public ObservableCollection<Contract> Contracts
        {
            get { return _contracts; }
            set
            {
                SetProperty(ref _contracts, value, nameof(Contracts));
            }
        }
        /// <summary>
        /// Inizialice sets this to the same list instance as Train.Contracts in each of its three
        /// branches.
        /// </summary>
        public List<Contract> Contract { get; set; }

        //Es para indicar si estamos editando un contrato o no
        public Guid? IdContract { get; set; }
        //Es para indicar si estamos editando un ejercicio o no
        public Guid? IdExercise { get; set; }

        /// <summary>
        /// These three texts are filled in Inizialice from the localized resources.
        /// </summary>
        public string FinishButtonTitle { get; set; }
        public string NewTrainingTitle { get; set; }
        public string StartButtonTitle { get; set; }
        //Para la duración del ejercicio
        public int Duration { get; set; }
        //Para la inclinación del tablero
        public int Degrees { get; set; }
        //Para el tipo de agarre
        public int HoldType { get; set; }
        //Para el tipo de ejercicio
        public string ExerciseType { get; set; }
        //Para las repeticiones
        public int Repetitions { get; set; }
        //Para saber si es pull ups
        public bool PullUpsVisibility { get; set; }
        //Para saber si es pull up hold
        public bool IsPullUpHold { get; set; }
        //Para saber si es dead hang to
        public bool IsDeadHangTo { get; set; }
        //Para la visibilidad del dead hang
        public bool DeadHangVisibility { get; set; }
        //Para la visibilidad del dead hang to
        public bool DeadHangToVisibility { get; set; }
        //Para la visibilidad del pull up hold
        public bool PullUpHoldVisibility { get; set; }
        //Para la visibilidad del picker del tipo de presa
        public bool PickerHoldTypeVisibility { get; set; }
        //Para la visibilidad del botón finalizar
        public bool OnFinishVisibility { get; set; }

        #endregion Propiedades

        #region Constructores
        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public CreateTrainViewModel()
        {
            try
            {
                MessageCenter = new RgMessageCenter();
                Train = new Training();
                // The null argument takes the create branch, which replaces Train with a fresh
                // Training whose Contracts is an empty list.
                Inizialice(null);
                FillLists();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Constructor con argumento
        /// </summary>
        /// <param name="train"></param>
        public CreateTrainViewModel(Training train = null, Guid? idContract = null, Guid? idExercise = null, bool? isPullUpHold = null, bool? isDeadHangTo = null)
        {
            try
            {
                MessageCenter = new RgMessageCenter();
                // The ids and flags must be assigned before Inizialice runs, because it reads them
                // to choose the edit mode, the starting Duration and the visible sections.
                this.Train = train;
                this.IdContract = idContract;
                this.IdExercise = idExercise;
                this.IsPullUpHold = isPullUpHold ?? false;
                this.IsDeadHangTo = isDeadHangTo ?? false;
                Inizialice(train);
                FillLists();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #endregion

        #region Inicializar propiedades
        /// <summary>
        /// Inicializar las propiedades
        /// </summary>
        void Inizialice(Training train)
        {
            #region Propiedades por defecto
            // Defaults for a new exercise. The edit-exercise branch below overwrites Duration,
            // Repetitions, HoldType and Degrees with the stored values.
            this.Duration = 10;
            //Para el pull up hold pongo la duración a 0
            if (IsPullUpHold)
                Duration = 0;
            Degrees = 0;
            HoldType = 0;
            Repetitions = 2;
            PullUpsVisibility = true;
            DeadHangVisibility = true;
            DeadHangToVisibility = false;
            PullUpHoldVisibility = false;
            PickerHoldTypeVisibility = false;
            OnFinishVisibility = true;
            #endregion
            // Title casing follows the current culture.
            TextInfo myTI = CultureInfo.CurrentCulture.TextInfo;
            #region Textos multiidioma
            NewTrainingTitle = AppResource.NewTraining;
            StartButtonTitle = AppResource.Start;
            // Lowercasing first matters because ToTitleCase leaves all-uppercase words unchanged.
            // For example "FINISH" becomes "Finish", not "FINISH".
            FinishButtonTitle = myTI.ToTitleCase(myTI.ToLower(AppResource.Finish));
            #endregion
            //Si estamos creando un entreno
            if (train is null)
            {
                // Create mode starts a new Training with an empty contract list and shows both as
                // the current state.
                train = new Training();
                this.Contract = train.Contracts = new List<Contract>();
                Contracts = new ObservableCollection<Contract>(this.Contract);
                this.Train = train;
            }
            //Si estamos añadiendo un contrato o editando el entreno por defecto
            else if (train.Contracts is null || train.Contracts.Count == 0)
            {
                // An existing training with no contracts gets a new empty list. A default training
                // hides the Finish button.
                this.Contract = train.Contracts = new List<Contract>();
                Contracts = new ObservableCollection<Contract>(this.Contract);
                if (train.IsDefaultTraining)
                {
                    OnFinishVisibility = false;
                }
            }
            //Si estamos editando un contrato o un ejercicio
            else
            {
                NewTrainingTitle = AppResource.EditTraining;
                StartButtonTitle = AppResource.Edit;
                // Edit mode reuses the existing contract list. It reads this.Train, which the
                // constructor already set to the same object as train.
                this.Contract = this.Train.Contracts;
                Contracts = new ObservableCollection<Contract>(this.Contract);
                //Si estamos editando el ejercicio Dead Hang To
                if (IdContract != null)
                {
                    //Si es el contrato del dead hang to, y está creado
                    if (Train.Contracts.Where(c => c.IdContract == IdContract).First().Exercises.Count == 2)
                    {
                        // Reached when the contract matching IdContract already holds exactly two
                        // exercises. The form then switches to the dead hang to layout: only that
                        // section and the hold picker are shown. First() throws if no contract has
                        // that id.
                        DeadHangToVisibility = true;
                        PickerHoldTypeVisibility = true;
                        PullUpsVisibility = false;
                        DeadHangVisibility = false;
                        ExerciseType = "3";
                    }
                }
                //Si estamos editando un ejercicio
                if (IdExercise != null)
                {
                    // Finds the exercise by IdExercise across all contracts. First() throws when
                    // none matches. Its stored values are then copied into the form fields.
                    var exercise = Train
                    .Contracts
                    .SelectMany(c => c.Exercises.Where(e => e.Id == IdExercise.Value)).First();
                    //Me pasa el tipo de ejercicio
                    ExerciseType = exercise.ExerciseTypeId.ToString();
                    //Me pasa la duración
                    Duration = exercise.ExerciseType.Duration;
                    //Me pasa las repeticiones
                    Repetitions = exercise.ExerciseType.Repetitions;
                    //Me pasa el tipo de presa
                    HoldType = exercise.ExerciseType.HoldTypeId;
                    //Me pasa los grados
                    switch (exercise.ExerciseType.Degrees)
                    {
                        // The stored ExerciseType.Degrees is a DegreesNumber value, and the form's
                        // Degrees holds the matching DegreesEnum value. OnNewExercise maps it back
                        // the other way. An unmatched value leaves Degrees at its default of 0.
                        case (int)Enums.DegreesNumber._180:
                            Degrees = (int)Enums.DegreesEnum._180;
                            break;
                        case (int)Enums.DegreesNumber._140:
                            Degrees = (int)Enums.DegreesEnum._140;
                            break;
                        case (int)Enums.DegreesNumber._90:
                            Degrees = (int)Enums.DegreesEnum._90;
                            break;
                        case (int)Enums.DegreesNumber.Max:
                            Degrees = (int)Enums.DegreesEnum.Max;
                            break;

                        default:
                            break;
                    }
                }
                // A default training never shows the Finish button, even in edit mode.
                if (train.IsDefaultTraining)
                {
                    OnFinishVisibility = false;
                }
                //Cambiamos el texto del botón Terminar a Grabar en caso de ser un pull up hold
                if (Train.Contracts.Last().Exercises.First().ExerciseTypeId == (int)Enums.TypesExercises.PullUpHold)
                {
                    // A trailing pull up hold means OnFinish will save immediately, so the button
                    // reads Save instead of Finish.
                    this.FinishButtonTitle = myTI.ToTitleCase(AppResource.Save);
                }

            }
            //Para el pull up hold pongo el visible False
            if (IsPullUpHold)
            {
                // This runs after the mode branches, so the pull up hold flag overrides any
                // visibilities set above. OnNewExercise parses the ExerciseType string into the
                // exercise type id.
                PullUpsVisibility = false;
                DeadHangVisibility = false;
                DeadHangToVisibility = false;
                PullUpHoldVisibility = true;
                PickerHoldTypeVisibility = true;
                ExerciseType = "2";
            }
            if (IsDeadHangTo)
            {
                // Checked last, so if both flags were set, the dead hang to layout would win.
                PullUpsVisibility = false;
                DeadHangVisibility = false;
                DeadHangToVisibility = true;
                PullUpHoldVisibility = false;
                PickerHoldTypeVisibility = true;
                ExerciseType = "3";
            }
        }

        #endregion Inicializar propiedades
        /// <summary>
        /// Replaces Contracts with a new collection built from its own current items. Items added
        /// to Train.Contracts since Contracts was built are not picked up.
        /// </summary>
        public void Refresh()
        {
            Contracts = new ObservableCollection<Contract>(Contracts.ToList());
        }

        #region Métodos
        /// <summary>
        /// Rellenar los datos del picker de tipo de ejercicio y el picker del tipo de presa
        /// </summary>
        void FillLists()
        {
            // Picker texts come from localized resources and are rebuilt for each view model. The
            // three crimp entries share one resource string, each with a different size suffix.
            ExerciseTypeList = new ObservableCollection<string>(new List<string>
            {AppResource.DeadHang,AppResource.PullUps,AppResource.PullUpHold,AppResource.DeadHangTo});
            HoldTypeList = new ObservableCollection<string>(new List<string> {
            AppResource.Bar,
            AppResource.Crimp + " 1'5",
            AppResource.Crimp + " 2'5",
            AppResource.Crimp + " 3'5",
            AppResource.Pinch,
            AppResource.Sloper1,
            AppResource.Sloper2,
            AppResource.TwoFingerPocket });
        }
        /// <summary>
        /// Crea un nuevo entrenamiento
        /// </summary>
        /// <param name="obj"></param>
        void OnNewTrain(object obj)
        {
            try
            {
                // A name is required before going further. Without one, an error is shown and the
                // page stays put.
                if (string.IsNullOrEmpty(Train.Name))
                {
                    MessageCenter.DisplayMessage(AppResource.Error, AppResource.NameMissing);
                    return;
                }
                // A training that already has minutes opens the minute list. An empty one goes
                // straight to exercise type selection. Both pages share Train, and the push is not
                // awaited.
                if (Train.Contracts.Count > 0)
                {
                    NavigationPage page = new NavigationPage(new ContractsPage(new CreateTrainViewModel(Train)))
                    { BarBackgroundColor = Color.FromHex("#048EAC"), BarTextColor = Color.White };
                    Application.Current.MainPage.Navigation.PushModalAsync(page);
                }
                else
                {
                    NavigationPage page = new NavigationPage(new SelectExerciseTypePage(new CreateTrainViewModel(Train)))
                    { BarBackgroundColor = Color.FromHex("#048EAC"), BarTextColor = Color.White };
                    Application.Current.MainPage.Navigation.PushModalAsync(page);
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
        /// <summary>
        /// Crea un nuevo ejercicio
        /// </summary>
        /// <param name="obj"></param>
        void OnNewExercise(object obj)
        {
            try
            {
                // Parsing comes first. If ExerciseType is null or not numeric, int.Parse throws,
                // the catch below swallows the error, and Train and navigation are left unchanged.
                var exerciseTypeId = int.Parse(ExerciseType);
                ExerciseType exerciseType = new ExerciseType();
                //Rellenar objeto
                exerciseType.Duration = Duration;
                exerciseType.Repetitions = Repetitions;
                exerciseType.HoldTypeId = HoldType;
                // Reverse of the mapping in Inizialice: the form's DegreesEnum value becomes the
                // stored DegreesNumber value. No match leaves exerciseType.Degrees unassigned.
                switch (Degrees)
                {
                    case (int)Enums.DegreesEnum._180:
                        exerciseType.Degrees = (int)Enums.DegreesNumber._180;
                        break;
                    case (int)Enums.DegreesEnum._140:
                        exerciseType.Degrees = (int)Enums.DegreesNumber._140;
                        break;
                    case (int)Enums.DegreesEnum._90:
                        exerciseType.Degrees = (int)Enums.DegreesNumber._90;
                        break;
                    case (int)Enums.DegreesEnum.Max:
                        exerciseType.Degrees = (int)Enums.DegreesNumber.Max;
                        break;
                }
                //Si estamos creando un entrenamiento nuevo
                if (Train.Contracts == null || Train.Contracts.Count == 0)
                {
                    // The first exercise of a training creates minute 1 holding just that
                    // exercise.
                    Train.Contracts = new List<Contract>();
                    Train.Contracts.Add(new Contract { IdContract = Guid.NewGuid(), MinuteNumber = 1 });
                    Train.Contracts.First().Exercises = new List<Exercise>();
                    Train.Contracts.First().Exercises.Add(new Exercise { Id = Guid.NewGuid(), ExerciseType = exerciseType, ExerciseTypeId = exerciseTypeId });
                }
                //Si estamos editando un ejercicio
                else if (IdExercise != null)
                {
                    // Editing replaces only the ExerciseType details. The exercise keeps its Id
                    // and its ExerciseTypeId; the parsed exerciseTypeId is not used in this
                    // branch.
                    Train.Contracts.SelectMany(c => c.Exercises.Where(e => e.Id == IdExercise.Value)).First().ExerciseType = exerciseType;
                }
                //Si estamos añadiendo un contrato
                else if (IdContract != null)
                {
                    // With a contract id and no exercise id, the exercise is appended to that
                    // existing contract. This is how a minute gets a second exercise.
                    Train.Contracts.Where(c => c.IdContract == IdContract).Select(c => c.Exercises).First().Add(new Exercise { Id = Guid.NewGuid(), ExerciseType = exerciseType, ExerciseTypeId = exerciseTypeId });
                }
                //Si el último minuto es un pull up hold
                else if (Train.Contracts.Last().Exercises.First().ExerciseTypeId == (int)Enums.TypesExercises.PullUpHold)
                {
                    // Keeps the pull up hold as the last minute. Example: minutes 1, 2, 3 with 3 a
                    // pull up hold gives minuteNumber 3 and index 2. The hold becomes minute 4,
                    // and the new contract is inserted at index 2 as minute 3.
                    int minuteNumber = Train.Contracts.Last().MinuteNumber;
                    var index = Train.Contracts.Count - 1;
                    Train.Contracts.Last().MinuteNumber++;
                    Train.Contracts.Insert(index, new Contract { IdContract = Guid.NewGuid(), MinuteNumber = minuteNumber });
                    Train.Contracts[index].Exercises = new List<Exercise>();
                    Train.Contracts[index].Exercises.Add(new Exercise { Id = Guid.NewGuid(), ExerciseType = exerciseType, ExerciseTypeId = exerciseTypeId });
                }
                //Si estamos añadiendo uno nuevo
                else
                {
                    //Sumo el contador para no repetir minuto
                    int minuteNumber = Train.Contracts.Last().MinuteNumber + 1;
                    // A plain new minute is appended after the last one with the next number. For
                    // example, a last minute of 2 gives a new minute 3.
                    Train.Contracts.Add(new Contract { IdContract = Guid.NewGuid(), MinuteNumber = minuteNumber });
                    Train.Contracts.Last().Exercises = new List<Exercise>();
                    Train.Contracts.Last().Exercises.Add(new Exercise { Id = Guid.NewGuid(), ExerciseType = exerciseType, ExerciseTypeId = exerciseTypeId });
                }
                // An exercise edit is opened on top of the minute list without closing it, so
                // closing this page returns there. Other cases close this page and open a fresh
                // minute list built over the updated Train. Neither navigation call is awaited.
                if (IdExercise != null)
                {
                    //Vuelvo a la página anterior
                    Application.Current.MainPage.Navigation.PopModalAsync();
                }
                else
                {
                    NavigationPage page = new NavigationPage(new ContractsPage(new CreateTrainViewModel(Train)))
                    { BarBackgroundColor = Color.FromHex("#048EAC"), BarTextColor = Color.White };
                    Application.Current.MainPage.Navigation.PopModalAsync();
                    Application.Current.MainPage.Navigation.PushModalAsync(page);
                }

            }
            catch (Exception ex)
            {
                // Any failure is swallowed here: the message is kept in a local and nothing is
                // shown to the user.
                string message = ex.Message;
            }
        }
        /// <summary>
        /// Editar un contrato
        /// </summary>
        /// <param name="obj"></param>
        void OnEdit(object obj)
        {
            // The argument must be a Contract, or the cast throws. Passing its id makes
            // OnNewExercise append to that contract, and lets Inizialice detect the dead hang to
            // pair.
            NavigationPage page = new NavigationPage(new SelectExerciseTypePage(new CreateTrainViewModel(Train, ((Contract)obj).IdContract)))
            { BarBackgroundColor = Color.FromHex("#048EAC"), BarTextColor = Color.White };
            Application.Current.MainPage.Navigation.PopModalAsync();
            Application.Current.MainPage.Navigation.PushModalAsync(page);
        }
        /// <summary>
        /// Editar un ejercicio
        /// </summary>
        /// <param name="obj"></param>
        void OnEditExercise(object obj)
        {
            // The flags come from the exercise's own type, so the form opens in that exercise's
            // layout. The minute list is not closed, matching the close-only return in
            // OnNewExercise for edits.
            bool? isPullUpHold = null;
            bool? isDeadHangTo = null;
            if (((Exercise)obj).ExerciseTypeId == (int)Enums.TypesExercises.PullUpHold)
                isPullUpHold = true;
            if (((Exercise)obj).ExerciseTypeId == (int)Enums.TypesExercises.DeadHangTo)
                isDeadHangTo = true;
            NavigationPage page = new NavigationPage(new SelectExerciseTypePage(new CreateTrainViewModel(Train, idExercise: ((Exercise)obj).Id, isPullUpHold: isPullUpHold, isDeadHangTo: isDeadHangTo)))
            { BarBackgroundColor = Color.FromHex("#048EAC"), BarTextColor = Color.White };
            Application.Current.MainPage.Navigation.PushModalAsync(page);
        }
        /// <summary>
        /// Eliminar un ejercicio
        /// </summary>
        /// <param name="obj"></param>
        async void OnDeleteExercise(object obj)
        {
            // Asks for confirmation first. The exercise's contract is found by matching exercise
            // Id, and First() throws if no contract holds it.
            Exercise exercise = obj as Exercise;
            if (await MessageCenter.DisplayAlert(AppResource.Confirm, AppResource.MessageDeleteTraining))
            {
                var contract = Train.Contracts.Where(c => c.Exercises.Any(e => e.Id == exercise.Id)).First();
                contract.Exercises.Remove(exercise);
                // A contract left with no exercises is removed, and the minutes are renumbered
                // from 1 in list order. For example, deleting minute 2 of 1, 2, 3 leaves 1, 2.
                if (contract.Exercises.Count == 0)
                {
                    Train.Contracts.Remove(contract);
                    int minuteNumber = 1;
                    foreach (var item in Train.Contracts)
                    {
                        item.MinuteNumber = minuteNumber;
                        minuteNumber++;
                    }
                }
                await MessageCenter.DisplayMessage(AppResource.Message, AppResource.DeletedSuccessfully);
                // Rebuilt from Train.Contracts so the bound list reflects the removal.
                Contracts = new ObservableCollection<Contract>(Train.Contracts);
            }
        }
        /// <summary>
        /// Crear un nuevo minuto
        /// </summary>
        /// <param name="obj"></param>
        void OnNewMinute(object obj)
        {
            // With no ids or flags, OnNewExercise either inserts the new minute before a trailing
            // pull up hold or appends it at the end.
            NavigationPage page = new NavigationPage(new SelectExerciseTypePage(new CreateTrainViewModel(Train)))
            { BarBackgroundColor = Color.FromHex("#048EAC"), BarTextColor = Color.White };
            Application.Current.MainPage.Navigation.PopModalAsync();
            Application.Current.MainPage.Navigation.PushModalAsync(page);
        }
        /// <summary>
        /// Volver a la página anterior
        /// </summary>
        /// <param name="obj"></param>
        void OnCancel(object obj)
        {
            //Vuelvo a la página anterior
            Application.Current.MainPage.Navigation.PopModalAsync();
        }
        /// <summary>
        /// Guardar el entrenamiento
        /// </summary>
        /// <param name="obj"></param>
        void OnFinish(object obj)
        {
            //Si es un pull up hold
            if (Train.Contracts.LastOrDefault()?.Exercises.First().ExerciseTypeId == (int)Enums.TypesExercises.PullUpHold)
            {
                // Reached only when the last contract's first exercise is a pull up hold. With no
                // contracts, the null-conditional comparison is false and the else branch runs.
                SaveTraining();
            }
            //Si no, se pide el pull up hold
            else
            {
                // Opens the form in pull up hold mode. Its new exercise is appended as the last
                // minute, so the next Finish saves.
                NavigationPage page = new NavigationPage(new SelectExerciseTypePage(new CreateTrainViewModel(Train, isPullUpHold: true)))
                { BarBackgroundColor = Color.FromHex("#048EAC"), BarTextColor = Color.White };
                //Vuelvo a la página anterior
                Application.Current.MainPage.Navigation.PopModalAsync();
                Application.Current.MainPage.Navigation.PushModalAsync(page);
            }
        }
        /// <summary>
        /// Guarda el entrenamiento en la base de datos
        /// </summary>
        void SaveTraining()
        {
            // A new repository is created for each save.
            IRepository repository = new SQLiteRepository();

            repository.SaveTrain(Train);
            // Closes every modal page and then returns to the root page without animation.
            while (Application.Current.MainPage.Navigation.ModalStack.Count > 0)
            {
                Application.Current.MainPage.Navigation.PopModalAsync();
            }
            Application.Current.MainPage.Navigation.PopToRootAsync(false);
        }
        /// <summary>
        /// Actualiza el entrenamiento
        /// </summary>
        void UpdateTraining()
        {
            IRepository repository = new SQLiteRepository();
            repository.UpdateTrain(Train);
            Application.Current.MainPage.Navigation.PopModalAsync();
            Application.Current.MainPage.Navigation.PopToRootAsync();
        }
        /// <summary>
        /// Pagina de ayuda con el tipo de ejercicio
        /// </summary>
        /// <param name="obj"></param>
        void OnExerciseTypeHelp(object obj)
        {
            // The help page matches the current mode. The dead hang to flag is checked before the
            // pull up hold flag, and the general exercise type help is used otherwise.
            ContentPage page = new Views.Help.ExerciseTypeHelpPage();
            if (IsDeadHangTo)
                page = new Views.Help.DeadHangToHelpPage();
            else if (IsPullUpHold)
                page = new Views.Help.PullUpHoldHelpPage();
            Application.Current.MainPage.Navigation.PushModalAsync(page);
        }

        #endregion Métodos
    }
}
