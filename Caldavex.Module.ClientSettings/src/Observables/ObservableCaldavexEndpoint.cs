/*
 * Holds the server endpoint strings for the settings screen as bindable properties, and every
 * setter goes through SetProperty, which stores the value and raises a change notification when it
 * differs. ObservableClientEnvironment.FromOriginal fills all seven from the source endpoint, and
 * UpdateClientSettings reads AppUrl and FileStorageUrl once the edited environment is applied.
 */
using MvvmCross.ViewModels;
using Caldavex.Core.Settings.Interfaces;

namespace Caldavex.Module.ClientSettings.ViewModels.Observables
{
    /// <summary>
    /// Editable server endpoint values. A change to AppUrl here makes UpdateClientSettings register
    /// for push again.
    /// </summary>
    public class ObservableCaldavexEndpoint : MvxNotifyPropertyChanged, ICaldavexEndpoint
    {
        private string _appUrl;
        private string _authorizationUrl;
        private string _fileStorageUrl;
        private string _clientId;
        private string _publicKey;
        private string _offerId;
        private string _privacyId;

        public string AppUrl
        {
            get => _appUrl;
            set => SetProperty(ref _appUrl, value);
        }

        public string AuthorizationUrl
        {
            get => _authorizationUrl;
            set => SetProperty(ref _authorizationUrl, value);
        }

        /// <summary>
        /// UpdateClientSettings writes this value into the static ImageModel.ImageResourceUrl, so
        /// an edit here changes image addresses only after apply.
        /// </summary>
        public string FileStorageUrl
        {
            get => _fileStorageUrl;
            set => SetProperty(ref _fileStorageUrl, value);
        }

        public string ClientId
        {
            get => _clientId;
            set => SetProperty(ref _clientId, value);
        }

        public string PublicKey
        {
            get => _publicKey;
            set => SetProperty(ref _publicKey, value);
        }

        public string OfferId
        {
            get => _offerId;
            set => SetProperty(ref _offerId, value);
        }

        public string PrivacyId
        {
            get => _privacyId;
            set => SetProperty(ref _privacyId, value);
        }
    }
}
