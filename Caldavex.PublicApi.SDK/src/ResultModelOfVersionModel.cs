/*
 * Carries one VersionModel as the payload of a ResultModel reply.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfVersionModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.WebApi.Models.VersionModel, Caldavex.Common.WebApi")]
    public class ResultModelOfVersionModel : ResultModel
    {
        
        /// <summary>
        /// Null when "data" is missing or null, and omitted from output while null.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public VersionModel Data { get; set; }
    
    }
}
