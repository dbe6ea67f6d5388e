// Stand-in for the Plugin.VersionTracking package (not served here): reports the running app's
// version, read from the app assembly.
using System.Reflection;
using Xamarin.Forms;

namespace Plugin.VersionTracking
{
    public static class CrossVersionTracking
    {
        public static IVersionTracking Current { get; } = new AssemblyVersionTracking();
    }

    public interface IVersionTracking
    {
        /// <summary>
        /// The version of the running app, e.g. "1.0.0".
        /// </summary>
        string CurrentVersion { get; }
    }

    /// <summary>
    /// Takes the version from the assembly of the running Application subclass, or from the entry
    /// assembly while no Application exists.
    /// </summary>
    class AssemblyVersionTracking : IVersionTracking
    {
        public string CurrentVersion
        {
            get
            {
                var app = Application.Current;
                var assembly = app != null ? app.GetType().Assembly : Assembly.GetEntryAssembly();
                if (assembly == null)
                    return null;

                // The informational version is the one the project declares; build metadata after
                // a '+' (such as a commit id) is not part of it.
                var informational = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>();
                if (informational != null && !string.IsNullOrEmpty(informational.InformationalVersion))
                    return informational.InformationalVersion.Split('+')[0];
                return assembly.GetName().Version?.ToString();
            }
        }
    }
}
