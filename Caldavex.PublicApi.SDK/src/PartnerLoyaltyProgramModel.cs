using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// Информация о благодарственной программе партнера
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.WebSites.Common.Models.PartnerLoyaltyProgramModel, Caldavex.WebSites.Common")]
  public class PartnerLoyaltyProgramModel
  {
    /// <summary>
    /// Идентификатор благодарственной программы партнера
    /// </summary>
    [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public int? Id { get; set; }


    /// <summary>
    /// Имя благодарственной программы партнера
    /// </summary>
    [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Name { get; set; }
  }
}
