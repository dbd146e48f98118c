using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Cards.ReplaceCardModel, Caldavex.Mobile.Contract")]
    public class ReplaceCardModel
    {
        [JsonProperty("cardNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CardNumber { get; set; }

        [JsonProperty("password", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Password { get; set; }

        [JsonProperty("cardPassword", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CardPassword { get; set; }
    }
}
