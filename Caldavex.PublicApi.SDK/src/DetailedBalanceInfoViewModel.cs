/*
 * Wrapper whose single items list holds one DetailedBalanceItemViewModel per entry. An absent list
 * reads as null rather than empty, so check it before iterating.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.DetailedBalanceInfo.DetailedBalanceInfoViewModel, Caldavex.Common.Contract")]
    public class DetailedBalanceInfoViewModel
    {
        [JsonProperty("items", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<Caldavex.PublicApi.SDK.DetailedBalanceItemViewModel> Items { get; set; }

    }
}
