using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// NumberTemplateViewModel model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Emissions.NumberTemplateViewModel, Caldavex.SystemApi")]
  public class NumberTemplateViewModel
  {
    /// <summary>
    /// Id property
    /// </summary>
    [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public Int32? Id { get; set; }


    /// <summary>
    /// Text property
    /// </summary>
    [JsonProperty("text", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Text { get; set; }


    /// <summary>
    /// EmissionType property
    /// </summary>
    [JsonProperty("emissionType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public EmissionTypeEnum? EmissionType { get; set; }


    /// <summary>
    /// NumberType property
    /// </summary>
    [JsonProperty("numberType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public EmissionNumberTypeEnum? NumberType { get; set; }


    /// <summary>
    /// State property
    /// </summary>
    [JsonProperty("state", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public EmissionTemplateState? State { get; set; }
  }
}
