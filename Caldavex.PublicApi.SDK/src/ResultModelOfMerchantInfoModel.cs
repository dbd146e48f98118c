/*
 * Response envelope inheriting ResultModel whose payload is one MerchantInfoModel, read by
 * Newtonsoft.Json from a single API reply.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfMerchantInfoModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.Merchants.MerchantInfoModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfMerchantInfoModel : ResultModel
    {
        
        /// <summary>
        /// Optional "data" key: when it is missing or null, Data stays null, and a null Data is
        /// left out on write.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public MerchantInfoModel Data { get; set; }
    
    }
}
