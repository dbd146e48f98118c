/*
 * Push notification settings: whether to register for pushes, and the push token string.
 */
using Caldavex.Core.Attributes;

namespace Caldavex.Core.Settings.Interfaces
{
    public interface IPushNotificationSettings
    {
        [Display("Включить регистрацию пуш уведомлений?")]
        bool Enable { get; }

        [Display("Push Token")]
        string Token { get; }
    }
}
