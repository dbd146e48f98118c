/*
 * ResultModel reply whose payload is one ReferrerInfoViewModel, deserialized by Newtonsoft.Json.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfReferrerInfoViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.UserInfo.Referral.ReferrerInfoViewModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfReferrerInfoViewModel : ResultModel
    {
        
        /// <summary>
        /// Stays null if "data" is missing or null, and when serializing a null value produces no
        /// "data" key.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public ReferrerInfoViewModel Data { get; set; }
    
    }
}
