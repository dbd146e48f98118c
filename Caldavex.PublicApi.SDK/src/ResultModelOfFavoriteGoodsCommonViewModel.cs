/*
 * Response envelope that wraps a FavoriteGoodsCommonViewModel under "data" beside the inherited
 * "result" status; Data stays null whenever the key is absent or null.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.WebApi.Models.FavoriteGoods.FavoriteGoodsCommonViewModel, Caldavex.Common.WebApi")]
    public class ResultModelOfFavoriteGoodsCommonViewModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public FavoriteGoodsCommonViewModel Data
        {
            get;
            set;
        }
    }
}
