using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// Запрос в сервис на обработку ответа
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.ParamsRequestModel, Caldavex.PublicApi")]
  public class ParamsRequestModel
  {
    /// <summary>
    /// Список параметров с типом
    /// </summary>
    [JsonProperty("paramsList", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
    public List<ParamModel> ParamsList { get; set; }
  }
}
