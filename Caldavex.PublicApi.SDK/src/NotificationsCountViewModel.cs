using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// NotificationsCountViewModel model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Notification.NotificationsCountViewModel, Caldavex.Mobile.Contract")]
  public class NotificationsCountViewModel
  {
    /// <summary>
    /// UnReadCount property
    /// </summary>
    [JsonProperty("unReadCount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Int32? UnReadCount { get; set; }
  }
}
