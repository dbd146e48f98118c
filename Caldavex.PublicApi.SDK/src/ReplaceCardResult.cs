using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Cards.ReplaceCardResult, Caldavex.Mobile.Contract")]
    public class ReplaceCardResult
    {
        [JsonProperty("replaceCardState", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public ReplaceCardState? ReplaceCardState { get; set; }
    }
}
