using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// Модель миниатюры предложения
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.RewardThumbnail, Caldavex.Mobile.Contract")]
    public class RewardThumbnail
    {
    }
}
