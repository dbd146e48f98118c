using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// NewEmailInfo model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.Email.NewEmailInfo, Caldavex.Mobile.Contract")]
  public class NewEmailInfo
  {
    /// <summary>
    /// Email property
    /// </summary>
    [JsonProperty("email", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Email { get; set; }
  }
}
