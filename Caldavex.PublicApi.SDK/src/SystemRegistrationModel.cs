/*
 * Extends RegistrationModel with one optional withoutCall flag. When it is null the key is not
 * written at all, which differs from sending false.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Registration.SystemRegistrationModel, Caldavex.SystemApi")]
    public class SystemRegistrationModel : RegistrationModel
    {
        [JsonProperty("withoutCall", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? WithoutCall { get; set; }

    }
}
