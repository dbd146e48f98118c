/*
 * Extends CardInfoModel with a PIN code string, strip numbers, an unblocking flag and a
 * CVC-required flag. SecondaryCardInfoModel builds on it to add a parent card id.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Cards.SystemApiCardInfoModel, Caldavex.SystemApi")]
    public class SystemApiCardInfoModel : CardInfoModel
    {
        [JsonProperty("pinCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PinCode { get; set; }

        /// <summary>
        /// Nested StripNumbers object with three string fields. When it is null, the whole strips
        /// key is absent from the JSON.
        /// </summary>
        [JsonProperty("strips", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public StripNumbers Strips { get; set; }

        [JsonProperty("canUnBlocking", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? CanUnBlocking { get; set; }

        [JsonProperty("isCvcCodeRequired", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsCvcCodeRequired { get; set; }

    }
}
