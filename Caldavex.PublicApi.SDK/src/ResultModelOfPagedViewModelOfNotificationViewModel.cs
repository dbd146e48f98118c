/*
 * List counterpart of ResultModelOfNotificationViewModel: it has the same envelope, but "data"
 * holds an array of NotificationViewModel items.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPagedViewModelOfNotificationViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.PagedViewModel`1[[Caldavex.Mobile.Contract.Models.Notification.NotificationViewModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfPagedViewModelOfNotificationViewModel : ResultModel
    {
        
        /// <summary>
        /// Null when the key is missing or null, and empty when the array is empty; order follows
        /// the reply.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<NotificationViewModel> Data { get; set; }
    
    }
}
