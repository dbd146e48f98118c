/*
 * History-based counterpart of the group set. It adds a goods list of
 * FavoriteGoodsPositionViewModel entries to FavoriteGoodsHistoryViewModel and leaves the list out
 * when null.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.WebApi.Models.FavoriteGoods.FavoriteGoodsHistorySetViewModel, Caldavex.Common.WebApi")]
    public class FavoriteGoodsHistorySetViewModel : FavoriteGoodsHistoryViewModel
    {
        [JsonProperty("goods", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<Caldavex.PublicApi.SDK.FavoriteGoodsPositionViewModel> Goods { get; set; }

    }
}
