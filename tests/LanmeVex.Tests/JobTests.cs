/*
 * Each test drives the app through an AppSession, and each session has its own throw-away HOME, so
 * every test starts with an empty store. The tests tap, type, pick and go to pages with the host's
 * commands, then check the rendered screen text. Some tests also read or write the SQLite store
 * directly on the platform thread. Plan and Minute build a fixed three-minute plan, and Store
 * saves plans and restarts so the list loads them. StoreResult saves a finished run, while Stored
 * and Minutes read plans back. Until polls the screen for text that appears only after a popup has
 * been answered.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using ConsoleHost;
using LanmeVex.Models;
using LanmeVex.Repository;
using LanmeVex.Services;
using LanmeVex.ViewModels;
using Xunit;

namespace LanmeVex.Tests
{
    /// <summary>The app's jobs, one test each, driven on screen as a user does.</summary>
    public class JobTests
    {
        // 1
        [Fact]
        public void Start_ShowsTheTourOnceThenTheList()
        {
            // Without skipTour: false the session would tap Skip at once, and the tour would never
            // be seen.
            using var app = new AppSession(skipTour: false);
            Assert.Contains("WalkthroughPage > WalkthroughFirstPage", app.Text);
            Assert.Contains("(page 2) WalkthroughSecondPage  (page 3) WalkthroughThirdPage", app.Text);
            // Switches to the tour's third tab, which the line above lists as page 3.
            app.Do("page 3");
            Assert.Contains("WalkthroughPage > WalkthroughThirdPage", app.Text);

            app.Tap("Skip");
            Assert.Contains("=== AppShell > TrainingListPage", app.Text);
            Assert.Contains("Level 5", app.Text);

            // Start reuses the same HOME, so this second start sees what the first one stored;
            // going straight to the list shows the skipped tour was remembered.
            app.Start();
            Assert.Contains("=== AppShell > TrainingListPage", app.Text);
            Assert.DoesNotContain("Walkthrough", app.Text);

            // A first start saves the device's display language, where its formats follow another.
            Assert.Equal("en", app.On(() =>
            {
                // Dropping the saved language makes the next AppShell act as a first start. The
                // session's LANG is en_US.UTF-8 while CurrentCulture is es-ES here, so expecting
                // "en" checks that CurrentCulture is not what picks the language.
                Xamarin.Forms.Application.Current.Properties.Remove("currentLanguage");
                CultureInfo.CurrentCulture = new CultureInfo("es-ES");
                new AppShell();
                return UserSettings.Language;
            }));
        }

        // 2
        [Fact]
        public void TrainingList_ShowsSavedPlansAboveTheLockedLevels()
        {
            using var app = new AppSession();
            Store(app, Plan("Morning"));

            // Splitting on the item markers and skipping the text before the first one leaves one
            // string per list entry, in screen order.
            var items = Regex.Split(app.Text, @"• item \d+").Skip(1).ToList();
            // Six entries: the one saved plan plus built-in levels 1 to 5.
            Assert.Equal(6, items.Count);
            Assert.Contains("Morning", items[0]);
            Assert.Contains("Delete.png", items[0]);
            Assert.DoesNotContain("Lock.png", items[0]);
            // Because the saved plan takes index 0, items[level] is exactly the entry for that
            // level.
            for (int level = 1; level <= 5; level++)
            {
                Assert.Contains("Level " + level, items[level]);
                Assert.Contains("Lock.png", items[level]);
                Assert.DoesNotContain("Delete.png", items[level]);
            }
        }

        // 3
        [Fact]
        public void CreatingAPlan_StoresItsMinutesInOrder()
        {
            using var app = new AppSession();
            app.Tap("New");
            app.Tap("Start");
            // Start with an empty name shows this alert, and Accept closes it.
            Assert.Contains("The training needs a name", app.Text);
            app.Tap("Accept");
            app.Type("entry", "Morning");
            app.Tap("Start");
            Assert.Contains("SelectExerciseTypePage", app.Text);

            app.Pick("Exercise type", 0);
            // nth 1 picks the second element whose line holds "entry".
            app.Type("entry", "20", 1);
            app.Pick("Angle", 1);
            // Angle index 1 and hold type index 5 render as 140º and Sloper 1. These are the
            // values Plan stores as Degrees 140 and HoldTypeId 5, which test 4 shows as "1:140º
            // (selected)" and "5:Sloper 1 (selected)".
            app.Pick("Hold type", 5);
            app.Tap("Add");
            Assert.Contains("Minute 1\n  • row 1\n    20'' dead hang on Sloper 1 140º", app.Text);

            AddMinute(app);
            app.Pick("Exercise type", 1);
            app.Type("entry", "6");
            app.Tap("Add");
            Assert.Contains("Minute 2\n  • row 1\n    6 pull-ups on Bar", app.Text);

            // Finish returns to the type page without the exercise-type choice; Add then appends
            // the closing Pull-up hold as minute 3 and brings up Save.
            app.Tap("Finish");
            Assert.Contains("SelectExerciseTypePage", app.Text);
            Assert.DoesNotContain("Exercise type", app.Text);
            app.Tap("Add");
            Assert.Contains("toolbar: [1] Save", app.Text);
            Assert.Contains("Minute 3\n  • row 1\n    Pull-up hold", app.Text);
            app.Tap("Save");
            Assert.Contains("• item 1\n  Morning", app.Text);

            app.Start();
            Assert.Contains("• item 1\n  Morning", app.Text);
            // Assert.Single fails unless exactly one plan was stored; Minutes renders it as
            // "Minute N: description".
            Assert.Equal(new[] { "Minute 1: 20'' dead hang on Sloper 1 140º", "Minute 2: 6 pull-ups on Bar", "Minute 3: Pull-up hold" },
                Minutes(app, Assert.Single(Stored(app))));

            // With its only exercise deleted, Finish asks for the closing hold.
            app.Tap("New");
            app.Type("entry", "Empty");
            app.Tap("Start");
            app.Pick("Exercise type", 0);
            app.Tap("Add");
            app.Tap("DeleteBlueBack.png");
            app.Tap("Yes");
            // The deletion confirmation comes back through a popup, so the screen is polled until
            // it shows.
            Until(app, "Deleted successfully");
            app.Tap("Accept");
            Until(app, "ContractsPage");
            app.Tap("Finish");
            // Finish with the plan's only minute left empty must not put an error on screen.
            Assert.DoesNotContain("[error]", app.Text);
            Assert.Contains("SelectExerciseTypePage", app.Text);
        }

        // 4
        [Fact]
        public void EditingASavedPlan_StoresTheChanges_BuiltInLevelsAreReadOnly()
        {
            using var app = new AppSession();
            Store(app, Plan("Morning"));

            // With no plan opened for editing, Edit leads to a read-only ContractsPage for Level
            // 1. It has only Cancel, no delete icons and no + button.
            app.Tap("Search.png");
            app.Tap("SfButton: Edit");
            Assert.Contains("ContractsPage ===\ntoolbar: [1] Cancel\nLevel 1", app.Text);
            Assert.DoesNotContain("DeleteBlueBack.png", app.Text);
            Assert.DoesNotContain("button: +", app.Text);
            app.Tap("Cancel");
            app.Do("back");

            // EditIconBG.png opens the saved plan; its toolbar then has Save as well as Cancel.
            app.Tap("EditIconBG.png");
            Assert.Contains("Edit training", app.Text);
            app.Tap("SfButton: Edit");
            Assert.Contains("toolbar: [1] Save  [2] Cancel", app.Text);

            app.Tap("EditIcon.png");
            // The form comes filled with the first exercise's stored values: duration 20, angle
            // index 1 and hold index 5.
            Assert.Contains("entry: \"20\"", app.Text);
            Assert.Contains("1:140º (selected)", app.Text);
            Assert.Contains("5:Sloper 1 (selected)", app.Text);
            app.Type("entry", "30", 1);
            app.Tap("Add");
            Assert.Contains("30'' dead hang on Sloper 1 140º", app.Text);

            // nth 1 deletes the second minute's only exercise. The whole minute then goes, so
            // Pull-up hold moves up from minute 3 to minute 2.
            app.Tap("DeleteBlueBack.png", 1);
            app.Tap("Yes");
            Until(app, "Deleted successfully");
            app.Tap("Accept");
            Until(app, "Minute 2\n  • row 1\n    Pull-up hold");
            Assert.DoesNotContain("Minute 3", app.Text);
            Assert.DoesNotContain("pull-ups", app.Text);

            // The new minute lands before the closing hold. The stored order is therefore 30''
            // dead hang, 4 pull-ups, Pull-up hold.
            AddMinute(app);
            app.Pick("Exercise type", 1);
            app.Type("entry", "4");
            app.Tap("Add");
            app.Tap("Save");

            app.Start();
            Assert.Equal(new[] { "Minute 1: 30'' dead hang on Sloper 1 140º", "Minute 2: 4 pull-ups on Bar", "Minute 3: Pull-up hold" },
                Minutes(app, Assert.Single(Stored(app))));
        }

        // 5
        [Fact]
        public void CopyingAPlan_UnderANewName_StoresTheCopy()
        {
            using var app = new AppSession();
            // On an empty store, the first Copy.png belongs to Level 1 and asks for a name.
            // Accepting with no name and cancelling both store nothing, as checked below.
            app.Tap("Copy.png");
            Assert.Contains("PopupPromptPage", app.Text);
            app.Tap("Accept");
            app.Tap("Copy.png");
            app.Tap("Cancel");
            Assert.Empty(Stored(app));

            app.Tap("Copy.png");
            app.Type("entry", "My level");
            app.Tap("Accept");
            // The list refreshes only after the popup closes, hence the polling.
            Until(app, "• item 1\n  My level\n  [1] image button: Delete.png");
            var copy = Assert.Single(Stored(app));
            Assert.Equal("My level", copy.Name);
            Assert.False(copy.IsDefaultTraining);
            // The copy keeps every minute of the first built-in level.
            Assert.Equal(LanmeVex.Data.TrainingData.Trains[0].Contracts.Count, copy.Contracts.Count);
        }

        // 6
        [Fact]
        public void DeletingAPlan_AfterConfirming()
        {
            using var app = new AppSession();
            Store(app, Plan("Morning"));

            app.Tap("Delete.png");
            Assert.Contains("Delete it?", app.Text);
            // No leaves the plan on the list.
            app.Tap("No");
            Assert.Contains("Morning", app.Text);

            app.Tap("Delete.png");
            app.Tap("Yes");
            Until(app, "Deleted successfully");
            app.Tap("Accept");
            // With the plan gone, the list starts with Level 1 again.
            Until(app, "• item 1\n  Level 1");
            Assert.DoesNotContain("Morning", app.Text);

            // After a restart the plan is still missing, which shows the deletion reached the
            // database and not only the screen.
            app.Start();
            Assert.DoesNotContain("Morning", app.Text);
            Assert.Empty(Stored(app));
        }

        // 9
        [Fact]
        public void Results_ListNewestFirst_AndOneOpens()
        {
            using var app = new AppSession();
            // Older is stored first with an earlier date, so the order checked below comes from
            // the date and not from insertion.
            StoreResult(app, "Older", new DateTime(2024, 1, 1), completed: false);
            StoreResult(app, "Newer", new DateTime(2024, 2, 1), completed: true);

            app.Do("go TrainingResultsListPage");
            // Newer must be item 1 and Older item 2. Each ".*\n" skips the one line between the
            // item marker and the name.
            Assert.Matches(@"• item 1\n.*\n  Newer\n[\s\S]*• item 2\n.*\n  Older", app.Text);

            // The first Search.png opens Newer. Its completed: true marks minute 1 done (Ok.png)
            // and minute 2 not done (KO.png), because the second exercise takes !completed.
            app.Tap("Search.png");
            Assert.Contains("TrainingResultsPage", app.Text);
            Assert.Contains("Minute 1\n  • row 1\n    20'' dead hang on Sloper 1 140º\n    image: Ok.png", app.Text);
            Assert.Contains("Minute 2\n  • row 1\n    6 pull-ups on Bar\n    image: KO.png", app.Text);

            app.Tap("CloseNoB.png");
            Assert.Contains("=== AppShell > TrainingResultsListPage", app.Text);
        }

        // 10
        [Fact]
        public void HelpPages_OpenAndClose()
        {
            using var app = new AppSession();
            app.Do("go TutorialsPage");
            // Each help title is followed by its own button, numbered 1 to 4 in this order.
            Assert.Contains("Walkthrough\n[1] image button: HelpWhite.png\nExercise type\n[2] image button: HelpWhite.png\n"
                + "Dead hang to\n[3] image button: HelpWhite.png\nPull-up hold\n[4] image button: HelpWhite.png", app.Text);

            // The first help button reopens the tour, and Skip then returns to this page rather
            // than to the list.
            app.Tap("HelpWhite.png", 0);
            Assert.Contains("WalkthroughPage > WalkthroughFirstPage", app.Text);
            app.Tap("Skip");
            Assert.Contains("=== AppShell > TutorialsPage", app.Text);

            string[] pages = { "ExerciseTypeHelpPage", "DeadHangToHelpPage", "PullUpHoldHelpPage" };
            for (int i = 0; i < pages.Length; i++)
            {
                // Adding 1 skips the walkthrough button, so the buttons 2 to 4 match the pages
                // array in order.
                app.Tap("HelpWhite.png", i + 1);
                Assert.Contains("=== AppShell > " + pages[i], app.Text);
                app.Tap("close.png");
                Assert.Contains("=== AppShell > TutorialsPage", app.Text);
            }

            // A restart opens the training list, not the last help page shown.
            app.Start();
            Assert.Contains("=== AppShell > TrainingListPage", app.Text);
        }

        // 11
        [Fact]
        public void Settings_DeletePlansAndResults_AndSwitchLanguage()
        {
            using var app = new AppSession();
            Store(app, Plan("Morning"));
            StoreResult(app, "Session", new DateTime(2024, 1, 1), completed: true);

            app.Do("go SettingsPage");
            // On SettingsPage the first Delete.png removes the saved plans and the second removes
            // the results.
            app.Tap("Delete.png", 0);
            Assert.Contains("Delete all your trainings?", app.Text);
            app.Tap("Yes");
            Until(app, "Deleted successfully");
            app.Tap("Accept");
            app.Tap("Delete.png", 1);
            app.Tap("Yes");
            Until(app, "Deleted successfully");
            app.Tap("Accept");
            app.Do("go TrainingListPage");
            Assert.DoesNotContain("Morning", app.Text);
            // Level 5 is still listed: deleting all trainings leaves the built-in levels.
            Assert.Contains("Level 5", app.Text);
            app.Do("go TrainingResultsListPage");
            Assert.DoesNotContain("Session", app.Text);
            Assert.Empty(Stored(app));
            // The results table is read directly to prove it is empty in the store and not only on
            // screen.
            Assert.Empty(app.On(() => new SQLiteRepository().LoadExecutedTraining()));

            app.Do("go SettingsPage");
            app.Tap("Spanish");
            Assert.Contains("The app will restart in the new language", app.Text);
            // Declining keeps English, as the menu check below shows.
            app.Tap("No");
            app.Do("go TrainingListPage");
            Assert.Contains("menu: Trainings", app.Text);

            app.Do("go SettingsPage");
            app.Tap("Spanish");
            app.Tap("Yes");
            // Accepting restarts the app in Spanish, which arrives after the popup, so the screen
            // is polled.
            Until(app, "menu: Entrenamientos");
            Assert.Contains("button: Nuevo", app.Text);
            // Spanish survives a new start, so the choice was stored.
            app.Start();
            Assert.Contains("menu: Entrenamientos", app.Text);

            app.Do("go SettingsPage");
            // The dialog is now in Spanish. Choosing Inglés and answering Sí returns the app to
            // English.
            app.Tap("Inglés");
            app.Tap("Sí");
            Until(app, "menu: Trainings");
        }

        // 12
        [Fact]
        public void PlanEditor_AddsAMinuteAndOpensItsExercises()
        {
            using var app = new AppSession();
            var train = Plan("Mine");
            // The view model is built on the platform thread over the same Training object. The
            // asserts below can therefore read train.Contracts as the editor changes it.
            var editor = app.On(() => new TrainingViewModel(train));
            var changed = new List<string>();
            editor.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            // The command runs directly rather than through a tap, so "show" is needed to render
            // the page it opened.
            Platform.Invoke(() => editor.OnButtonClickedCommand.Execute(null));
            app.Do("show");
            Assert.Contains("ContractsListPage", app.Text);
            // One Editar button for each of the plan's three minutes.
            Assert.Equal(3, Regex.Matches(app.Text, "button: Editar").Count);

            // Cancel on the exercise form, then on the new minute, leaves the plan as it was.
            app.Tap("Next");
            Assert.Contains("ExercisesListPage", app.Text);
            // Next on the minutes list has already added a fourth, empty minute.
            Assert.Equal(4, train.Contracts.Count);
            app.Tap("Next");
            Assert.Contains("NavigationPage > ExercisePage", app.Text);
            app.Tap("Cancel");
            Assert.Contains("ExercisesListPage", app.Text);
            Assert.Empty(train.Contracts[3].Exercises);
            app.Tap("Cancel");
            Assert.Contains("ContractsListPage", app.Text);
            // The second Cancel removes the minute that Next added, bringing the count back to 3.
            Assert.Equal(3, train.Contracts.Count);

            // A new minute keeps its exercise, of the type chosen on the form.
            app.Tap("Next");
            app.Tap("Next");
            app.Pick("Exercise type", 0);
            app.Tap("Add");
            // After Add on the form, the new minute's list holds just its one exercise; the next
            // Add returns to the four-minute list.
            Assert.Single(Regex.Matches(app.Text, "button: Editar"));
            app.Tap("Add");
            Assert.Equal(4, Regex.Matches(app.Text, "button: Editar").Count);
            // Picking index 0 on this form gives the PullUps type id.
            Assert.Equal((int)Enums.TypesExercises.PullUps, train.Contracts[3].Exercises.Single().ExerciseTypeId);

            // An exercise added to the first minute joins it, until cancel takes it out again; an
            // edited one keeps its settings.
            app.Tap("Editar", 0);
            // The first minute's exercise shows the background image for its 140-degree angle.
            Assert.Contains("DeadHangBackground140.png", app.Text);
            app.Tap("Next");
            app.Tap("Add");
            // The added exercise joins the first minute at once, and the Cancel below removes it
            // again.
            Assert.Equal(2, train.Contracts[0].Exercises.Count);
            app.Tap("Cancel");
            Assert.Single(train.Contracts[0].Exercises);
            app.Tap("Editar", 0);
            app.Tap("Editar", 0);
            app.Pick("Exercise type", 0);
            app.Tap("Add");
            var edited = train.Contracts[0].Exercises[0];
            // Picking index 0 again sets type id 1, while the Duration of 20 taken from Plan is
            // kept.
            Assert.Equal((1, 20), (edited.ExerciseTypeId, edited.ExerciseType.Duration));
            app.Tap("Add");
            Assert.Equal(4, train.Contracts.Count);

            // Closing the editor tells its binding that the plan changed.
            app.Tap("Add");
            // PropertyChanged for Train is what lets a bound page see the edited plan.
            Assert.Contains(nameof(TrainingViewModel.Train), changed);
        }

        // 13
        [Fact]
        public async Task MessageCenter_AlertMessageAndPrompt()
        {
            using var app = new AppSession();
            // The message center is used on its own. Calls go through the platform thread, and the
            // host's "answer" command replies to the dialog.
            var center = new MessageCenter();

            Task<bool> yes = app.On(() => center.DisplayAlert("Confirm", "Go on?"));
            Assert.Contains("[dialog] Confirm: Go on?", app.Do("show"));
            app.Do("answer yes");
            Assert.True(await yes);
            Task<bool> no = app.On(() => center.DisplayAlert("Confirm", "Go on?"));
            app.Do("answer no");
            Assert.False(await no);

            Task message = app.On(() => center.DisplayMessage("Message", "Done"));
            Assert.Contains("[dialog] Message: Done  [Accept]", app.Do("show"));
            // The message's task stays pending until the dialog is answered.
            Assert.False(message.IsCompleted);
            app.Do("answer ok");
            Assert.True(message.IsCompleted);

            Task<string> typed = app.On(() => center.DisplayPromptMessage("Name", "Which?"));
            Assert.Contains("[prompt] Name: Which?", app.Do("show"));
            app.Do("answer Anna");
            Assert.Equal("Anna", await typed);
            Task<string> cancelled = app.On(() => center.DisplayPromptMessage("Name", "Which?"));
            // An answer with no text counts as a cancelled prompt and gives null.
            app.Do("answer");
            Assert.Null(await cancelled);
        }

        /// <summary>
        /// Every call makes fresh Guids. It gives three minutes: a 20-second dead hang at 140º on
        /// hold 5, six pull-ups at 180º, and a closing hold of type 2.
        /// </summary>
        static Training Plan(string name) => new Training
        {
            IdTraining = Guid.NewGuid(),
            Name = name,
            Contracts = new List<Contract>
            {
                Minute(1, 0, new ExerciseType { Duration = 20, Degrees = 140, HoldTypeId = 5 }),
                Minute(2, 1, new ExerciseType { Repetitions = 6, Degrees = 180 }),
                Minute(3, 2, new ExerciseType { Degrees = 180 }),
            },
        };

        static Contract Minute(int number, int type, ExerciseType details) => new Contract
        {
            IdContract = Guid.NewGuid(),
            MinuteNumber = number,
            Exercises = new List<Exercise> { new Exercise { Id = Guid.NewGuid(), ExerciseTypeId = type, ExerciseType = details } },
        };

        // Stores plans as the app's Save does, then starts the app again to list them.
        static void Store(AppSession app, params Training[] plans)
        {
            // Saving happens on the platform thread. The list is loaded when the app starts, so a
            // restart is needed to show the new plans.
            Platform.Invoke(() => { foreach (var plan in plans) new SQLiteRepository().SaveTrain(plan); });
            app.Start();
        }

        // Stores a result as the run's Finish does.
        static void StoreResult(AppSession app, string name, DateTime date, bool completed)
        {
            // completed flips between the two exercises: when one is marked done, the other is
            // not.
            var result = new ExecutedTraining
            {
                Name = name,
                TrainingDate = date,
                ActualSet = 1,
                Contracts = new List<ExecutedContract>
                {
                    new ExecutedContract { MinuteNumber = 1, Exercises = new List<ExecutedExercise>
                    {
                        new ExecutedExercise { ExerciseTypeId = 0, Duration = 20, Degrees = 140, HoldTypeId = 5, Completed = completed },
                    } },
                    new ExecutedContract { MinuteNumber = 2, Exercises = new List<ExecutedExercise>
                    {
                        new ExecutedExercise { ExerciseTypeId = 1, Repetitions = 6, Degrees = 180, Completed = !completed },
                    } },
                },
            };
            // There is no restart here; the tests that use this go to the results page afterwards,
            // which shows the stored run.
            Platform.Invoke(() => new SQLiteRepository().SaveExecutedTrain(result));
        }

        /// <summary>
        /// Only saved plans come back, never the built-in levels, as test 5 shows with an empty
        /// store before its copy.
        /// </summary>
        static List<Training> Stored(AppSession app) => app.On(() => new SQLiteRepository().LoadTrainingList());

        static string[] Minutes(AppSession app, Training plan) => app.On(() => plan.Contracts
            .Select(c => c.MinuteNumberMessage + ": " + string.Join(", ", c.Exercises.Select(e => e.DescriptionMessage)))
            .ToArray());

        // Shows the screen again until it holds the text: the app's popups hand their answer back
        // through a pool thread, so what comes after them comes a moment later.
        static void Until(AppSession app, string text)
        {
            // Up to 250 polls of 20 ms, about five seconds in all, before the assert fails and
            // prints the screen.
            for (int i = 0; i < 250 && !app.Text.Contains(text); i++)
            {
                Thread.Sleep(20);
                app.Do("show");
            }
            Assert.Contains(text, app.Text);
        }

        // Taps the last "+": Add another minute.
        static void AddMinute(AppSession app) => app.Tap("button: +", Regex.Matches(app.Text, @"button: \+").Count - 1);
    }
}
