using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// OfferInfoShortViewModel model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.OfferInfoShortViewModel, Caldavex.Common.Contract")]
  public class OfferInfoShortViewModel
  {
    /// <summary>
    /// Id property
    /// </summary>
    [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Int32? Id { get; set; }


    /// <summary>
    /// Name property
    /// </summary>
    [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Name { get; set; }
  }
}
