/*
 * Typed ResultModel envelope for replies carrying one NotificationDetailsViewModel under the JSON
 * key "data", deserialized with Newtonsoft.Json.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfNotificationDetailsViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.PushNotification.NotificationDetailsViewModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfNotificationDetailsViewModel : ResultModel
    {
        
        /// <summary>
        /// Required.Default makes the key optional, so a reply without "data" still parses and Data
        /// is null; NullValueHandling.Ignore drops it from output when null.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public NotificationDetailsViewModel Data { get; set; }
    
    }
}
