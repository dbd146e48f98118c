/*
 * Adds a DetailItem list, read from the JSON key "data", to the envelope fields inherited from
 * ResultModel.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPagedViewModelOfDetailItem
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.PagedViewModel`1[[Caldavex.Mobile.Contract.Models.Offer.DetailItem, Caldavex.Mobile.Contract")]
    public class ResultModelOfPagedViewModelOfDetailItem : ResultModel
    {
        
        /// <summary>
        /// An absent key leaves this null, and a null list is dropped from output instead of being
        /// written as null.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<DetailItem> Data { get; set; }
    
    }
}
