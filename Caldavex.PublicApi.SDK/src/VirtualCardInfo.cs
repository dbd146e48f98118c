/*
 * Extends CardInfo with a qrContent string, which is left out of the JSON when null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Cards.VirtualCardInfo, Caldavex.Mobile.Contract")]
    public class VirtualCardInfo : CardInfo
    {

        [JsonProperty("qrContent", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string QrContent
        { get; set; }
    }
}
