/*
 * ResultModel reply carrying one ReplaceCardResult under the JSON key "data".
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfReplaceCardResult
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.Cards.ReplaceCardResult, Caldavex.Mobile.Contract")]
    public class ResultModelOfReplaceCardResult : ResultModel
    {
        
        /// <summary>
        /// Null when absent or null in the reply, so check for null before reading it.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public ReplaceCardResult Data { get; set; }
    
    }
}
