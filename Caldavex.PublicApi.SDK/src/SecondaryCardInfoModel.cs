/*
 * Extends SystemApiCardInfoModel with an optional parent card id. A null id is left out of the
 * serialized JSON entirely.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Cards.SecondaryCardInfoModel, Caldavex.SystemApi")]
    public class SecondaryCardInfoModel : SystemApiCardInfoModel
    {
        [JsonProperty("parentCardId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ParentCardId { get; set; }

    }
}
