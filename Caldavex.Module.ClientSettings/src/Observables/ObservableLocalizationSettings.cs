/*
 * Change-notifying localization settings: two switches and a default language string, all filled
 * by ObservableClientEnvironment.FromOriginal. Setters raise PropertyChanged through SetProperty
 * only when the new value differs. DefaultLanguage is stored as given, with no null or empty
 * check.
 */
using Caldavex.Core.Settings.Interfaces;
using MvvmCross.ViewModels;

namespace Caldavex.Module.ClientSettings.ViewModels.Observables
{
    public class ObservableLocalizationSettings : MvxNotifyPropertyChanged,
        ILocalizationSettings
    {
        private bool _enable;
        private bool _viewLocalization;
        private string _defaultLanguage;

        public bool Enable
        {
            get => _enable;
            set => SetProperty(ref _enable, value);
        }

        public bool ViewLocalization
        {
            get => _viewLocalization;
            set => SetProperty(ref _viewLocalization, value);
        }

        public string DefaultLanguage
        {
            get => _defaultLanguage;
            set => SetProperty(ref _defaultLanguage, value);
        }
    }
}
