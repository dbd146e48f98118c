using Caldavex.Core.Settings.Interfaces;

namespace Caldavex.Core.Settings
{
	/// <summary>
	/// Defaults when config omits a value: language "ru", config translations and view key
	/// replacement off.
	/// </summary>
	public class LxLocalizationSettings : ILocalizationSettings
	{
		/// <summary>
		/// Язык по умолчанию
		/// </summary>
		public string DefaultLanguage { get; internal set; } = "ru";

		/// <summary>
		/// Включены ли переводы из конфига
		/// </summary>
		public bool Enable { get; internal set; }

		/// <summary>
		/// Заменять ли во вью на ключи
		/// </summary>
		public bool ViewLocalization { get; internal set; }
	}
}
