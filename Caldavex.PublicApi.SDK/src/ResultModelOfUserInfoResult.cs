/*
 * Gives the ResultModel envelope one UserInfoResult payload read from "data".
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfUserInfoResult
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.UserInfo.UserInfoResult, Caldavex.Mobile.Contract")]
    public class ResultModelOfUserInfoResult : ResultModel
    {
        
        /// <summary>
        /// Null when the key is missing or null, so callers must check before use.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public UserInfoResult Data { get; set; }
    
    }
}
