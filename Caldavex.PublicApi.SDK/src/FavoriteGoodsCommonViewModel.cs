/*
 * Base contract for the favorite-goods view models: an id, a date range, default and maximum goods
 * counts, and a partner id. FavoriteGoodsGroupViewModel, FavoriteGoodsHistoryViewModel and
 * FavoriteGoodsViewModel derive from it, so these keys also appear in their JSON.
 */
namespace Caldavex.PublicApi.SDK
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.WebApi.Models.FavoriteGoods.FavoriteGoodsCommonViewModel, Caldavex.Common.WebApi")]
    public class FavoriteGoodsCommonViewModel
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

        /// <summary>
        /// The from/to range is not checked for order, and either end may be null.
        /// </summary>
        [JsonProperty("fromDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? FromDate { get; set; }

        [JsonProperty("toDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ToDate { get; set; }

        [JsonProperty("defaultGoodsCount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? DefaultGoodsCount { get; set; }

        /// <summary>
        /// Nothing ties maxGoodsCount to defaultGoodsCount; both are plain optional integers.
        /// </summary>
        [JsonProperty("maxGoodsCount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? MaxGoodsCount { get; set; }

        [JsonProperty("partnerId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? PartnerId { get; set; }

    }
}
