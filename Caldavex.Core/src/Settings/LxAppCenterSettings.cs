using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.Settings.Properties;

namespace Caldavex.Core.Settings
{
	/// <summary>
	/// Internal setters mean only this assembly fills these. A missing AppKey is logged, not
	/// thrown.
	/// </summary>
	public class LxAppCenterSettings : IAppCenterSettings
	{
		/// <summary>
		/// Ключ для AppCenter
		/// </summary>
		public LxRequiredPlatformSpecificValue<string> AppKey { get; internal set; }

		/// <summary>
		/// Сбор крэшей в AppCenter
		/// </summary>
		public bool EnableCrashManager { get; internal set; }

		/// <summary>
		/// Обновление SDK в AppCenter
		/// </summary>
		public bool EnableUpdateManager { get; internal set; }
	}
}
