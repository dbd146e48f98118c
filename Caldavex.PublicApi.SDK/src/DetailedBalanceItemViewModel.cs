/*
 * Balance entry for one currency: the amounts, an account-blocked flag, and two lists that break
 * the balance down by date and by period. It nests CurrencyInfoModel and the two
 * DetailedBalanceLifeTime view models. The parent DetailedBalanceInfoViewModel collects these
 * entries in its items list.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.DetailedBalanceInfo.DetailedBalanceItemViewModel, Caldavex.Common.Contract")]
    public class DetailedBalanceItemViewModel
    {
        [JsonProperty("currency", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CurrencyInfoModel Currency { get; set; }

        [JsonProperty("amount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Amount { get; set; }

        /// <summary>
        /// Kept separate from amount. Nothing here relates the two, so no sum or difference between
        /// them is implied.
        /// </summary>
        [JsonProperty("notActivatedAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? NotActivatedAmount { get; set; }

        [JsonProperty("accountIsBlocked", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? AccountIsBlocked { get; set; }

        /// <summary>
        /// Either list may be null or empty independently of the other.
        /// </summary>
        [JsonProperty("lifeTimesByTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<Caldavex.PublicApi.SDK.DetailedBalanceLifeTimeByTimeViewModel> LifeTimesByTime { get; set; }

        [JsonProperty("lifeTimesByPeriod", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<Caldavex.PublicApi.SDK.DetailedBalanceLifeTimeByPeriodViewModel> LifeTimesByPeriod { get; set; }

    }
}
