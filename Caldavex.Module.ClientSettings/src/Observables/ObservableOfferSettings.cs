/*
 * Change-notifying agreement content: the text plus its FileFormat, implementing
 * IAgreementSettings. ObservableClientEnvironment creates one for AgreementSettings, and
 * FromOriginal copies both values. Content is stored as given, with no format or null checks.
 */
using Caldavex.Core.Enums;
using Caldavex.Core.Settings.Interfaces;
using MvvmCross.ViewModels;

namespace Caldavex.Module.ClientSettings.ViewModels.Observables
{
    public class ObservableOfferSettings : MvxNotifyPropertyChanged,
        IAgreementSettings
    {
        private string _content;
        private FileFormat _contentFormat;

        public string Content
        {
            get => _content;
            set => SetProperty(ref _content, value);
        }

        public FileFormat ContentFormat
        {
            get => _contentFormat;
            set => SetProperty(ref _contentFormat, value);
        }
    }
}
