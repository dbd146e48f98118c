/*
 * Wraps one string for two-factor authentication, mapped to the JSON property value.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.TwoFactorAuthenticationDataModel, Caldavex.PublicApi")]
    public class TwoFactorAuthenticationDataModel
    {
        /// <summary>
        /// Omitted from the JSON when null, and Required.Default allows it to be absent.
        /// </summary>
        [JsonProperty("value", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Value { get; set; }
    }
}
