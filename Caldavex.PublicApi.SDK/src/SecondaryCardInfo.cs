/*
 * Card description that extends CardInfo with an optional parent card id, which is left out of the
 * JSON when it is null.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Cards.SecondaryCardInfo, Caldavex.Mobile.Contract")]
    public class SecondaryCardInfo : CardInfo
    {
        [JsonProperty("parentCardId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ParentCardId { get; set; }

    }
}
