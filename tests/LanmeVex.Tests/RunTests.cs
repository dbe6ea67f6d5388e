using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LanmeVex.Models;
using LanmeVex.Repository;
using LanmeVex.ViewModels;
using LanmeVex.Views;
using Xunit;

namespace LanmeVex.Tests
{
    /// <summary>
    /// Running a plan against the clock. The host's timers move only in Wait, so ticks are exact
    /// once the start cue's real-time delay (3.2 s) has passed.
    /// </summary>
    public class RunTests
    {
        /// <summary>A saved plan: a dead hang of 8 seconds, then the closing pull-up hold.</summary>
        static AppSession WithShortPlan()
        {
            var app = new AppSession();
            app.On(() =>
            {
                new SQLiteRepository().SaveTrain(new Training
                {
                    IdTraining = Guid.NewGuid(),
                    Name = "Short",
                    Sets = 2,
                    Contracts = new List<Contract>
                    {
                        Minute(1, Enums.TypesExercises.DeadHang, 8),
                        Minute(2, Enums.TypesExercises.PullUpHold, 0)
                    }
                });
                return 0;
            });
            app.Start();
            return app;
        }

        static Contract Minute(int number, Enums.TypesExercises type, int duration) => new Contract
        {
            IdContract = Guid.NewGuid(),
            MinuteNumber = number,
            Exercises = new List<Exercise>
            {
                new Exercise
                {
                    Id = Guid.NewGuid(),
                    ExerciseTypeId = (int)type,
                    ExerciseType = new ExerciseType { Duration = duration, Degrees = 180 }
                }
            }
        };

        /// <summary>Lets the start cue's delay pass while the timers' clock stands still.</summary>
        static string AfterStartCue(AppSession app)
        {
            Thread.Sleep(3600);
            return app.Do("show");
        }

        [Fact]
        public void Run_CountsMinutesHoldsAndSets_AndStoresTheResult()
        {
            using var app = WithShortPlan();
            app.Tap("Play.png");
            Assert.IsType<ExecuteTrainingPage>(app.Page<ExecuteTrainingPage>());
            Assert.Contains("8'' dead hang on Bar", app.Text);
            Assert.Contains("/2", app.Text);
            Assert.Contains("UpOrange.png", app.Text);

            Assert.Contains("[sound] StartTraining.mp3", app.Tap("Play.png"));
            Assert.Contains("Pause.png", app.Text);
            app.Tap("PlayBorder.png");
            AfterStartCue(app);

            // The dead hang counts down from its duration, with a cue at 5 seconds.
            Assert.Contains("[sound] Countdown.mp3", app.Wait(3));
            Assert.Contains("00:03", app.Text);
            Assert.Contains("5''", app.Text);
            app.Tap("Unchecked.png");
            Assert.Contains("Checked.png", app.Text);

            // The minute changes at 60 s; the closing hold then counts up while the clock runs.
            app.Wait(57);
            Assert.Contains("01:00", app.Text);
            Assert.DoesNotContain("UpOrange.png", app.Text);
            Assert.Contains("item 2 of 2", app.Text);
            Assert.Contains("8''", app.Text);
            app.Wait(4);
            Assert.Contains("00:04", app.Text);

            app.Tap("Finish");
            Assert.Contains("Saved successfully", app.Text);
            var result = app.On(() => new SQLiteRepository().LoadExecutedTraining()).Single();
            Assert.Equal(("Short", 1, 4), (result.Name, result.ActualSet, result.LastExerciseTime));
            Assert.True(result.Contracts.Single(c => c.MinuteNumber == 1).Exercises.Single().Completed);
            Assert.Equal(4, result.Contracts.Single(c => c.MinuteNumber == 2).Exercises.Single().Duration);

            app.Tap("Accept");
            Assert.Contains("Do another set?", app.Text);
            app.Tap("Yes");
            Assert.IsType<NextTrainingPage>(app.Page<NextTrainingPage>());
            Assert.Contains("00:04", app.Wait(1));

            // After the rest, which lasts as long as the hold did, the next set starts by itself.
            app.Wait(5);
            Assert.IsType<ExecuteTrainingPage>(app.Page<ExecuteTrainingPage>());
            Assert.Contains("Unchecked.png", app.Text);
            Assert.Contains("Pause.png", app.Text);
            AfterStartCue(app);
            Assert.Contains("00:02", app.Wait(2));
        }

        [Fact]
        public void HoldCountdown_StartedTwice_Ends()
        {
            using var app = WithShortPlan();
            app.Tap("Play.png");
            app.Tap("PlayBorder.png");
            app.Tap("PlayBorder.png");
            AfterStartCue(app);
            app.Wait(6);
            var run = app.On(() => (ExecuteTrainingViewModel)app.Page<ExecuteTrainingPage>().BindingContext);
            Assert.False(run.BusySubCronoVisibility);
            Assert.Null(run.Trains[0].Exercises[0].ExerciseType.DurationCrono);
        }

        [Fact]
        public void Preview_ShowsThePlanDuringARun_AndLeavingStopsTheClocks()
        {
            using var app = WithShortPlan();
            app.Tap("Play.png");
            app.Do($"swipe {app.Number("(swipe up)")} up");
            Assert.IsType<TrainingPreviewPage>(app.Page<TrainingPreviewPage>());
            Assert.Contains("Minute 2", app.Text);
            Assert.Contains("Pull-up hold", app.Text);

            app.Do($"swipe {app.Number("(swipe down)")} down");
            Assert.IsType<ExecuteTrainingPage>(app.Page<ExecuteTrainingPage>());

            // Closing a running clock stops it after its next tick.
            app.Tap("Play.png");
            AfterStartCue(app);
            var run = app.On(() => (ExecuteTrainingViewModel)app.Page<ExecuteTrainingPage>().BindingContext);
            app.Tap("CloseNoB.png");
            Assert.Contains("Level 1", app.Text);
            app.Wait(1);
            var stopped = run.Crono;
            app.Wait(2);
            Assert.Equal(stopped, run.Crono);

            // A rest left with back ends there: no set starts by itself.
            var plan = app.On(() => new SQLiteRepository().LoadTrainingList().Single());
            app.On(() => Xamarin.Forms.Application.Current.MainPage.Navigation.PushModalAsync(new NextTrainingPage(new NextTrainingViewModel(plan))));
            app.Do("back");
            app.Wait(3);
            Assert.Contains("=== AppShell > TrainingListPage", app.Text);
        }
    }
}
