using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Caldavex.PublicApi.SDK
{
  /// <summary>
  /// PartialRequiredViewModel model
  /// </summary>
  [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.PartialRequiredViewModel, Caldavex.Common.Contract")]
  public class PartialRequiredViewModel
  {
  }
}
