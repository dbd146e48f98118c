/*
 * Extends RegistrationResult with an optional integer personId, which stays null if the JSON does
 * not include that key.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Registration.SystemRegistrationResult, Caldavex.SystemApi")]
    public class SystemRegistrationResult : RegistrationResult
    {
        [JsonProperty("personId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? PersonId { get; set; }

    }
}
