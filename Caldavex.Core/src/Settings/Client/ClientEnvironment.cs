using System;
using System.Collections.Generic;
using Caldavex.Core.Settings.Client;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.Core.Settings.Client
{
	/// <summary>
	/// Build configuration, device id, platform and device info are read through from the injected
	/// settings on every access, not stored. The remaining setters are internal, so only this
	/// assembly fills them.
	/// </summary>
	public class ClientEnvironment : IClientEnvironment
	{
		private readonly IClientEnvironmentSettings _clientEnvironmentSettings;
		private readonly IPlatformEnvironmentSettings _platformSettings;
		/// <summary>
		/// Created on the first read of Properties, so that property never returns null.
		/// </summary>
		private IDictionary<string, string> _properties;

		public ClientEnvironment(IClientEnvironmentSettings clientEnvironmentSettings,
			IPlatformEnvironmentSettings platformSettings)
		{
			_clientEnvironmentSettings = clientEnvironmentSettings;
			_platformSettings = platformSettings;
		}

		/// <summary>
		/// Текущая конфигурация сборки
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public BuildEnvironmentType BuildConfiguration => _clientEnvironmentSettings.BuildConfiguration;

		/// <summary>
		/// Название приложения.
		/// Отображается в разделе Настройки / О приложении
		/// </summary>
		public string AppName { get; internal set; }

		/// <summary>
		/// Адрес логотипа мобильного приложения в форме
		/// </summary>
		public string AppImageSource { get; internal set; }

		/// <summary>
		/// Уникальный идентификатор устройства
		/// </summary>
		public Guid DeviceId => _platformSettings.DeviceId;

		/// <summary>
		/// Платформа с которой производится запрос
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public PlatformType Platform => _platformSettings.Platform;

		/// <summary>
		/// Версия клиента
		/// </summary>
		public int Version { get; internal set; }

		/// <summary>
		/// Настройки точек входа Caldavex
		/// </summary>
		public ICaldavexEndpoint CaldavexEndpoint { get; internal set; }

		/// <summary>
		/// Информация об устройстве
		/// </summary>
		public IDeviceInfoSettings DeviceInfoSettings => _platformSettings.DeviceInfoSettings;

		/// <summary>
		/// Настройка локализаций.
		/// </summary>
		public ILocalizationSettings Localization { get; internal set; } = new LxLocalizationSettings();

		/// <summary>
		/// Настройки AppCenter
		/// </summary>
		public IAppCenterSettings HockeyApp { get; internal set; }

		/// <summary>
		/// Настройки пуш-кампаний
		/// </summary>
		public IPushNotificationSettings PushNotification { get; internal set; }

		/// <summary>
		/// Настройки сервера
		/// </summary>
		public IServerSettings ServerSettings { get; internal set; }

		/// <summary>Настройки аналитики</summary>
		public IAnalyticSettings Analytics { get; internal set; }

		/// <summary>Настройки отображения</summary>
		public IShowOptions ShowOptions { get; internal set; }

		public IAgreementSettings AgreementSettings { get; internal set; } = new LxAgreementSettings();

		/// <summary>
		/// Иные настройки.
		/// Не используются самим клиентом.
		/// </summary>
		public IDictionary<string, string> Properties => _properties ??= new Dictionary<string, string>();

		/// <summary>
		/// Признак, что необходимо отображать стартовые и прелоад экраны
		/// </summary>
		public bool PrereviewScreensEnable { get; internal set; }

		/// <summary>
		/// Кеширование изображения и страниц.
		/// Включает отключение получения информации с бэка и компонентов
		/// </summary>
		public bool CachePolicyEnabled { get; internal set; }

		/// <summary>
		/// Поднимать флаг битой иконки для компонентов?
		/// Обработчик компонентов проверят действительно ли иконки битые и делает иконку по умолчанию в случае true
		/// Иначе в противном случае грузит кеш или из ресурсов иконку по умолчанию, для пустых иконок
		/// </summary>
		public bool IndicateBrokenIcons { get; internal set; }

		/// <summary>
		/// Использовать ли виртуальную карту для анонимов
		/// </summary>
		public bool AnonymVirtualCard { get; internal set; }

		/// <summary>
		/// Сколько раз можно перепосылать код подтверждения
		/// </summary>
		public int ResendCodeConfirmTime { get; internal set; }

		/// <summary>
		/// Serializes every public property, with enums written as names through
		/// StringEnumConverter. Reading Properties during serialization creates the empty
		/// dictionary. Settings objects never assigned appear as null, except Localization, which
		/// starts as an LxLocalizationSettings instance.
		/// </summary>
		public override string ToString()
		{
			return JsonConvert.SerializeObject(this, Formatting.Indented);
		}
	}
}
