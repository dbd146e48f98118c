/*
 * Change-notifying crash-reporting settings: a required per-platform key value and a crash-manager
 * flag. Each raises PropertyChanged through SetProperty on change, and
 * ObservableClientEnvironment.FromOriginal fills both from the source environment's HockeyApp
 * settings.
 */
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.Settings.Properties;
using MvvmCross.ViewModels;

namespace Caldavex.Module.ClientSettings.ViewModels.Observables
{
    public class ObservableAppCenterSettings : MvxNotifyPropertyChanged, IAppCenterSettings
    {
        private LxRequiredPlatformSpecificValue<string> _appSecret;
        private bool _enableCrashManager;

        public LxRequiredPlatformSpecificValue<string> AppKey
        {
            get => _appSecret;
            set => SetProperty(ref _appSecret, value);
        }

        public bool EnableCrashManager
        {
            get => _enableCrashManager;
            set => SetProperty(ref _enableCrashManager, value);
        }
    }
}
