/*
 * ResultModel reply carrying a single UserEmailInfo under "data".
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfUserEmailInfo
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.UserInfo.Email.UserEmailInfo, Caldavex.Mobile.Contract")]
    public class ResultModelOfUserEmailInfo : ResultModel
    {
        
        /// <summary>
        /// A missing or null "data" leaves this null without an error, and null is skipped on
        /// output.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public UserEmailInfo Data { get; set; }
    
    }
}
