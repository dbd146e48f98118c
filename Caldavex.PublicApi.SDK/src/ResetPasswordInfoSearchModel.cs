using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Password.ResetPasswordInfoSearchModel, Caldavex.Mobile.Contract")]
    public class ResetPasswordInfoSearchModel
    {
    }
}
