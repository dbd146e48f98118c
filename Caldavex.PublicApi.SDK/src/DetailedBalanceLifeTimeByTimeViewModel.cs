/*
 * One date-based lifetime record of a balance, pairing an amount with a date.
 * DetailedBalanceItemViewModel holds these in its lifeTimesByTime list. Both members are optional
 * and are left out when null.
 */
namespace Caldavex.PublicApi.SDK
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;


    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.DetailedBalanceInfo.DetailedBalanceLifeTimeByTimeViewModel, Caldavex.Common.Contract")]
    public class DetailedBalanceLifeTimeByTimeViewModel
    {
        [JsonProperty("amount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Amount { get; set; }

        [JsonProperty("date", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Date { get; set; }

    }
}
