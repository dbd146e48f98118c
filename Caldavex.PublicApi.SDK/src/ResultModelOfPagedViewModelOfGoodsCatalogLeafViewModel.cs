/*
 * Wraps a list of GoodsCatalogLeafViewModel items as the payload of a ResultModel reply.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPagedViewModelOfGoodsCatalogLeafViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.PagedViewModel`1[[Caldavex.Common.WebApi.Models.GoodsCatalog.GoodsCatalogLeafViewModel, Caldavex.Common.WebApi")]
    public class ResultModelOfPagedViewModelOfGoodsCatalogLeafViewModel : ResultModel
    {
        
        /// <summary>
        /// Optional key: a reply without it still parses and leaves this null, and on write a null
        /// list is omitted rather than sent as "data": null.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<GoodsCatalogLeafViewModel> Data { get; set; }
    
    }
}
