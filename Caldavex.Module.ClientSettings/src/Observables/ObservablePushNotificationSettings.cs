/*
 * Push notification settings with a stored, change-notifying Enable switch and a Token that is not
 * stored.
 */
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Settings.Interfaces;
using MvvmCross;
using MvvmCross.ViewModels;

namespace Caldavex.Module.ClientSettings.ViewModels.Observables
{
    public class ObservablePushNotificationSettings : MvxNotifyPropertyChanged,
        IPushNotificationSettings
    {
        private bool _enable;

        public bool Enable
        {
            get => _enable;
            set => SetProperty(ref _enable, value);
        }

        /// <summary>
        /// Resolved from the IoC container on every read. Returns an empty string when no
        /// IPushNotification is registered and raises no PropertyChanged.
        /// </summary>
        public string Token => Mvx.IoCProvider.TryResolve(out IPushNotification pushNotification)
            ? pushNotification.Token
            : string.Empty;
    }
}
