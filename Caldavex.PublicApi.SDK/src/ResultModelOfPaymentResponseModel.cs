/*
 * Envelope whose "data" member is read as a list of PaymentOperationResultModel entries, beside
 * the fields from ResultModel.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPaymentResponseModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.PublicApi.Models.Processing.PaymentResponseModel, Caldavex.PublicApi")]
    public class ResultModelOfPaymentResponseModel : ResultModel
    {
        
        /// <summary>
        /// A JSON array is needed here; an absent or null "data" leaves the list null, which
        /// callers must check.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<PaymentOperationResultModel> Data { get; set; }
    
    }
}
