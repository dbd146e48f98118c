/*
 * Extends the goods-group contract with a goods list of positioned entries. One object thus
 * carries the group data, the common range and counts, and the goods themselves.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.WebApi.Models.FavoriteGoods.FavoriteGoodsGroupSetViewModel, Caldavex.Common.WebApi")]
    public class FavoriteGoodsGroupSetViewModel : FavoriteGoodsGroupViewModel
    {
        [JsonProperty("goods", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<Caldavex.PublicApi.SDK.FavoriteGoodsPositionViewModel> Goods { get; set; }

    }
}
