/*
 * Builds, in code, the list cell that shows one exercise on the training execution page.
 * GetResource resolves styles and colours, looking at the page's own resources before the
 * application's. CreateExerciseCell stacks a description label above a grid that layers the
 * exercise image, a row of values, a play button and a completed checkbox. Most views bind to
 * paths on the item the cell displays. The play button instead binds its command through the
 * page's own BindingContext.
 */
using Xamarin.Forms;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using LanmeVex.Controls;
using LanmeVex.Services;

namespace LanmeVex.Views
{
    public partial class ExecuteTrainingPage : ContentPage
    {
        /// <summary>
        /// Checks the page dictionary first so page-level keys override application-level ones. The
        /// application dictionary's indexer is used without a check, so a key found in neither
        /// place raises an exception.
        /// </summary>
        private object GetResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Returns a ViewCell typed as object. Relative binding paths below resolve against the
        /// cell's BindingContext, the item being shown.
        /// </summary>
        private object CreateExerciseCell()
        {
            // The cast fails at runtime if the resource under this key is not a Color.
            var primaryColor = (Color)GetResource("ExecutePrimaryColor");

            // The negative bottom margin of -10 pulls the grid that follows up under the
            // description text.
            var descriptionLabel = new Label
            {
                Style = (Style)GetResource("FontImpact"),
                TextColor = Color.FromHex("#ABABAB"),
                FontSize = 25,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(50, 5, 0, -10)
            };
            descriptionLabel.SetBinding(Label.TextProperty, "DescriptionMessage");

            var exerciseImage = new CachedImage
            {
                WidthRequest = 350,
                HorizontalOptions = LayoutOptions.Start,
                DownsampleToViewSize = true
            };
            // The image's width of 350 matches contentLayout's WidthRequest, so it spans the whole
            // card.
            exerciseImage.SetBinding(CachedImage.SourceProperty, "ExerciseTypeImage");

            var holdImage = new CachedImage
            {
                StyleId = "ImageHold",
                DownsampleToViewSize = true,
                HeightRequest = 60,
                WidthRequest = 60,
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(155, 48, 0, 0)
            };
            // A nested path, so the image updates only through change notifications on the
            // ExerciseType object itself. CircleTransformation crops the loaded bitmap to a
            // circle.
            holdImage.SetBinding(CachedImage.SourceProperty, "ExerciseType.HoldTypeImage");
            holdImage.Transformations.Add(new CircleTransformation());

            var repetitionsLabel = new Label
            {
                Style = (Style)GetResource("FontSansThirteenBlack"),
                HeightRequest = 60,
                WidthRequest = 99,
                Margin = new Thickness(0, 8, 0, 0),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                FontSize = 80
            };
            repetitionsLabel.SetBinding(Label.TextProperty, "TimeOrDuration");
            // Each value label has its own visibility flag, so the item decides which of the four
            // slots in the row are shown.
            repetitionsLabel.SetBinding(VisualElement.IsVisibleProperty, "RepetitionsVisibility");

            var durationLabel = new Label
            {
                Style = (Style)GetResource("FontImpact"),
                HeightRequest = 60,
                WidthRequest = 90,
                Margin = new Thickness(40, 12, 0, 0),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Start,
                FontSize = 45
            };
            durationLabel.SetBinding(Label.TextProperty, "DeadHangTime");
            durationLabel.SetBinding(VisualElement.IsVisibleProperty, "DurationVisibility");

            var totalTimeLabel = new Label
            {
                Style = (Style)GetResource("FontImpact"),
                HeightRequest = 60,
                WidthRequest = 90,
                Margin = new Thickness(10, 35, 0, 0),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Start,
                FontSize = 45
            };
            // The same value is formatted twice, minutes then seconds. For example, if TotalTime
            // is a TimeSpan of 65 seconds, this renders 01:05.
            totalTimeLabel.SetBinding(Label.TextProperty, "TotalTime", stringFormat: "{0:mm}:{0:ss}");
            totalTimeLabel.SetBinding(VisualElement.IsVisibleProperty, "TotalTimeVisibility");

            var deadHangToLabel = new Label
            {
                Text = "45",
                Style = (Style)GetResource("FontImpact"),
                HeightRequest = 60,
                WidthRequest = 90,
                Margin = new Thickness(5, 15, 0, 0),
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Start,
                FontSize = 80
            };
            // Only visibility is bound here; the text stays the fixed "45" for every item.
            deadHangToLabel.SetBinding(VisualElement.IsVisibleProperty, "DeadHangToVisibility");

