using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.AccountBalanceModel, Caldavex.Mobile.Contract")]
    public class AccountBalanceModel
    {
    }
}
