using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.ImageWithText, Caldavex.Mobile.Contract")]
    public class ImageWithText
    {
        [JsonProperty("imageId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? ImageId { get; set; }

        [JsonProperty("header", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Header { get; set; }

        [JsonProperty("footer", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Footer { get; set; }
    }
}
