/*
 * Holds a list of BrandModel entries alongside the envelope members inherited from ResultModel.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPagedViewModelOfBrandModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.PagedViewModel`1[[Caldavex.Mobile.Contract.Models.Brands.BrandModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfPagedViewModelOfBrandModel : ResultModel
    {
        
        /// <summary>
        /// Each element of the JSON array under "data" becomes one BrandModel, in the same order;
        /// duplicates are kept as separate entries.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<BrandModel> Data { get; set; }
    
    }
}
