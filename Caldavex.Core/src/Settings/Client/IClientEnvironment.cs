/*
 * Describes the client configuration the app reads: branding, server endpoint, crash reporting,
 * push, analytics, server-specific limits, localization, module visibility and device identity.
 * Each property is read-only, and most carry a Display attribute giving a readable label.
 * DeviceId, Platform and DeviceInfoSettings have the same names and types as in
 * IPlatformEnvironmentSettings, and BuildConfiguration matches IClientEnvironmentSettings.
 */
using Caldavex.Core.Attributes;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;
using System;
using System.Collections.Generic;

namespace Caldavex.Core.Settings.Client
{
    public enum BuildEnvironmentType
    {
        Development,
        Staging,
        Production,
        Release,
    }

    public interface IClientEnvironment
    {
        [Display("Имя клиента")]
        string AppName { get; }

        [Display("Название логотипа")]
        string AppImageSource { get; }

        [Display("Версия настроек")]
        int Version { get; }

        [Display("Данные для доступа к серверу Caldavex")]
        ICaldavexEndpoint CaldavexEndpoint { get; }

        /// <summary>
        /// Named HockeyApp but typed as the AppCenter settings, which hold the app key and the
        /// crash-manager switch.
        /// </summary>
        [Display("Настройки AppCenter")]
        IAppCenterSettings HockeyApp { get; }

        [Display("Настройки пуш оповещений")]
        IPushNotificationSettings PushNotification { get; }

        [Display("Настройки аналитики")]
        IAnalyticSettings Analytics { get; }

        [Display("Специфичные настройки сервера")]
        IServerSettings ServerSettings { get; }

        /// <summary>
        /// Free-form string key/value settings with no fixed schema in this contract.
        /// </summary>
        [Display("Специфичные настройки")]
        IDictionary<string, string> Properties { get; }

        [Display("Включение/отключение кеширования во всем приложении")]
        bool CachePolicyEnabled { get; }

        /// <summary>
        /// Along with AgreementSettings, one of the two members here without a Display label.
        /// </summary>
        BuildEnvironmentType BuildConfiguration { get; }

        [Display("Идентификатор устройства")]
        Guid DeviceId { get; }

        [Display("Платформа устройства")]
        PlatformType Platform { get; }

        [Display("Настройки устройства")]
        IDeviceInfoSettings DeviceInfoSettings { get; }

        [Display("Включение/отключение подсказок у забытых иконок")]
        bool IndicateBrokenIcons { get; }

        [Display("Включение/отключение виртуальной карты для анонима")]
        bool AnonymVirtualCard { get; }

        /// <summary>
        /// Holds the localization settings: enable flag, start-screen switch and default language.
        /// </summary>
        [Display("Включение/отключение виртуальной карты для анонима")]
        ILocalizationSettings Localization { get; }

        [Display("Настройки отображения модулей")]
        IShowOptions ShowOptions { get; }

        IAgreementSettings AgreementSettings { get; }

        [Display("Время ожидания для повторной отправки кода подтверждения")]
        int ResendCodeConfirmTime { get; }

        [Display("Включить/отключить презентационные экраны")]
        bool PrereviewScreensEnable { get; }
    }
}
