/*
 * Works with phone input data. It changes settings over a list of inputs and loads a phone mask
 * asynchronously, handing results back through callbacks.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Models;

namespace Caldavex.Core.Helpers.Interfaces
{
    public interface IPhoneSettingsHelper
    {
        void ChangePhoneSettings(
            IList<PhoneInputData> inputDatas,
            Action<PhoneInputData> action);

        /// <summary>
        /// Delivers its output through two callbacks instead of a return value: one for the current
        /// phone, one for the full list.
        /// </summary>
        Task GetPhoneMaskAsync(
            PhoneInputData currentPhone, 
            Action<PhoneInputData> updatePhoneInput,
            Action<List<PhoneInputData>> getPhoneInputDatas,
            CancellationToken cancellationToken);
    }
}
