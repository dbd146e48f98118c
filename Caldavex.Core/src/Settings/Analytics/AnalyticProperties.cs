/*
 * Defines the analytics provider choice and the two settings, provider type and on/off switch,
 * that select it.
 */
using Caldavex.Core.Attributes;

namespace Caldavex.Core.Settings.Analytics
{
    public enum AnalyticType
    {
        Google,
        Yandex
    }

    public interface ILxAnalyticProperties
    {
        [Display("Тип аналитики")]
        AnalyticType AnalyticType { get; }

        [Display("Включить аналитику?")]
        bool Enable { get; }
    }

}
