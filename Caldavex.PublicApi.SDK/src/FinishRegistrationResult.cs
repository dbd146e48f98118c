/*
 * Registration outcome extending AuthResultModel with a completion flag and an auth token string.
 * FinishRegistrationResultModel has the same shape without the token.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.Registration.FinishRegistrationResult, Caldavex.Common.Contract")]
    public class FinishRegistrationResult : AuthResultModel
    {
        [JsonProperty("registrationCompleted", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? RegistrationCompleted { get; set; }

        /// <summary>
        /// Null when the JSON carries no token.
        /// </summary>
        [JsonProperty("authToken", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AuthToken { get; set; }

    }
}
