/*
 * Holds three optional card-setting values under fixed JSON names: a maximum count and a current
 * count of main cards, plus an allowed flag. Every field is nullable, so missing keys deserialize
 * as null.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Cards.SetCardActionInfoModel, Caldavex.Mobile.Contract")]
    public class SetCardActionInfoModel
    {
        [JsonProperty("maxCountOfMainCardsForUser", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? MaxCountOfMainCardsForUser { get; set; }

        [JsonProperty("currentCountOfMainCards", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CurrentCountOfMainCards { get; set; }

        /// <summary>
        /// Null here means the key was absent or null in the JSON, which is distinct from false.
        /// </summary>
        [JsonProperty("isCardSetAllowed", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsCardSetAllowed { get; set; }

    }
}
