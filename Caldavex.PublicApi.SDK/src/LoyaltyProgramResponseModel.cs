using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Processing.LoyaltyProgramResponseModel, Caldavex.Mobile.Contract")]
    public class LoyaltyProgramResponseModel
    {
    }
}
