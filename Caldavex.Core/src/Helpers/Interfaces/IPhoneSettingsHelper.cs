/*
 * Declares a contract for picking a phone country format and for loading the available phone input
 * formats, with the connectivity event handler exposed so an implementation can retry loading once
 * the network returns.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Xamarin.Essentials;

namespace Caldavex.Core.Helpers.Interfaces
{
    public interface IPhoneSettingsHelper
    {
        public void ChangePhoneSettings(IList<PhoneInputData> inputDatas, Action<PhoneInputData> action);

        public Task GetPhoneMaskAsync(PhoneInputData currentPhone, Action<PhoneInputData> updatePhoneInput, Action<List<PhoneInputData>> getPhoneInputDatas, CancellationToken cancellationToken);
        public void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e);

    }
}
