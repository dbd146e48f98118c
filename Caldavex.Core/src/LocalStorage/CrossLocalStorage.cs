/*
 * Stores and reads string and bool settings by key, forwarding every call to the shared
 * Plugin.Settings instance.
 */
namespace Caldavex.Core.LocalStorage
{
	public class CrossLocalStorage : ILocalStorage
	{
		/// <summary>
		/// Looked up on each call rather than held, so every operation uses whatever
		/// CrossSettings.Current returns at that moment.
		/// </summary>
		private static Plugin.Settings.Abstractions.ISettings Current 
			=> Plugin.Settings.CrossSettings.Current;

		public bool AddOrUpdateValue(string key, string value)
		{
			return Current.AddOrUpdateValue(key, value);
		}
		
		public string GetValueOrDefault(string key, string defaultValue)
		{
			return Current.GetValueOrDefault(key, defaultValue);
		}

		public bool AddOrUpdateValue(string key, bool value)
		{
			return Current.AddOrUpdateValue(key, value);
		}

		public bool GetValueOrDefault(string key, bool defaultValue)
		{
			return Current.GetValueOrDefault(key, defaultValue);
		}

		public void Remove(string key)
		{
			Current.Remove(key);
		}
	}
}
