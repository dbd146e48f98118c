using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// OperationModel model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.OperationModel, Caldavex.PublicApi")]
  public class OperationModel
  {
    /// <summary>
    /// OperationId property
    /// </summary>
    [JsonProperty("operationId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public string OperationId { get; set; }


    /// <summary>
    /// OperationDate property
    /// </summary>
    [JsonProperty("operationDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public DateTimeOffset? OperationDate { get; set; }
  }
}
