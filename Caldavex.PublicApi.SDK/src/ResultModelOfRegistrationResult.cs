/*
 * Gives the ResultModel envelope a single RegistrationResult payload taken from "data".
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfRegistrationResult
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.Registration.RegistrationResult, Caldavex.Common.Contract")]
    public class ResultModelOfRegistrationResult : ResultModel
    {
        
        /// <summary>
        /// The serializer does not enforce this: a reply without "data" parses and leaves it null,
        /// and a null value is omitted on write.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public RegistrationResult Data { get; set; }
    
    }
}
