/*
 * Envelope whose payload is a list of MerchantInfoModel entries, where
 * ResultModelOfMerchantInfoModel carries just one; both map the same JSON key "data".
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPagedViewModelOfMerchantInfoModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.PagedViewModel`1[[Caldavex.Mobile.Contract.Models.Merchants.MerchantInfoModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfPagedViewModelOfMerchantInfoModel : ResultModel
    {
        
        /// <summary>
        /// An array is expected here, so a single JSON object under "data" fails to deserialize.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<MerchantInfoModel> Data { get; set; }
    
    }
}
