/*
 * Configures AppCenter crash reporting: an app key held as a required platform-specific value, and
 * a switch for sending crashes.
 */
using Caldavex.Core.Attributes;
using Caldavex.Core.Settings.Properties;

namespace Caldavex.Core.Settings.Interfaces
{
    public interface IAppCenterSettings
    {
        [Display("Ключ приложения в AppCenter")]
        LxRequiredPlatformSpecificValue<string> AppKey { get; }

        [Display("Включить отправку крашей в AppCenter?")]
        bool EnableCrashManager { get; }
    }
}
