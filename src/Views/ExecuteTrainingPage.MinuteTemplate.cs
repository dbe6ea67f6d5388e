/*
 * Builds the exercise-list view for the minute display of the training execution page in code, and
 * returns it for the page to host. A fixed-height outer grid stacks a header and a list, then
 * layers a round finish button over them in the same cell. The header overlaps a colored caption
 * bar, a two-frame ring, the bound minute number, a slash-prefixed value copied from a named page
 * element, and a close button. The list rows come from CreateExerciseCell. Data paths resolve
 * against whatever binding context the grid inherits, while both commands bind through the page's
 * own BindingContext.
 */
using LanmeVex.Services;
using LanmeVex.ViewModels;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views
{
    public partial class ExecuteTrainingPage : ContentPage
    {
        /// <summary>
        /// The grid is returned typed as object. No BindingContext is set on it, so
        /// "ContractOpacity", "MinuteNumber", "Exercises" and "FinishVisibility" resolve only after
        /// it is placed under a parent that supplies one.
        /// </summary>
        private object LoadExerciseListTemplate()
        {
            var gridListView = new Grid
            {
                StyleId = "GridListView",
                HeightRequest = 300
            };
            // Opacity is set on the root, so fading it also fades the list and the finish button
            // layered inside it.
            gridListView.SetBinding(VisualElement.OpacityProperty, "ContractOpacity");

            var content = new StackLayout();

            // No rows or columns are defined, so every child shares one cell and overlaps.
            // Children are placed by fixed left margins (180, 191, 248, 251), so resizing one
            // element can shift it out of line with the others.
            var headerGrid = new Grid
            {
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = 155
            };

            // The bar is end-aligned in the 155-high header with a 35 bottom margin. It therefore
            // covers roughly 60 to 120 from the top, which leaves room above it for the ring.
            var minuteBar = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End,
                HeightRequest = 60,
                Margin = new Thickness(0, 0, 0, 35),
                BackgroundColor = (Color)GetResource("ExecutePrimaryColor")
            };
            minuteBar.Children.Add(new Label
            {
                Text = (string)new TranslateExtension { Text = "Minute" }.ProvideValue(null),
                Style = (Style)GetResource("FontFette"),
                FontSize = 35,
                TextColor = Color.FromRgb(171, 171, 171),
                Margin = new Thickness(10, 5, 0, 0)
            });
            headerGrid.Children.Add(minuteBar);

            // The outer frame in the secondary color around the inner frame in the primary color
            // draws a ring. With IsEnabled false, neither frame takes input.
            var outerCircle = new Frame
            {
                HeightRequest = 55,
                WidthRequest = 55,
                IsEnabled = false,
                CornerRadius = 35,
                Padding = new Thickness(8),
                HasShadow = false,
                BackgroundColor = (Color)GetResource("ExecuteSecondaryColor"),
                Margin = new Thickness(180, 15, 0, 0),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.End
            };
            outerCircle.Content = new Frame
            {
                HeightRequest = 50,
                WidthRequest = 50,
                IsEnabled = false,
                CornerRadius = 28,
                BackgroundColor = (Color)GetResource("ExecutePrimaryColor"),
                HasShadow = false,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            headerGrid.Children.Add(outerCircle);

            // This small primary-colored bar sits at offset (251, 32), next to the ring.
            headerGrid.Children.Add(new Frame
            {
                BackgroundColor = (Color)GetResource("ExecutePrimaryColor"),
                HeightRequest = 10,
                WidthRequest = 25,
                HasShadow = false,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(251, 32, 0, 0),
                CornerRadius = 15
            });

            var minuteContainer = new StackLayout
            {
                HeightRequest = 45,
                WidthRequest = 50,
                Margin = new Thickness(191, 18, 0, 0),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            var minuteLabel = new Label
            {
                Style = (Style)GetResource("FontFette"),
                FontSize = 30,
                TextColor = Color.FromRgb(171, 171, 171),
                IsTabStop = false,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(0, 4, 0, 0)
            };
            // The minute number is bound from the inherited context and is centered inside the
            // 50-wide container at offset 191, which overlaps the ring.
            minuteLabel.SetBinding(Label.TextProperty, "MinuteNumber");
            minuteContainer.Children.Add(minuteLabel);
            headerGrid.Children.Add(minuteContainer);

            var contractsContainer = new StackLayout
            {
                HeightRequest = 50,
                WidthRequest = 65,
                Margin = new Thickness(248, 40, 0, 0),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            var contractsLabel = new Label
            {
                BindingContext = FindByName("NumberOfContracts"),
                Style = (Style)GetResource("FontFette"),
                FontSize = 25,
                TextColor = Color.FromRgb(171, 171, 171),
                IsTabStop = false,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(0, 2, 0, 0)
            };
            // The format puts a slash before the value and applies "F1". For example, a numeric
            // source of 4 would display as "/4.0".
            contractsLabel.SetBinding(Label.TextProperty, new Binding("Text", stringFormat: "/{0:F1}"));
            contractsContainer.Children.Add(contractsLabel);
            headerGrid.Children.Add(contractsContainer);

            var closeButton = new ImageButton
            {
                Source = "CloseNoB.png",
                BackgroundColor = Color.Transparent,
                BorderColor = Color.FromRgb(4, 142, 172),
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                WidthRequest = 30,
                HeightRequest = 30,
                Margin = new Thickness(0, 5, 5, 0)
            };
            // The source is the page, so the command comes from the page's BindingContext even if
            // the grid's inherited context differs.
            closeButton.SetBinding(ImageButton.CommandProperty, new Binding("BindingContext.OnCloseCommand", source: this));
            headerGrid.Children.Add(closeButton);

            content.Children.Add(headerGrid);

            // RetainElement keeps each cell for the life of its item, so CreateExerciseCell
            // runs once per item and rows do not rebind on scroll.
            var listExercises = new ListView(ListViewCachingStrategy.RetainElement)
            {
                StyleId = "ListExercises",
                BackgroundColor = Color.Transparent,
                Margin = new Thickness(0, -5, 0, 0),
                SelectionMode = ListViewSelectionMode.None,
                HasUnevenRows = true
            };
            listExercises.SetBinding(ListView.ItemsSourceProperty, "Exercises");
            // Each cell is produced by calling CreateExerciseCell, with no XAML template involved.
            listExercises.ItemTemplate = new DataTemplate(CreateExerciseCell);
            content.Children.Add(listExercises);

            // The header and the list are stacked vertically inside the 300-high root grid.
            gridListView.Children.Add(content);

            // This container is added to the same grid cell after the content, so it is drawn on
            // top of it, anchored bottom-center.
            var finishContainer = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.End,
                WidthRequest = 120,
                HeightRequest = 120
            };
            // FinishVisibility shows or hides the whole finish control. Hiding the container also
            // hides the button inside it.
            finishContainer.SetBinding(VisualElement.IsVisibleProperty, "FinishVisibility");

            // The large corner radius on the 120 by 120 button makes it round. Its text is
            // translated once here, like the caption above.
            var finishButton = new Button
            {
                Text = (string)new TranslateExtension { Text = "Finish" }.ProvideValue(null),
                WidthRequest = 120,
                HeightRequest = 120,
                BackgroundColor = Color.White,
                CornerRadius = 80,
                BorderWidth = 6,
                FontSize = 18,
                FontAttributes = FontAttributes.Bold,
                BorderColor = (Color)GetResource("ExecutePrimaryColor"),
                TextColor = (Color)GetResource("ExecutePrimaryColor")
            };
            // Like the close button, this command is taken from the page's BindingContext rather
            // than from the inherited context.
            finishButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.FinishCommand", source: this));
            finishContainer.Children.Add(finishButton);

            gridListView.Children.Add(finishContainer);

            return gridListView;
        }
    }
}
