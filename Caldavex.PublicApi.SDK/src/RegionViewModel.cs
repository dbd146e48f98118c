using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Location.RegionViewModel, Caldavex.Mobile.Contract")]
    public class RegionViewModel
    {
    }
}
