/*
 * Pairs a card number with a CVC code as plain strings. Either one left null is dropped from the
 * JSON rather than written as null.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Cards.SetCardModel, Caldavex.Mobile.Contract")]
    public class SetCardModel
    {
        [JsonProperty("cardNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CardNumber { get; set; }

        [JsonProperty("cvcCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CvcCode { get; set; }

    }
}
