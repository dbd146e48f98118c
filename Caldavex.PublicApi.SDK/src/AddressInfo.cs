using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.AddressInfo, Caldavex.Mobile.Contract")]
    public class AddressInfo
    {
    }
}
