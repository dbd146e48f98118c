/*
 * Loads phone input formats from the phone settings service and lets the user pick a country
 * format from a bottom sheet. GetPhoneMaskAsync stores the current phone, both callbacks and the
 * token in fields, because the connectivity handler receives only event arguments. With internet
 * access it loads at once; otherwise it subscribes to connectivity changes, and the handler loads
 * once internet is reported. A load hands the first format, carrying the already typed value, to
 * the update callback, then hands the whole list to the list callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Models;
using Caldavex.Core.Services;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Services.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using MvvmCross.Plugin.Messenger;
using Caldavex.Core.ViewModels;

namespace Caldavex.Core.Helpers
{
    public class PhoneSettingsHelper : IPhoneSettingsHelper
    {
        /// <summary>
        /// Resolved from the MvvmCross container when the helper is constructed, so the service
        /// must be registered before any instance is created.
        /// </summary>
        protected IPhoneSettingsService PhoneSettingsService = Mvx.IoCProvider.Resolve<IPhoneSettingsService>();

        protected IUserDialogs UserDialogs { get; }

        /// <summary>
        /// These fields hold the arguments of the latest GetPhoneMaskAsync call. A second call
        /// overwrites them, so a later connectivity-triggered load uses the newest callbacks and
        /// token.
        /// </summary>
        private CancellationToken _cancellationToken;
        private PhoneInputData _currentPhone;
        private Action<PhoneInputData> _updatePhoneInput;
        private Action<List<PhoneInputData>> _getPhoneInputDatas;

        public PhoneSettingsHelper(IUserDialogs userDialogs)
        {
            UserDialogs = userDialogs;
        }

        /// <summary>
        /// Does nothing for a null list or for a list with fewer than two entries, since there is
        /// nothing to choose between.
        /// </summary>
        public void ChangePhoneSettings(IList<PhoneInputData> inputDatas, Action<PhoneInputData> action)
        {
            if (inputDatas != null && inputDatas.Count > 1)
            {
                var countrys = new List<ActionSheetOption>();

                var countryName = string.Empty;
                foreach (var data in inputDatas)
                {
                    try
                    {
                        // A locale with no localized country name throws here, and its option is
                        // labelled with the localized "unknown" text instead.
                        countryName = Localize.GetText("PhoneSettings.Country." + data.Locale);
                    }
                    catch (Exception)
                    {
                        countryName = Localize.GetText("PhoneSettings.Text.Unknown");
                    }

                    countrys.Add(new ActionSheetOption($"{countryName} ({data.BeginPrefix}{data.Prefix})",
                        () => 
                        {
                            // The chosen entry is rebuilt through the same factory GetInputData
                            // uses, with BeginPrefix copied over from the original, before it is
                            // handed to the caller's action.
                            var phone = PhoneInputData.FromPhoneSettingsViewModel(data);
                            phone.BeginPrefix = data.BeginPrefix;

                            action.Invoke(phone);
                        }));
                }

                var config = new ActionSheetConfig
                {
                    Title = Localize.GetText("PhoneSettings.Text.Country"),
                    UseBottomSheet = true,
                    Options = countrys.OrderBy(a => a.Text).ToList(),
                    Cancel = new ActionSheetOption(Localize.GetText("ViewModels.LocalizationViewModel.Buttons.Cancel"), () => { })
                };

                UserDialogs.ActionSheet(config);
            }
        }

        public async Task GetPhoneMaskAsync(PhoneInputData currentPhone, Action<PhoneInputData> updatePhoneInput, Action<List<PhoneInputData>> getPhoneInputDatas, CancellationToken cancellationToken)
        {
            var connectivity = Mvx.IoCProvider.Resolve<IConnectivity>();
            _currentPhone = currentPhone;
            _updatePhoneInput = updatePhoneInput;
            _getPhoneInputDatas = getPhoneInputDatas;
            _cancellationToken = cancellationToken;

            if (connectivity?.NetworkAccess == NetworkAccess.Internet)
                await GetInputData(cancellationToken);
            else
                connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
        }

        private async Task GetInputData(CancellationToken cancellationToken)
        {
            try
            {
                var inputDatasResult = await PhoneSettingsService.GetPhoneSettings(cancellationToken); 

                // If cancellation was requested while the service call ran, the result is dropped
                // and neither callback runs.
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                var inputDatas = new List<PhoneInputData>();
                // When the state is not Success, no update is sent, but an empty list still goes
                // to the list callback.
                if (inputDatasResult.ResultModel.Result.State == ResultState.Success)
                {
                    foreach (var item in inputDatasResult.ResultModel.Data)
                    {
                        inputDatas.Add(PhoneInputData.FromPhoneSettingsViewModel(item));
                    }

                    if (inputDatas.Any())
                    {
                        // The value already typed is kept on the first format, so switching
                        // formats does not clear the input. A null current phone gives an empty
                        // value.
                        var inputValue = _currentPhone?.Value ?? string.Empty;

                        var inputData = inputDatas.FirstOrDefault();
                        inputData.Value = inputValue;

                        _updatePhoneInput?.Invoke(inputData);
                    }
                }

                _getPhoneInputDatas?.Invoke(inputDatas);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Connectivity is read again from the container because the event arguments are not used.
        /// A load runs only when the new state has internet access.
        /// </summary>
        public async virtual void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            var connectivity = Mvx.IoCProvider.Resolve<IConnectivity>();
            if (connectivity?.NetworkAccess == NetworkAccess.Internet)
                await GetInputData(_cancellationToken);
        }

    }
}
