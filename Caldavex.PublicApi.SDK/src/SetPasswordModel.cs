/*
 * Wraps a single password string under the JSON key password. A null Password is omitted when
 * serialized.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Password.SetPasswordModel, Caldavex.Mobile.Contract")]
    public class SetPasswordModel
    {
        [JsonProperty("password", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Password { get; set; }

    }
}
