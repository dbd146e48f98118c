using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// OAuthSettingsViewModel model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.OAuth.OAuthSettingsViewModel, Caldavex.Mobile.Contract")]
  public class OAuthSettingsViewModel : OAuthSettings
  {
    /// <summary>
    /// SocialSetUri property
    /// </summary>
    [JsonProperty("socialSetUri", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string SocialSetUri { get; set; }


    /// <summary>
    /// SocialLoginUri property
    /// </summary>
    [JsonProperty("socialLoginUri", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string SocialLoginUri { get; set; }
  }
}
