/*
 * ResultModel reply whose payload is a list of GoodsCatalogBaseViewModel items, deserialized by
 * Newtonsoft.Json from the "data" array.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPagedViewModelOfGoodsCatalogBaseViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.PagedViewModel`1[[Caldavex.Common.WebApi.Models.GoodsCatalog.GoodsCatalogBaseViewModel, Caldavex.Common.WebApi")]
    public class ResultModelOfPagedViewModelOfGoodsCatalogBaseViewModel : ResultModel
    {
        
        /// <summary>
        /// Holds one element per entry of the JSON array, in order, and stays null when "data" is
        /// missing or null.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<GoodsCatalogBaseViewModel> Data { get; set; }
    
    }
}
