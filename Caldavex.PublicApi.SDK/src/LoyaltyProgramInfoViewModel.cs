using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Coupons.LoyaltyProgramInfoViewModel, Caldavex.Mobile.Contract")]
    public class LoyaltyProgramInfoViewModel
    {
    }
}
