/*
 * A single favorite good with its goods code, barcode and name, on top of the common
 * favorite-goods members.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.WebApi.Models.FavoriteGoods.FavoriteGoodsViewModel, Caldavex.Common.WebApi")]
    public class FavoriteGoodsViewModel : FavoriteGoodsCommonViewModel
    {
        /// <summary>
        /// Both codes are strings, so leading zeros survive the round trip, which a numeric type
        /// would drop.
        /// </summary>
        [JsonProperty("codeGood", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CodeGood { get; set; }

        [JsonProperty("barCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string BarCode { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

    }
}
