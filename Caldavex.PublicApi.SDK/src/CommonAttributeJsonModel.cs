using Newtonsoft.Json;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Общие атрибуты
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.CommonAttributeJsonModel, Caldavex.PublicApi")]
    public class CommonAttributeJsonModel
    {
    }
}
