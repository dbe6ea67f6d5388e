/*
 * Tests the app's plan-editing form, the run window, the exercise texts and the SQLite repository
 * directly on their own classes, without tapping through pages. Each test opens an AppSession and
 * builds view models and repositories inside app.On, which runs a function and hands back its
 * result. Plans come from the Minute and Plan helpers, and AddExercise fills and submits a form
 * the way a user would. The assertions then read the changed plan, the view model or the database
 * file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LanmeVex.Models;
using LanmeVex.Repository;
using LanmeVex.ViewModels;
using SQLite;
using Xunit;

namespace LanmeVex.Tests
{
    /// <summary>The rules the jobs rest on, on the app's own classes.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Each exercise gets its own ExerciseType with 2 repetitions, so a later value of 5 can
        /// only come from the form.
        /// </summary>
        static Contract Minute(int number, params Enums.TypesExercises[] types) => new Contract
        {
            IdContract = Guid.NewGuid(),
            MinuteNumber = number,
            Exercises = types.Select(t => new Exercise
            {
                Id = Guid.NewGuid(),
                ExerciseTypeId = (int)t,
                ExerciseType = new ExerciseType { Duration = 10, Degrees = 180, Repetitions = 2 }
            }).ToList()
        };

        static Training Plan(params Contract[] contracts) =>
            new Training { IdTraining = Guid.NewGuid(), Name = "Plan", Contracts = contracts.ToList() };

        /// <summary>
        /// Sets the type and 5 repetitions before running the command, since the command reads the
        /// form's current values.
        /// </summary>
        static void AddExercise(AppSession app, CreateTrainViewModel form, string type)
        {
            app.On(() =>
            {
                form.ExerciseType = type;
                form.Repetitions = 5;
                form.OnNewExerciseCommand.Execute(null);
                // The 0 is discarded; On takes a function that returns a value.
                return 0;
            });
        }

        [Fact]
        public void NewExercise_GoesWhereTheFormWasOpenedFor()
        {
            using var app = new AppSession();
            var hang = Enums.TypesExercises.DeadHang;
            var plan = Plan(Minute(1, hang), Minute(2, Enums.TypesExercises.PullUpHold));

            // A new minute goes in before the closing pull-up hold, which moves one minute on.
            AddExercise(app, app.On(() => new CreateTrainViewModel(plan)), "1");
            // Plan is DeadHang (id 0) at minute 1 and PullUpHold (id 2) at minute 2; type "1"
            // lands at minute 2, pushing the hold to minute 3.
            Assert.Equal(new[] { (1, 0), (2, 1), (3, 2) }, plan.Contracts.Select(c => (c.MinuteNumber, c.Exercises[0].ExerciseTypeId)));
            Assert.Equal(5, plan.Contracts[1].Exercises[0].ExerciseType.Repetitions);

            // Opened for a minute, it joins that minute; for an exercise, it replaces its values.
            var first = plan.Contracts[0];
            // Opened with a minute's id, so the exercise is appended to that minute instead of
            // creating a new one.
            AddExercise(app, app.On(() => new CreateTrainViewModel(plan, first.IdContract)), "1");
            Assert.Equal(2, first.Exercises.Count);
            var edited = first.Exercises[0];
            AddExercise(app, app.On(() => new CreateTrainViewModel(plan, idExercise: edited.Id)), "1");
            // Editing sets repetitions to 5 but leaves the exercise's type id at 0 even though "1"
            // was chosen.
            Assert.Equal((0, 5), (edited.ExerciseTypeId, edited.ExerciseType.Repetitions));

            // Without a closing hold a minute is added at the end; a new plan starts at minute 1;
            // with no type chosen nothing is added.
            var open = Plan(Minute(1, hang));
            AddExercise(app, app.On(() => new CreateTrainViewModel(open)), "0");
            Assert.Equal(new[] { 1, 2 }, open.Contracts.Select(c => c.MinuteNumber));
            var form = app.On(() => new CreateTrainViewModel());
            AddExercise(app, form, "3");
            Assert.Equal((1, 3), (form.Train.Contracts.Single().MinuteNumber, form.Train.Contracts[0].Exercises[0].ExerciseTypeId));
            // A null type is submitted to the same form, which still holds its single minute from
            // the line above.
            AddExercise(app, form, null);
            Assert.Single(form.Train.Contracts);
        }

        [Fact]
        public void RunWindow_IsThePreviousCurrentAndNextMinute()
        {
            using var app = new AppSession();
            var plan = Plan(Enumerable.Range(1, 5).Select(n => Minute(n, Enums.TypesExercises.PullUps)).ToArray());
            var run = app.On(() => new ExecuteTrainingViewModel(plan));
            // NextTraining is non-public, so it is reached through reflection.
            var nextTraining = typeof(ExecuteTrainingViewModel).GetMethod("NextTraining", BindingFlags.NonPublic | BindingFlags.Instance);

            // At the start there is no previous minute, so the window holds only minutes 1 and 2.
            Assert.Equal(new[] { 1, 2 }, run.Trains.Select(c => c.MinuteNumber));
            // The argument works as a zero-based index: 2 makes minute 3 current, shows 2 to 4,
            // and marks only minute 3 selected.
            nextTraining.Invoke(run, new object[] { 2 });
            Assert.Equal(new[] { 2, 3, 4 }, run.Trains.Select(c => c.MinuteNumber));
            Assert.Equal(new[] { 3 }, plan.Contracts.Where(c => c.IsSelected).Select(c => c.MinuteNumber));
            nextTraining.Invoke(run, new object[] { 4 });
            Assert.Equal(new[] { 4, 5 }, run.Trains.Select(c => c.MinuteNumber));
            // At index 4, the last minute, the window has no next minute; the current minute is
            // fully opaque and the one before is at 0.3.
            Assert.Equal((4, 1f, 0.3f), (run.IndexSelected, plan.Contracts[4].ContractOpacity, plan.Contracts[3].ContractOpacity));
        }

        [Fact]
        public void ExerciseTexts_FollowTypeAngleAndHold()
        {
            using var app = new AppSession();
            Exercise Planned(int type, int degrees, int hold) => new Exercise
            {
                ExerciseTypeId = type,
                ExerciseType = new ExerciseType { Duration = 20, Repetitions = 6, Degrees = degrees, HoldTypeId = hold }
            };

            // At 180 degrees the text ends with "Bar " and no angle, and the image uses the 180
            // background.
            Assert.Equal(("20'' dead hang on Bar ", "DeadHangBackground180.png"), (Planned(0, 180, 0).DescriptionMessage, Planned(0, 180, 0).ExerciseTypeImage));
            Assert.Equal(("20'' dead hang on Crimp 2'5 140º", "DeadHangBackground140.png"), (Planned(0, 140, 2).DescriptionMessage, Planned(0, 140, 2).ExerciseTypeImage));
            // 30 degrees shows as "Max" in both the text and the image name.
            Assert.Equal(("20'' dead hang on Sloper 1 Max", "DeadHangBackgroundMax.png"), (Planned(0, 30, 5).DescriptionMessage, Planned(0, 30, 5).ExerciseTypeImage));
            // Pull-ups show a repetition count ("x6") in place of a time.
            Assert.Equal(("6 pull-ups on Pinch", "PullUpsBackground.png", "x6"), (Planned(1, 0, 4).DescriptionMessage, Planned(1, 0, 4).ExerciseTypeImage, Planned(1, 0, 4).TimeOrDuration));
            Assert.Equal(("Pull-up hold", "PullUpsBackSil.png", true), (Planned(2, 0, 0).DescriptionMessage, Planned(2, 0, 0).ExerciseTypeImage, Planned(2, 0, 0).TotalTimeVisibility));
            Assert.Equal(("Dead hang to", "DeadHang45Background90.png"), (Planned(3, 90, 0).DescriptionMessage, Planned(3, 90, 0).ExerciseTypeImage));
            Assert.Equal("Two-finger pocket", Planned(0, 180, 7).ExerciseType.HoldTypeMessage);
            // A minute with no exercises still offers the button for adding one.
            Assert.True(new Contract { Exercises = new List<Exercise>() }.NewExerciseVisible);

            // A result shows the same texts from its stored values.
            var done = new ExecutedExercise { ExerciseTypeId = 0, Duration = 20, Degrees = 90, HoldTypeId = 6, Completed = true };
            // A completed result shows Ok.png, and its angle and hold come from its own stored
            // fields.
            Assert.Equal(("20'' dead hang on Sloper 2 90º", "Ok.png", true), (done.DescriptionMessage, done.CompletedImage, done.CompletedVisibility));
            var hold = new ExecutedExercise { ExerciseTypeId = 2, Duration = 75 };
            // A pull-up hold shows no completion mark, and its total time is its stored 75
            // seconds.
            Assert.Equal(("Pull-up hold", false, TimeSpan.FromSeconds(75)), (hold.DescriptionMessage, hold.CompletedVisibility, hold.TotalTime));
        }

        [Fact]
        public void Repository_SavesLoadsAndDeletesWholePlans()
        {
            using var app = new AppSession();
            var repository = app.On(() => new SQLiteRepository());
            // Minutes are saved out of order (2 before 1) to show that loading sorts them;
            // HoldTypeId 5 goes on minute 1's pull-ups.
            var plan = Plan(Minute(2, Enums.TypesExercises.PullUpHold), Minute(1, Enums.TypesExercises.DeadHang, Enums.TypesExercises.PullUps));
            plan.Contracts[1].Exercises[1].ExerciseType.HoldTypeId = 5;
            repository.SaveTrain(plan);
            // The second plan is also named "Plan", so only the table counts later tell the two
            // apart.
            repository.SaveTrain(Plan(Minute(1, Enums.TypesExercises.PullUps)));

            // Minutes come back in their order, each exercise with its settings.
            var loaded = repository.LoadTrainingList();
            Assert.Equal(2, loaded.Count);
            // loaded[0] is taken to be the first saved plan, now sorted to minutes 1 and 2.
            Assert.Equal(new[] { 1, 2 }, loaded[0].Contracts.Select(c => c.MinuteNumber));
            Assert.Equal(new[] { 0, 1 }, loaded[0].Contracts[0].Exercises.Select(e => e.ExerciseTypeId));
            Assert.Equal(5, loaded[0].Contracts[0].Exercises[1].ExerciseType.HoldTypeId);

            // Deleting a plan takes its minutes, exercises and settings with it.
            repository.DeleteTraining(loaded[0]);
            Assert.Equal("Plan", repository.LoadTrainingList().Single().Name);
            // Opens the database file under the session's home directory to count rows without
            // going through the repository.
            using (var db = new SQLiteConnection(System.IO.Path.Combine(app.Home, "Documents", "LanmeVex_db.db3")))
            {
                // One row in each table is left, all belonging to the second plan.
                Assert.Equal((1, 1, 1), (db.Table<Contract>().Count(), db.Table<Exercise>().Count(), db.Table<ExerciseType>().Count()));
            }

            // Deleting all plans drops the tables; the next repository makes them again.
            repository.DeleteTrains();
            // A new repository is built after the tables are dropped, so it must recreate them
            // before it can return an empty list.
            Assert.Empty(new SQLiteRepository().LoadTrainingList());
        }
    }
}
