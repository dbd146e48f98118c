using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// PartnerViewModel model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Partner.PartnerViewModel, Caldavex.SystemApi")]
  public class PartnerViewModel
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
