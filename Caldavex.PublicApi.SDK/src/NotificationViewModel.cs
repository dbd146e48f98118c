using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// NotificationViewModel model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Notification.NotificationViewModel, Caldavex.Mobile.Contract")]
  public class NotificationViewModel
  {
    /// <summary>
    /// Id property
    /// </summary>
    [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Int32? Id { get; set; }


    /// <summary>
    /// Title property
    /// </summary>
    [JsonProperty("title", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Title { get; set; }


    /// <summary>
    /// Body property
    /// </summary>
    [JsonProperty("body", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Body { get; set; }


    /// <summary>
    /// CreationDate property
    /// </summary>
    [JsonProperty("creationDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public DateTimeOffset? CreationDate { get; set; }


    /// <summary>
    /// IsReaded property
    /// </summary>
    [JsonProperty("isReaded", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public bool? IsReaded { get; set; }


    /// <summary>
    /// ImageId property
    /// </summary>
    [JsonProperty("imageId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Guid? ImageId { get; set; }
  }
}
