/*
 * Adds a single NotificationViewModel payload to the fields inherited from ResultModel, and the
 * rest of the envelope comes from the base class.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfNotificationViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.Notification.NotificationViewModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfNotificationViewModel : ResultModel
    {
        
        /// <summary>
        /// Null when "data" is missing or JSON null, and never written out while null.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public NotificationViewModel Data { get; set; }
    
    }
}
