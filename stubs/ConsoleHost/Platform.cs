// Part of the stand-in for the phone: the platform set-up a phone head does before it creates the
// app (UI thread, Device services, DependencyService registrations, language, dialogs), and the
// ways to run work on the UI thread. Tests can use it as the program does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LanmeVex.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ConsoleHost
{
    public static class Platform
    {
        static readonly object gate = new object();
        static readonly List<string> reports = new List<string>();
        static UiThread ui;

        /// <summary>The device's language, from LANG (es_ES.UTF-8 gives "es-ES"); "en" when none.</summary>
        public static string Language { get; private set; }

        /// <summary>Raised on the UI thread each time it has run all the work posted to it.</summary>
        public static event Action Idle;

        /// <summary>The open alerts and prompts, oldest first.</summary>
        public static IReadOnlyList<Dialog> Dialogs => DialogCenter.Open;

        internal static UiThread Ui => ui ?? throw new InvalidOperationException("Call Platform.Init() first.");

        /// <summary>Sets up the platform once; later calls do nothing.</summary>
        public static void Init()
        {
            lock (gate)
            {
                if (ui != null)
                    return;
                Language = LanguageFromEnvironment();
                var culture = new CultureInfo(Language);
                CultureInfo.DefaultThreadCurrentCulture = culture;
                CultureInfo.DefaultThreadCurrentUICulture = culture;
                CultureInfo.CurrentCulture = culture;
                CultureInfo.CurrentUICulture = culture;

                ui = new UiThread();
                ui.ErrorHandler = e => Report(ErrorLine(e));
                // A failed task nobody awaited (the app often leaves them) is reported too.
                TaskScheduler.UnobservedTaskException += (sender, e) =>
                {
                    Report(ErrorLine(e.Exception));
                    e.SetObserved();
                };
                ui.Idle += () => Idle?.Invoke();
            }
            Invoke(() =>
            {
                CultureInfo.CurrentCulture = new CultureInfo(Language);
                CultureInfo.CurrentUICulture = new CultureInfo(Language);
                Device.PlatformServices = new ConsolePlatformServices(ui);
                Device.Info = new ConsoleDeviceInfo();
                Device.SetIdiom(TargetIdiom.Phone);
                DependencyService.Register<ISystemResourcesProvider, SystemResources>();
                DependencyService.Register<IDeserializer, PropertiesFile>();
                DependencyService.Register<IAudio, ConsoleAudio>();
                DialogCenter.Subscribe();
            });
        }

        /// <summary>
        /// Makes the app's folders under HOME, as a phone always has them: where one is missing,
        /// .NET reports no folder at all (and the app's database would land in the working folder).
        /// </summary>
        internal static void MakeFolders()
        {
            foreach (var folder in new[] { Environment.SpecialFolder.MyDocuments, Environment.SpecialFolder.LocalApplicationData })
            {
                string path = Environment.GetFolderPath(folder, Environment.SpecialFolderOption.DoNotVerify);
                if (path != "")
                    Directory.CreateDirectory(path);
            }
        }

        /// <summary>Runs the action on the UI thread and waits for it.</summary>
        public static void Invoke(Action action) => Ui.Invoke(action);

        /// <summary>Runs the function on the UI thread and returns its result.</summary>
        public static T Invoke<T>(Func<T> function)
        {
            T result = default;
            Ui.Invoke(() => result = function());
            return result;
        }

        /// <summary>Waits until the UI thread has run the work posted to it (timers don't fire).</summary>
        public static void Drain() => Ui.Drain();

        /// <summary>Lets that much time pass for the timers and animations, in real time.</summary>
        public static void Wait(TimeSpan duration) => Ui.Wait(duration);

        /// <summary>
        /// Reports now the failed tasks that nobody awaited and that are no longer referenced
        /// (otherwise they are reported whenever the garbage collector finds them).
        /// </summary>
        public static void ReportLostErrors()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>Notes a line for the user: a sound played, an error, ...</summary>
        public static void Report(string line)
        {
            lock (gate)
                reports.Add(line);
        }

        /// <summary>The lines reported since the last call.</summary>
        public static IReadOnlyList<string> TakeReports()
        {
            lock (gate)
            {
                var taken = reports.ToArray();
                reports.Clear();
                return taken;
            }
        }

        /// <summary>"[error] Type: message (where)" for an exception, the innermost one of a wrapper.</summary>
        public static string ErrorLine(Exception e)
        {
            while ((e is AggregateException || e is System.Reflection.TargetInvocationException) && e.InnerException != null)
                e = e.InnerException;
            // Where it happened: the first frame outside .NET and Forms, if any.
            var frames = (e.StackTrace ?? "").Split('\n').Select(f => f.Trim()).Where(f => f != "").ToList();
            string where = frames.FirstOrDefault(f => !f.StartsWith("at System.") && !f.StartsWith("at Xamarin.Forms."))
                ?? frames.FirstOrDefault();
            return $"[error] {e.GetType().FullName}: {e.Message}" + (string.IsNullOrEmpty(where) ? "" : $" ({where})");
        }

        static string LanguageFromEnvironment()
        {
            string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
            int cut = lang.IndexOfAny(new[] { '.', '@' });
            if (cut >= 0)
                lang = lang.Substring(0, cut);
            if (lang == "" || lang == "C" || lang == "POSIX")
                return "en";
            try
            {
                return CultureInfo.GetCultureInfo(lang.Replace('_', '-')).Name;
            }
            catch (CultureNotFoundException)
            {
                return "en";
            }
        }
    }
}
