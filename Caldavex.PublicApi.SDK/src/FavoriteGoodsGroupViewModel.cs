/*
 * Favorite-goods contract for a goods group. It adds the group's id and name and a personal offer
 * name to the common members. FavoriteGoodsGroupSetViewModel extends it with the goods list.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.WebApi.Models.FavoriteGoods.FavoriteGoodsGroupViewModel, Caldavex.Common.WebApi")]
    public class FavoriteGoodsGroupViewModel : FavoriteGoodsCommonViewModel
    {
        [JsonProperty("goodsGroupId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? GoodsGroupId { get; set; }

        [JsonProperty("goodsGroupName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string GoodsGroupName { get; set; }

        /// <summary>
        /// The same key also appears in FavoriteGoodsHistoryViewModel, declared separately in each
        /// branch.
        /// </summary>
        [JsonProperty("personalOfferName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonalOfferName { get; set; }

    }
}
