/*
 * Editable analytics entry that pairs a provider type with an on/off flag. Both setters go through
 * SetProperty, so bound views get PropertyChanged only when a value actually changes.
 */
using Caldavex.Core.Settings.Analytics;
using MvvmCross.ViewModels;

namespace Caldavex.Module.ClientSettings.ViewModels.Observables
{
    public class ObservableAnalyticProperties : MvxNotifyPropertyChanged,
        ILxAnalyticProperties
    {
        private AnalyticType _analyticType;
        private bool _enable;

        public AnalyticType AnalyticType
        {
            get => _analyticType;
            set => SetProperty(ref _analyticType, value);
        }

        public bool Enable
        {
            get => _enable;
            set => SetProperty(ref _enable, value);
        }
    }
}
