using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ConsoleHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanmeVex.Tests
{
    /// <summary>
    /// The app started on the ConsoleHost's platform with a throw-away HOME (database and
    /// application properties), driven with the host's commands as a user does.
    /// </summary>
    public sealed class AppSession : IDisposable
    {
        static AppSession()
        {
            Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
        }

        public string Home { get; } = Directory.CreateTempSubdirectory("lanmevex-").FullName;
        public Screen Screen { get; private set; }
        public string Text { get; private set; }

        public AppSession(bool skipTour = true)
        {
            Start();
            if (skipTour)
                Tap("Skip");
        }

        public void Start()
        {
            Environment.SetEnvironmentVariable("HOME", Home);
            Screen = Screen.Start(() => new App());
            Text = Screen.Render();
        }

        public string Do(string command) => Text = Screen.Execute(command);

        /// <summary>Taps the nth element whose line holds the text.</summary>
        public string Tap(string text, int nth = 0) => Do("tap " + Number(text, nth));

        public string Type(string label, string text, int nth = 0) => Do($"type {Number(label, nth)} {text}");

        public string Pick(string label, int index) => Do($"pick {Number(label)} {index}");

        public string Wait(int seconds) => Do("wait " + seconds);

        /// <summary>The number of the nth element on screen whose text holds the given text.</summary>
        public int Number(string text, int nth = 0)
        {
            var found = Regex.Matches(Text, @"\[(\d+)\]([^\[\n]*)")
                .Where(m => m.Groups[2].Value.Contains(text))
                .Select(m => int.Parse(m.Groups[1].Value))
                .ToList();
            Assert.True(found.Count > nth, $"no element '{text}' ({nth}) on screen:\n{Text}");
            return found[nth];
        }

        public T Page<T>() where T : class => Screen.CurrentPage as T;

        public T On<T>(Func<T> function) => Platform.Invoke(function);

        public void Dispose()
        {
            Screen.Close();
            Directory.Delete(Home, true);
        }
    }
}
