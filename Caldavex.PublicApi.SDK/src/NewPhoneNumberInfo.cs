using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// NewPhoneNumberInfo model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.Phone.NewPhoneNumberInfo, Caldavex.Mobile.Contract")]
  public class NewPhoneNumberInfo
  {
    /// <summary>
    /// PhoneNumber property
    /// </summary>
    [JsonProperty("phoneNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string PhoneNumber { get; set; }
  }
}
