/*
 * Pairs one UserActionsResult payload with the inherited ResultModel envelope for Newtonsoft.Json
 * mapping.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfUserActionsResult
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.UserActions.UserActionsResult, Caldavex.Common.Contract")]
    public class ResultModelOfUserActionsResult : ResultModel
    {
        
        /// <summary>
        /// The key is optional, so a successful read can leave this null; a null value is omitted
        /// when serialized.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public UserActionsResult Data { get; set; }
    
    }
}
