using Caldavex.Core.Settings.Interfaces;

namespace Caldavex.Core.Settings
{
	/// <summary>
	/// Plain data holder with public setters; every string is null and IsEmulator false until
	/// assigned.
	/// </summary>
	public class DeviceInfoSettings : IDeviceInfoSettings
	{
		/// <summary>
		/// Модель устройства.
		/// Например, Nexus
		/// </summary>
		public string DeviceModel { get; set; }

		/// <summary>
		/// Версия системы.
		/// Например, 7.1.1
		/// </summary>
		public string SystemVersion { get; set; }

		/// <summary>
		/// Название приложения.
		/// Например, Caldavex
		/// </summary>
		public string Version { get; set; }

		/// <summary>
		/// Bundle ID.
		/// Например, com.company.appname
		/// </summary>
		public string Build { get; set; }

		/// <summary>
		/// Id сборки пакета.
		/// Для Android – VersionCode, на iOS – CFBundleVersion.
		/// Например, 496
		/// </summary>
		public string Bundle { get; set; }

		/// <summary>
		/// Признак, что приложение запущено на эмуляторе
		/// </summary>
		public bool IsEmulator { get; set; }
	}
}
