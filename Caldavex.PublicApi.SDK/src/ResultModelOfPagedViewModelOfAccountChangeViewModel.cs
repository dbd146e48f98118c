/*
 * ResultModel envelope whose payload is a list of AccountChangeViewModel items, read by
 * Newtonsoft.Json from a JSON array under the key "data".
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPagedViewModelOfAccountChangeViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.PagedViewModel`1[[Caldavex.Common.Contract.Model.UserInfo.DetailedBalanceInfo.AccountChangeViewModel, Caldavex.Common.Contract")]
    public class ResultModelOfPagedViewModelOfAccountChangeViewModel : ResultModel
    {
        
        /// <summary>
        /// An empty array gives an empty list, while a missing or null "data" leaves Data null, so
        /// both cases need handling; item order follows the JSON array.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<AccountChangeViewModel> Data { get; set; }
    
    }
}
