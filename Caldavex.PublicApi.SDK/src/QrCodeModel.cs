using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Cards.QrCodeModel, Caldavex.Mobile.Contract")]
    public class QrCodeModel
    {
        [JsonProperty("code", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Code { get; set; }

        [JsonProperty("lifeTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? LifeTime { get; set; }
    }
}
