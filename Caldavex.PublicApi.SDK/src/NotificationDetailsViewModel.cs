using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// NotificationDetailsViewModel model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.PushNotification.NotificationDetailsViewModel, Caldavex.Mobile.Contract")]
  public class NotificationDetailsViewModel
  {
    /// <summary>
    /// NotificationId property
    /// </summary>
    [JsonProperty("notificationId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Int32? NotificationId { get; set; }


    /// <summary>
    /// Content property
    /// </summary>
    [JsonProperty("content", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Content { get; set; }


    /// <summary>
    /// ImageId property
    /// </summary>
    [JsonProperty("imageId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Guid? ImageId { get; set; }
  }
}
