/*
 * ResultModel reply whose payload is one UserPhoneNumberInfo, mapped by Newtonsoft.Json
 * attributes.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfUserPhoneNumberInfo
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.UserInfo.Phone.UserPhoneNumberInfo, Caldavex.Mobile.Contract")]
    public class ResultModelOfUserPhoneNumberInfo : ResultModel
    {
        
        /// <summary>
        /// Optional key: its absence leaves this null, and a null value produces no "data" key on
        /// write.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public UserPhoneNumberInfo Data { get; set; }
    
    }
}
