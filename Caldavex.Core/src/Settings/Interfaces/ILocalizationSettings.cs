/*
 * Controls app localization: a master switch, whether the localization start screen is shown, and
 * the default language string.
 */
using Caldavex.Core.Attributes;

namespace Caldavex.Core.Settings.Interfaces
{
    public interface ILocalizationSettings
    {
        [Display("Включить локализацию для приложения?")]
        bool Enable { get; }

        [Display("Включение/отключение стартового экрана с локализацией")]
        bool ViewLocalization { get; }

        [Display("Язык по умолчанию")]
        string DefaultLanguage { get; }
    }
}
