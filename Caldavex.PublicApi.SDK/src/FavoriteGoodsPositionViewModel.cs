/*
 * One slot in a favorite-goods list: its position, whether it may be changed, the good placed
 * there, when it last changed, and its position type. Both set contracts hold lists of these.
 */
namespace Caldavex.PublicApi.SDK
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.WebApi.Models.FavoriteGoods.FavoriteGoodsPositionViewModel, Caldavex.Common.WebApi")]
    public class FavoriteGoodsPositionViewModel
    {
        [JsonProperty("position", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Position { get; set; }

        [JsonProperty("allowChange", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? AllowChange { get; set; }

        /// <summary>
        /// The nested good is itself a FavoriteGoodsViewModel, so it carries all the common
        /// members, including its own date range and counts.
        /// </summary>
        [JsonProperty("good", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Caldavex.PublicApi.SDK.FavoriteGoodsViewModel Good { get; set; }

        [JsonProperty("lastChanged", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? LastChanged { get; set; }

        /// <summary>
        /// StringEnumConverter writes this enum by member name.
        /// </summary>
        [JsonProperty("positionType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public PositionType? PositionType { get; set; }

    }
}
