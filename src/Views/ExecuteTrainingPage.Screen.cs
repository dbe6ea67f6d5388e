/*
 * Builds the workout screen in code, binding an exercise carousel, timer, play button, ad strip
 * and confetti and swipe-help overlays to view-model properties.
 */
using LanmeVex.Controls;
using LanmeVex.Models;
using LanmeVex.Services;
using LanmeVex.ViewModels;
using FFImageLoading.Svg.Forms;
using MarcTron.Plugin.Controls;
using System.ComponentModel;
using Xamanimation;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views
{
    public partial class ExecuteTrainingPage : ContentPage
    {
        Grid ExecuteTrainingIni;
        Label IndexSelectedLabel;
        Label NumberOfContracts;
        CarouselView carouselView;
        SvgCachedImage Confetti;
        Grid SwipeHelp;

        /// <summary>
        /// Confetti and SwipeHelp get no row, so they sit in row 0 and cover the carousel and
        /// timer.
        /// </summary>
        private void InitializeComponent()
        {
            Resources = new ResourceDictionary
            {
                { "itemTemplate", new DataTemplate(CreateExerciseCell) }
            };

            ExecuteTrainingIni = new Grid
            {
                BackgroundColor = (Color)GetResource("ExecuteSecondaryColor"),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Center,
                RowSpacing = 0
            };
            ExecuteTrainingIni.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            ExecuteTrainingIni.RowDefinitions.Add(new RowDefinition { Height = 50 });

            var trainingLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Center
            };

            IndexSelectedLabel = new Label();
            IndexSelectedLabel.SetBinding(Label.TextProperty, "IndexSelected");
            IndexSelectedLabel.PropertyChanged += IndexSelectedLabel_PropertyChanged;
            IndexSelectedLabel.IsVisible = false;
            trainingLayout.Children.Add(IndexSelectedLabel);

            NumberOfContracts = new Label();
            NumberOfContracts.SetBinding(Label.TextProperty, "NumberOfContracts");
            NumberOfContracts.IsVisible = false;
            // The minute template finds this label by its name, as the XAML's x:Name gave it.
            NameScope.SetNameScope(this, new NameScope());
            NameScope.GetNameScope(this).RegisterName(nameof(NumberOfContracts), NumberOfContracts);
            trainingLayout.Children.Add(NumberOfContracts);

            carouselView = new CarouselView
            {
                IsScrollAnimated = true,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never
            };
            carouselView.SetBinding(ItemsView.ItemsSourceProperty, "Trains");
            carouselView.ItemTemplate = new DataTemplate(LoadExerciseListTemplate);
            trainingLayout.Children.Add(carouselView);

            var cronoGrid = new Grid
            {
                BackgroundColor = (Color)GetResource("ExecutePrimaryColor"),
                VerticalOptions = LayoutOptions.EndAndExpand
            };

            var cronoLabel = new Label
            {
                Style = (Style)GetResource("FontAlarmClock"),
                BackgroundColor = Color.Black,
                HeightRequest = 120,
                FontSize = 60,
                TextColor = Color.FromHex("#ABABAB"),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(0, 20),
                FontAttributes = FontAttributes.Bold
            };
            cronoLabel.SetBinding(Label.TextProperty, "Crono", stringFormat: "{0:mm}:{0:ss}");
            cronoGrid.Children.Add(cronoLabel);

            var playFrame = new Frame
            {
                BackgroundColor = (Color)GetResource("ExecutePrimaryColor"),
                WidthRequest = 40,
                HeightRequest = 40,
                BorderColor = (Color)GetResource("ExecutePrimaryColor"),
                HasShadow = false,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                CornerRadius = 40,
                Margin = new Thickness(0, 0, 10, 0)
            };
            cronoGrid.Children.Add(playFrame);

            var playButton = new ImageButton
            {
                BackgroundColor = Color.Transparent,
                BorderColor = Color.FromHex("#048EAC"),
                CornerRadius = 40,
                MinimumHeightRequest = 70,
                MinimumWidthRequest = 70,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                WidthRequest = 70,
                HeightRequest = 70,
                Margin = new Thickness(0, 0, 15, 5)
            };
            playButton.SetBinding(ImageButton.CommandProperty, "StartCronoCommand");
            playButton.SetBinding(ImageButton.SourceProperty, "ImagePlayButton");
            cronoGrid.Children.Add(playButton);

            var dragLayout = new StackLayout
            {
                HeightRequest = 30,
                WidthRequest = 350,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.End
            };
            var swipeUp = new SwipeGestureRecognizer { Direction = SwipeDirection.Up };
            swipeUp.SetBinding(SwipeGestureRecognizer.CommandProperty, "PreviewCommand");
            dragLayout.GestureRecognizers.Add(swipeUp);
            dragLayout.Children.Add(new Image
            {
                Source = "DragWhite",
                HeightRequest = 35,
                Margin = new Thickness(0, 0, 0, 0),
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            });
            cronoGrid.Children.Add(dragLayout);

            trainingLayout.Children.Add(cronoGrid);
            ExecuteTrainingIni.Children.Add(trainingLayout);

            var adLayout = new StackLayout
            {
                HeightRequest = 50,
                BackgroundColor = (Color)GetResource("ExecutePrimaryColor")
            };
            Grid.SetRow(adLayout, 1);
            var adGrid = new Grid
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            var adView = new MTAdView
            {
                HeightRequest = 50,
                WidthRequest = 500
            };
            adView.SetBinding(MTAdView.AdsIdProperty, "AdsIdWaiting");
            adGrid.Children.Add(adView);
            adLayout.Children.Add(adGrid);
            ExecuteTrainingIni.Children.Add(adLayout);

            Confetti = new SvgCachedImage
            {
                Source = "Confetti.gif",
                HeightRequest = 600,
                WidthRequest = 400,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                Aspect = Aspect.Fill
            };
            Confetti.SetBinding(IsVisibleProperty, "ConfettiVisibility");
            ExecuteTrainingIni.Children.Add(Confetti);

            SwipeHelp = new Grid { BackgroundColor = Color.Transparent };
            SwipeHelp.SetBinding(IsVisibleProperty, "SwipeHelpVisibility");
            SwipeHelp.Opacity = 0;
            SwipeHelp.PropertyChanged += SwipeHelp_PropertyChanged;
            SwipeHelp.VerticalOptions = LayoutOptions.FillAndExpand;
            SwipeHelp.HorizontalOptions = LayoutOptions.FillAndExpand;
            SwipeHelp.Behaviors.Add(new BeginAnimationBehavior
            {
                Animation = new StoryBoard
                {
                    Animations =
                    {
                        new FadeInAnimation { Duration = "200" },
                        new FadeToAnimation { Opacity = 0, Delay = 3000, Duration = "800" }
                    }
                }
            });

            var leftHelp = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            leftHelp.Children.Add(new Image { Source = "LeftOrange.png", HeightRequest = 50, WidthRequest = 50 });
            var touchLeft = new Image
            {
                Source = "TouchOrange.png",
                HeightRequest = 80,
                WidthRequest = 80,
                TranslationX = -5,
                Rotation = 0
            };
            touchLeft.Behaviors.Add(new BeginAnimationBehavior
            {
                Animation = new StoryBoard
                {
                    RepeatForever = true,
                    Animations =
                    {
                        new RotateToAnimation { Rotation = -20, Duration = "100" },
                        new TranslateToAnimation { TranslateX = -30, Duration = "600" },
                        new FadeOutAnimation { Duration = "0" },
                        new RotateToAnimation { Rotation = 0, Duration = "100" },
                        new TranslateToAnimation { TranslateX = 0, Duration = "100" },
                        new FadeInAnimation { Delay = 900, Duration = "0" }
                    }
                }
            });
            leftHelp.Children.Add(touchLeft);
            SwipeHelp.Children.Add(leftHelp);

            var rightHelp = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            var touchRight = new Image
            {
                Source = "TouchOrange.png",
                HeightRequest = 80,
                WidthRequest = 80,
                TranslationX = -5,
                Rotation = 0,
                Opacity = 0
            };
            touchRight.Behaviors.Add(new BeginAnimationBehavior
            {
                Animation = new StoryBoard
                {
                    RepeatForever = true,
                    Animations =
                    {
                        new FadeInAnimation { Delay = 900, Duration = "0" },
                        new RotateToAnimation { Rotation = 20, Duration = "100" },
                        new TranslateToAnimation { TranslateX = 30, Duration = "600" },
                        new FadeOutAnimation { Duration = "0" },
                        new RotateToAnimation { Rotation = 0, Duration = "100" },
                        new TranslateToAnimation { TranslateX = 0, Duration = "100" }
                    }
                }
            });
            rightHelp.Children.Add(touchRight);
            rightHelp.Children.Add(new Image { Source = "RightOrange.png", HeightRequest = 50, WidthRequest = 50 });
            SwipeHelp.Children.Add(rightHelp);

            var upHelp = new StackLayout
            {
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Center
            };
            var upGrid = new Grid
            {
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Center
            };
            var touchUp = new Image
            {
                Source = "TouchOrange.png",
                HeightRequest = 80,
                WidthRequest = 80,
                Rotation = 90,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 120, 0)
            };
            touchUp.Behaviors.Add(new BeginAnimationBehavior
            {
                Animation = new StoryBoard
                {
                    RepeatForever = true,
                    Animations =
                    {
                        new RotateToAnimation { Rotation = 70, Duration = "100" },
                        new TranslateToAnimation { TranslateY = -30, Duration = "800" },
                        new RotateToAnimation { Rotation = 90, Duration = "100" },
                        new TranslateToAnimation { TranslateY = 0, Duration = "100" }
                    }
                }
            });
            upGrid.Children.Add(touchUp);
            upGrid.Children.Add(new Image
            {
                Source = "UpOrange.png",
                HeightRequest = 50,
                WidthRequest = 50,
                HorizontalOptions = LayoutOptions.Center
            });
            upHelp.Children.Add(upGrid);
            SwipeHelp.Children.Add(upHelp);

            ExecuteTrainingIni.Children.Add(SwipeHelp);

            Content = ExecuteTrainingIni;
        }
    }
}
