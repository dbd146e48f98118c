using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// NotificationRegisterModel model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.PushNotification.NotificationRegisterModel, Caldavex.Mobile.Contract")]
  public class NotificationRegisterModel
  {
    /// <summary>
    /// Token property
    /// </summary>
    [JsonProperty("token", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Token { get; set; }


    /// <summary>
    /// PlatformType property
    /// </summary>
    [JsonProperty("platformType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public PlatformType? PlatformType { get; set; }
  }
}
