using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Password.ResetPasswordInfoModel, Caldavex.Mobile.Contract")]
    public class ResetPasswordInfoModel
    {
    }
}
