/*
 * Envelope for a reply whose payload is one NotificationsCountViewModel; Newtonsoft.Json fills the
 * base ResultModel members and Data from the same JSON object.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfNotificationsCountViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.Notification.NotificationsCountViewModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfNotificationsCountViewModel : ResultModel
    {
        
        /// <summary>
        /// Callers must check for null, because an absent "data" key raises no error.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public NotificationsCountViewModel Data { get; set; }
    
    }
}
