/*
 * Holds three independent strings, strip1 through strip3, and serves as the strips property of
 * SystemApiCardInfoModel. Each string is optional and omitted from the JSON when null, so a
 * payload may carry any subset.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Cards.StripNumbers, Caldavex.SystemApi")]
    public class StripNumbers
    {
        [JsonProperty("strip1", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Strip1 { get; set; }

        [JsonProperty("strip2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Strip2 { get; set; }

        [JsonProperty("strip3", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Strip3 { get; set; }

    }
}
