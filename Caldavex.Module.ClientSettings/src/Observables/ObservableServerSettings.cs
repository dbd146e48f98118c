/*
 * Change-notifying server-side limits and switches, each raising PropertyChanged through
 * SetProperty on change.
 */
using Caldavex.Core.Enums;
using Caldavex.Core.Settings.Interfaces;
using MvvmCross.ViewModels;

namespace Caldavex.Module.ClientSettings.ViewModels.Observables
{
    public class ObservableServerSettings : MvxNotifyPropertyChanged,
        IServerSettings
    {
        /// <summary>
        /// The three nullable fields can hold null, which is distinct from false or 0.
        /// CardNumberOfDigits is not nullable and starts at 0.
        /// </summary>
        private bool? _forceDisableInputSocial;
        private bool? _cardValidationEnabled;
        private int? _verifyPhoneCodeLength;
        private int _cardNumberOfDigits;

        public int? VerifyPhoneCodeLength
        {
            get => _verifyPhoneCodeLength;
            set => SetProperty(ref _verifyPhoneCodeLength, value);
        }

        public bool? ForceDisableInputSocial
        {
            get => _forceDisableInputSocial;
            set => SetProperty(ref _forceDisableInputSocial, value);
        }

        public int CardNumberOfDigits
        {
            get => _cardNumberOfDigits;
            set => SetProperty(ref _cardNumberOfDigits, value);
        }

        /// <summary>
        /// ObservableClientEnvironment.FromOriginal copies the other three values but not this one,
        /// so a fresh copy starts with null here.
        /// </summary>
        public bool? CardValidationEnabled
        {
            get => _cardValidationEnabled;
            set => SetProperty(ref _cardValidationEnabled, value);
        }
    }
}
