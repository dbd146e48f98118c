// Stand-in for Xam.Plugins.Settings (not served here): values kept in a JSON file ($LORMENIX_SETTINGS_FILE, else <local app data>/Lormenix/settings.json).
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
	public interface ISettings
	{
		string GetValueOrDefault(string key, string defaultValue);
		bool GetValueOrDefault(string key, bool defaultValue);
		bool AddOrUpdateValue(string key, string value);
		bool AddOrUpdateValue(string key, bool value);
		void Remove(string key);
	}
}

namespace Plugin.Settings
{
	public static class CrossSettings
	{
		static readonly Lazy<ISettings> current = new Lazy<ISettings>(() => new FileSettings());
		public static ISettings Current => current.Value;
	}

	public class FileSettings : ISettings
	{
		static readonly object gate = new object();

		static string FilePath => Environment.GetEnvironmentVariable("LORMENIX_SETTINGS_FILE") is string path && path.Length > 0
			? path : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Lormenix", "settings.json");

		static Dictionary<string, string> Load() => File.Exists(FilePath)
			? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, string>()
			: new Dictionary<string, string>();

		static bool Change(Action<Dictionary<string, string>> change)
		{
			lock (gate)
			{
				var values = Load();
				change(values);
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
				File.WriteAllText(FilePath, JsonConvert.SerializeObject(values, Formatting.Indented));
				return true;
			}
		}

		public string GetValueOrDefault(string key, string defaultValue)
		{
			lock (gate) return Load().TryGetValue(key, out var value) ? value : defaultValue;
		}

		public bool GetValueOrDefault(string key, bool defaultValue)
			=> bool.TryParse(GetValueOrDefault(key, null), out var value) ? value : defaultValue;

		public bool AddOrUpdateValue(string key, string value) => Change(values => values[key] = value);

		public bool AddOrUpdateValue(string key, bool value) => AddOrUpdateValue(key, value.ToString());

		public void Remove(string key) => Change(values => values.Remove(key));
	}
}
