using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Location.RegionDataModel, Caldavex.Mobile.Contract")]
    public class RegionDataModel
    {
    }
}
