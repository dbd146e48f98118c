/*
 * Change-notifying holder for device details: build, bundle, model, system version, version and an
 * emulator flag. ObservableClientEnvironment.FromOriginal fills all six from the source
 * environment.
 */
using Caldavex.Core.Settings.Interfaces;
using MvvmCross.ViewModels;

namespace Caldavex.Module.ClientSettings.ViewModels.Observables
{
    public class ObservableDeviceInfoSettings : MvxNotifyPropertyChanged,
        IDeviceInfoSettings
    {
        private string _build;
        private string _bundle;
        private string _deviceModel;
        private bool _isEmulator;
        private string _systemVersion;
        private string _version;

        /// <summary>
        /// Like every setter here, SetProperty compares the new value with the stored one and
        /// raises PropertyChanged only when they differ, so setting the same Build string twice
        /// notifies once.
        /// </summary>
        public string Build
        {
            get => _build;
            set => SetProperty(ref _build, value);
        }

        public string Bundle
        {
            get => _bundle;
            set => SetProperty(ref _bundle, value);
        }

        public string DeviceModel
        {
            get => _deviceModel;
            set => SetProperty(ref _deviceModel, value);
        }

        public string SystemVersion
        {
            get => _systemVersion;
            set => SetProperty(ref _systemVersion, value);
        }

        public string Version
        {
            get => _version;
            set => SetProperty(ref _version, value);
        }

        public bool IsEmulator
        {
            get => _isEmulator;
            set => SetProperty(ref _isEmulator, value);
        }
    }
}
