using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Attributes.JsonValueModel, Caldavex.Mobile.Contract")]
    public class JsonValueModel
    {
    }
}
