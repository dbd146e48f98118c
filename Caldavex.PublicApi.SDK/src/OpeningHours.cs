using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// OpeningHours model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Merchants.ScheduleModel+OpeningHours, Caldavex.Mobile.Contract")]
  public class OpeningHours
  {
    /// <summary>
    /// To property
    /// </summary>
    [JsonProperty("to", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string To { get; set; }


    /// <summary>
    /// From property
    /// </summary>
    [JsonProperty("from", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string From { get; set; }
  }
}
