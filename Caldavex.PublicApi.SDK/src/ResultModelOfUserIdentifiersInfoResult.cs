/*
 * Envelope whose payload is one UserIdentifiersInfoResult, filled by Newtonsoft.Json together with
 * the members ResultModel declares.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfUserIdentifiersInfoResult
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.UserInfo.Identifier.UserIdentifiersInfoResult, Caldavex.Mobile.Contract")]
    public class ResultModelOfUserIdentifiersInfoResult : ResultModel
    {
        
        /// <summary>
        /// Optional: no exception is raised when "data" is absent, only a null property results,
        /// and a null value is not written when serializing.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public UserIdentifiersInfoResult Data { get; set; }
    
    }
}
