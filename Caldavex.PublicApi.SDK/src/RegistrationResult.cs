using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Registration.RegistrationResult, Caldavex.Mobile.Contract")]
    public class RegistrationResult
    {
        [JsonProperty("authResult", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public AuthResultModel AuthResult { get; set; }

        [JsonProperty("authToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AuthToken { get; set; }
    }
}
