// Part of the stand-in for the phone: the services a phone head registers in DependencyService:
// system resources, the file that keeps Application.Properties, and the app's audio player.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using LanmeVex.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ConsoleHost
{
    /// <summary>The device styles (Device.Styles) that Application's resources fall back on.</summary>
    sealed class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var resources = new ResourceDictionary();
            resources[Device.Styles.TitleStyleKey] = LabelStyle(NamedSize.Title);
            resources[Device.Styles.SubtitleStyleKey] = LabelStyle(NamedSize.Subtitle);
            resources[Device.Styles.BodyStyleKey] = LabelStyle(NamedSize.Body);
            resources[Device.Styles.CaptionStyleKey] = LabelStyle(NamedSize.Caption);
            resources[Device.Styles.ListItemTextStyleKey] = LabelStyle(NamedSize.Medium);
            resources[Device.Styles.ListItemDetailTextStyleKey] = LabelStyle(NamedSize.Small);
            return resources;
        }

        static Style LabelStyle(NamedSize size)
        {
            var style = new Style(typeof(Label));
            style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(size, typeof(Label)) });
            return style;
        }
    }

    /// <summary>
    /// Keeps Application.Properties as JSON in the user's data folder
    /// (~/.local/share/LanmeVex/properties.json on Linux), so it follows HOME.
    /// </summary>
    sealed class PropertiesFile : IDeserializer
    {
        public static string Path => System.IO.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify),
            "LanmeVex", "properties.json");

        // Answers at once: Application.Properties waits on this task on the UI thread.
        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            var properties = new Dictionary<string, object>();
            if (File.Exists(Path))
            {
                try
                {
                    using (var document = JsonDocument.Parse(File.ReadAllText(Path)))
                    {
                        foreach (var property in document.RootElement.EnumerateObject())
                            properties[property.Name] = ToValue(property.Value);
                    }
                }
                catch (Exception e) when (e is JsonException || e is IOException || e is InvalidOperationException)
                {
                    Platform.Report("[error] could not read " + Path + ": " + e.Message);
                }
            }
            return Task.FromResult<IDictionary<string, object>>(properties);
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Path));
            var copy = new Dictionary<string, object>(properties);
            File.WriteAllText(Path, JsonSerializer.Serialize(copy, new JsonSerializerOptions { WriteIndented = true }));
            return Task.CompletedTask;
        }

        static object ToValue(JsonElement value)
        {
            switch (value.ValueKind)
            {
                case JsonValueKind.String: return value.GetString();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                case JsonValueKind.Null: return null;
                // A number comes back as int when it fits, else long, else double, whatever type
                // was saved: a stored long 5 is read back as int 5, unlike the platform
                // deserializers, which keep each value's type.
                case JsonValueKind.Number:
                    if (value.TryGetInt32(out int i)) return i;
                    if (value.TryGetInt64(out long l)) return l;
                    return value.GetDouble();
                // Arrays and objects come back as their raw JSON text, not as the collection that
                // was saved.
                default: return value.GetRawText();
            }
        }
    }

    /// <summary>Plays nothing: prints the sound it would play.</summary>
    sealed class ConsoleAudio : IAudio
    {
        public void PlayMp3File(string file) => Platform.Report("[sound] " + file);
    }
}
