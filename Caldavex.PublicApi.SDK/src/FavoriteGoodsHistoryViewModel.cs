/*
 * Favorite-goods contract keyed by a history time period and a brand. It adds these and a personal
 * offer name to the common members.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.WebApi.Models.FavoriteGoods.FavoriteGoodsHistoryViewModel, Caldavex.Common.WebApi")]
    public class FavoriteGoodsHistoryViewModel : FavoriteGoodsCommonViewModel
    {
        /// <summary>
        /// StringEnumConverter sends the TimePeriodType member name, not its number, so the JSON
        /// and this enum must agree on names.
        /// </summary>
        [JsonProperty("historyTimePeriod", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public TimePeriodType? HistoryTimePeriod { get; set; }

        [JsonProperty("brand", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ShortBrandViewModel Brand { get; set; }

        [JsonProperty("personalOfferName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonalOfferName { get; set; }

    }
}
