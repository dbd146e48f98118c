using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Settings.RegexpConfigurationModel, Caldavex.Mobile.Contract")]
    public class RegexpConfigurationModel
    {
    }
}
