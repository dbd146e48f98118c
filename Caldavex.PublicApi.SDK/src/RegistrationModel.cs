using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Registration.RegistrationModel, Caldavex.Mobile.Contract")]
    public class RegistrationModel
    {
        [JsonProperty("login", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Login { get; set; }

        [JsonProperty("password", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Password { get; set; }
    }
}