            // A horizontal stack, so hidden labels collapse and the visible ones shift left in the
            // order they are added below.
            var valuesLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };
            valuesLayout.Children.Add(holdImage);
            valuesLayout.Children.Add(repetitionsLabel);
            valuesLayout.Children.Add(durationLabel);
            valuesLayout.Children.Add(totalTimeLabel);
            valuesLayout.Children.Add(deadHangToLabel);

            var playButton = new ImageButton
            {
                Source = ImageSource.FromFile("PlayBorder.png"),
                BackgroundColor = Color.Transparent,
                Margin = new Thickness(0, 10, 15, 0),
                WidthRequest = 120,
                HeightRequest = 120,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.End
            };
            // source: this makes the path resolve from the page rather than the item. The command
            // therefore comes from the page's view model, while CommandParameter "." passes the
            // item itself.
            playButton.SetBinding(ImageButton.CommandProperty, new Binding("BindingContext.StartSubCronoCommand", source: this));
            playButton.SetBinding(ImageButton.CommandParameterProperty, ".");

            var playFrame = new Frame
            {
                HeightRequest = 60,
                WidthRequest = 60,
                Padding = new Thickness(0),
                BackgroundColor = Color.Transparent,
                HasShadow = false,
                Content = playButton
            };

            var playLayout = new StackLayout
            {
                Margin = new Thickness(240, 0, 0, 30),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.End,
                HeightRequest = 60,
                WidthRequest = 60,
                Padding = new Thickness(0),
                BackgroundColor = Color.Transparent
            };
            // Shares DurationVisibility with durationLabel, so the play button appears exactly
            // when the duration value does.
            playLayout.SetBinding(VisualElement.IsVisibleProperty, "DurationVisibility");
            playLayout.Children.Add(playFrame);

            var completedLabel = new Label
            {
                Text = (string)new TranslateExtension { Text = "Completed" }.ProvideValue(null),
                Style = (Style)GetResource("FontImpact"),
                TextColor = Color.White,
                FontSize = 16,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(2, 0, 0, 10)
            };

            // Checked follows the item's Completed value. Scale 5 enlarges the control inside the
            // 50-point circle rather than changing its layout size.
            var completedCheckBox = new CheckBoxImage
            {
                Scale = 5,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            completedCheckBox.SetBinding(CheckBoxImage.CheckedProperty, "Completed");
            completedCheckBox.SetValue(CheckBoxImage.CheckedImageProperty, ImageSource.FromFile("Checked.png"));
            completedCheckBox.SetValue(CheckBoxImage.UnCheckedImageProperty, ImageSource.FromFile("Unchecked.png"));

            // A CornerRadius of half the 50-point size turns the white frame into a circle.
            var innerFrame = new Frame
            {
                HeightRequest = 50,
                WidthRequest = 50,
                CornerRadius = 25,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                HasShadow = false,
                BackgroundColor = Color.White,
                BorderColor = primaryColor,
                Content = completedCheckBox
            };

            // The five-point padding in primaryColor leaves a coloured ring around the white inner
            // circle.
            var outerFrame = new Frame
            {
                HeightRequest = 50,
                WidthRequest = 50,
                CornerRadius = 30,
                Padding = new Thickness(5),
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                HasShadow = false,
                BackgroundColor = primaryColor,
                BorderColor = primaryColor,
                Content = innerFrame
            };

            var completedLayout = new StackLayout
            {
                HeightRequest = 60,
                WidthRequest = 150,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(215, 85, 0, 0),
                BackgroundColor = Color.Transparent,
                Orientation = StackOrientation.Horizontal
            };
            completedLayout.Children.Add(completedLabel);
            completedLayout.Children.Add(outerFrame);

            // No row or column is set, so all four children share cell 0,0 and overlap. Their
            // positions come from the margins set above, such as 240 left for the play button.
            // Children added later are drawn on top.
            var grid = new Grid();
            grid.Children.Add(exerciseImage);
            grid.Children.Add(valuesLayout);
            grid.Children.Add(playLayout);
            grid.Children.Add(completedLayout);

            var contentLayout = new StackLayout
            {
                Padding = new Thickness(0),
                Spacing = 0,
                WidthRequest = 350,
                HorizontalOptions = LayoutOptions.Center
            };
            contentLayout.Children.Add(descriptionLabel);
            contentLayout.Children.Add(grid);

            var rootLayout = new StackLayout
            {
                BackgroundColor = primaryColor,
                Padding = new Thickness(0),
                Margin = new Thickness(0, 0, 0, 10)
            };
            rootLayout.Children.Add(contentLayout);

            // The root layout's bottom margin of 10 shows as a gap between consecutive cells.
            return new ViewCell
            {
                View = rootLayout
            };
        }
    }
}
