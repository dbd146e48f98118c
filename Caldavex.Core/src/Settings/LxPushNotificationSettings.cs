using Caldavex.Core.Settings.Interfaces;

namespace Caldavex.Core.Settings
{
	/// <summary>
	/// Both values stay at their defaults, false and null, until set inside this assembly.
	/// </summary>
	public class LxPushNotificationSettings : IPushNotificationSettings
	{
		/// <summary>
		/// Включена ли пуш-кампания
		/// </summary>
		public bool Enable { get; internal set; }

		/// <summary>
		/// Токен полученный в результате регистрации устройства в <see cref="Message.IMessenger"/>
		/// </summary>
		public string Token { get; internal set; }
	}
}
