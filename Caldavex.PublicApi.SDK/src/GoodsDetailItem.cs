using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.GoodsDetailItem, Caldavex.Mobile.Contract")]
    public class GoodsDetailItem : DetailItem
    {
        [JsonProperty("goodsId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? GoodsId { get; set; }

        [JsonProperty("rawProductName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string RawProductName { get; set; }
    }
}
