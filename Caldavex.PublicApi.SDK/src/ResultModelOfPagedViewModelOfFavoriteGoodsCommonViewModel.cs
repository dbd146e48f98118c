/*
 * Envelope for replies carrying FavoriteGoodsCommonViewModel entries as a list under "data",
 * combined with the members ResultModel declares.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPagedViewModelOfFavoriteGoodsCommonViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.PagedViewModel`1[[Caldavex.Common.WebApi.Models.FavoriteGoods.FavoriteGoodsCommonViewModel, Caldavex.Common.WebApi")]
    public class ResultModelOfPagedViewModelOfFavoriteGoodsCommonViewModel : ResultModel
    {
        
        /// <summary>
        /// A missing "data" and a JSON null both end as a null list, while an empty array ends as
        /// an empty list; only a null list is skipped when serialized.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<FavoriteGoodsCommonViewModel> Data { get; set; }
    
    }
}
