/*
 * One period-based lifetime record of a balance: activation and expiration amounts tied to a
 * Period value, all optional.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;


    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.DetailedBalanceInfo.DetailedBalanceLifeTimeByPeriodViewModel, Caldavex.Common.Contract")]
    public class DetailedBalanceLifeTimeByPeriodViewModel
    {
        [JsonProperty("activationAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? ActivationAmount { get; set; }

        [JsonProperty("expirationAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? ExpirationAmount { get; set; }

        /// <summary>
        /// StringEnumConverter writes and reads Period by member name instead of numeric value, so
        /// renaming an enum member changes the wire format.
        /// </summary>
        [JsonProperty("period", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public Period? Period { get; set; }

    }
}
