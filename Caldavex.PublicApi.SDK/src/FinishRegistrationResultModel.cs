/*
 * Registration outcome extending AuthResultModel with only a nullable completion flag. Unlike
 * FinishRegistrationResult, it declares no auth token key, and the flag is left out of the output
 * when null.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.Registration.FinishRegistrationResultModel, Caldavex.Common.Contract")]
    public class FinishRegistrationResultModel : AuthResultModel
    {
        [JsonProperty("registrationCompleted", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? RegistrationCompleted { get; set; }

    }
}
