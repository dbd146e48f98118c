/*
 * Derives from RewardThumbnail and adds two optional text strings, firstLine and secondLine. A
 * line that is null is not written to the JSON.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.TwoLineText, Caldavex.Mobile.Contract")]
    public class TwoLineText : RewardThumbnail
    {
        [JsonProperty("firstLine", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FirstLine { get; set; }

        [JsonProperty("secondLine", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string SecondLine { get; set; }

    }
}
