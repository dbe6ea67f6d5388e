/*
 * Code-behind for a Xamarin.Forms page that binds to an ExerciseViewModel, either passed in or
 * newly created. It swaps two illustration images whenever the hold-type or exercise-type picker
 * selection changes, mapping the picker's selected index to an image file name.
 */
using System;
using LanmeVex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExercisePage : ContentPage
    {
        ExerciseViewModel viewModel;

        public ExercisePage(ExerciseViewModel viewModel)
        {
            InitializeComponent();

            // Stores the view model in the field and makes it the binding source in one
            // assignment, so both refer to the same instance.
            BindingContext = this.viewModel = viewModel;
        }

        public ExercisePage()
        {
            InitializeComponent();

            // With no view model supplied, the page creates its own.
            BindingContext = viewModel = new ExerciseViewModel();
        }

        private void HoldType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = sender as Picker;
            // The index must follow the picker's item order; an index outside 0–5, such as -1,
            // matches no case and leaves the image unchanged.
            switch (picker.SelectedIndex)
            {
                case 0: // Bar
                    this.imgHoldType.Source = "Bar.jpg";
                    break;
                case 1: // Sloper
                    this.imgHoldType.Source = "Sloper1.jpg";
                    break;
                // The second Sloper entry shows a different image from index 1.
                case 2: // Sloper
                    this.imgHoldType.Source = "Sloper2.jpg";
                    break;
                case 3: // Crimp
                    this.imgHoldType.Source = "Crimp.jpg";
                    break;
                case 4: // Pinch
                    this.imgHoldType.Source = "Pinch.jpg";
                    break;
                case 5: // Pocket
                    this.imgHoldType.Source = "TwoFingerPocket.jpg";
                    break;
            }
        }

        private void ExerciseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var picker = sender as Picker;
            switch (picker.SelectedIndex)
            {
                case 0: // Pull Up
                    imgExerciseType.Source = "PullUp.jpg";
                    break;
                case 1: // Dead Hang
                    imgExerciseType.Source = "DeadHang.jpg";
                    break;
                case 2: // Pull Up Hold
                    imgExerciseType.Source = "PullUpHold.jpg";
                    break;
                // Dead Hang Hold reuses the Dead Hang image.
                case 3: // Dead Hang Hold
                    imgExerciseType.Source = "DeadHang.jpg";
                    break;
            }
        }
    }
}
