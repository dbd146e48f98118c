/*
 * Binds the "data" member of an API reply to an OAuthSettingsViewModel, while ResultModel supplies
 * the remaining envelope fields.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfOAuthSettingsViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.OAuth.OAuthSettingsViewModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfOAuthSettingsViewModel : ResultModel
    {
        
        /// <summary>
        /// Optional on read, and omitted on write when null rather than emitted as "data": null.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public OAuthSettingsViewModel Data { get; set; }
    
    }
}
