/*
 * Reads a reply whose "data" array holds OfferModel entries, next to the inherited ResultModel
 * members; ResultModelOfOfferModel is the single-item form.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPagedViewModelOfOfferModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.PagedViewModel`1[[Caldavex.Mobile.Contract.Models.Offer.OfferModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfPagedViewModelOfOfferModel : ResultModel
    {
        
        /// <summary>
        /// May be null after a successful read, because the key is optional.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<OfferModel> Data { get; set; }
    
    }
}
