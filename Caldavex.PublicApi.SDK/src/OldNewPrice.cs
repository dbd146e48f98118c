using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// OldNewPrice model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.OldNewPrice, Caldavex.Mobile.Contract")]
  public class OldNewPrice : RewardThumbnail
  {
    /// <summary>
    /// OldPrice property
    /// </summary>
    [JsonProperty("oldPrice", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string OldPrice { get; set; }


    /// <summary>
    /// NewPrice property
    /// </summary>
    [JsonProperty("newPrice", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string NewPrice { get; set; }
  }
}
