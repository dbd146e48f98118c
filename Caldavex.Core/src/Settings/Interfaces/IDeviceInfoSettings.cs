/*
 * Describes the running device and app build: build number, bundle identifier, device model, OS
 * version and app version, all as strings, plus an emulator flag.
 */
using Caldavex.Core.Attributes;

namespace Caldavex.Core.Settings.Interfaces
{
    public interface IDeviceInfoSettings
    {
        [Display("Номер сборки")]
        string Build { get; }

        [Display("Уникальный идентификатор приложения")]
        string Bundle { get; }

        [Display("Модель устройства")]
        string DeviceModel { get; }

        [Display("Системная версия")]
        string SystemVersion { get; }

        [Display("Версия приложения")]
        string Version { get; }

        [Display("Это эмулятор?")]
        bool IsEmulator { get; }
    }
}
