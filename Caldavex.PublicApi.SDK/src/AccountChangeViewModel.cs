using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Balance.AccountChangeViewModel, Caldavex.Mobile.Contract")]
    public class AccountChangeViewModel
    {
    }
}
