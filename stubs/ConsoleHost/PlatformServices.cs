// Part of the stand-in for the phone: what Xamarin.Forms asks of a platform (Device.PlatformServices,
// the animation ticker and Device.Info), done plainly on the host's UI thread.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ConsoleHost
{
    sealed class ConsolePlatformServices : IPlatformServices
    {
        readonly UiThread ui;

        public ConsolePlatformServices(UiThread ui)
        {
            this.ui = ui;
        }

        public bool IsInvokeRequired => !ui.IsCurrent;

        public string RuntimePlatform => "Console";

        /// <summary>
        /// Always Light in this stub, where a phone reports the theme the system is set to.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => ui.Post(action);

        public void StartTimer(TimeSpan interval, Func<bool> callback) => ui.StartTimer(interval, callback);

        public Ticker CreateTicker() => new ConsoleTicker(ui);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return Convert.ToHexString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
        }

        // The sizes of Android's defaults, in device-independent units.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            return new HttpClient().GetStreamAsync(uri, cancellationToken);
        }

        /// <summary>
        /// Throws in this stub, where a phone platform returns the app's isolated storage.
        /// </summary>
        public IIsolatedStorageFile GetUserStoreForApplication()
        {
            throw new NotSupportedException("The console host has no isolated storage.");
        }

        /// <summary>
        /// Only reports the URI, where a phone opens it in the matching app.
        /// </summary>
        public void OpenUriAction(Uri uri) => Platform.Report("[open] " + uri);

        public void QuitApplication() => Platform.Report("[quit]");

        // Nothing is drawn, so every view measures as one line of text.
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            // Every view gets a height of 20 and the width it is offered, or 100 when the width is
            // unbounded. A phone measures the native control instead.
            double width = double.IsInfinity(widthConstraint) ? 100 : widthConstraint;
            return new SizeRequest(new Size(width, 20));
        }
    }

    /// <summary>Drives Forms animations: a 16 ms tick on the host's timers while any runs.</summary>
    sealed class ConsoleTicker : Ticker
    {
        const int Step = 16;
        readonly UiThread ui;
        HostTimer timer;

        public ConsoleTicker(UiThread ui)
        {
            this.ui = ui;
        }

        protected override void EnableTimer()
        {
            HostTimer mine = null;
            mine = ui.StartTimer(TimeSpan.FromMilliseconds(Step), () =>
            {
                SendSignals(Step);
                return timer == mine;
            });
            timer = mine;
        }

        protected override void DisableTimer()
        {
            if (timer != null)
                ui.StopTimer(timer);
            timer = null;
        }
    }

    /// <summary>A phone-sized portrait screen.</summary>
    sealed class ConsoleDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);

        public override Size ScaledScreenSize => new Size(360, 640);

        public override double ScalingFactor => 3;
    }
}
