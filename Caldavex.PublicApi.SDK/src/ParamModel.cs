using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// ParamModel model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.ParamModel, Caldavex.PublicApi")]
  public class ParamModel
  {
    /// <summary>
    /// Name property
    /// </summary>
    [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Name { get; set; }


    /// <summary>
    /// Value property
    /// </summary>
    [JsonProperty("value", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string Value { get; set; }


    /// <summary>
    /// Type property
    /// </summary>
    [JsonProperty("type", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public AdditionalParamType? Type { get; set; }
  }
}
