/*
 * Envelope whose "data" member is read as a list of RefundResultModel entries alongside the
 * ResultModel fields.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfRefundResponseModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.PublicApi.Models.Processing.RefundResponseModel, Caldavex.PublicApi")]
    public class ResultModelOfRefundResponseModel : ResultModel
    {
        
        /// <summary>
        /// Holds one entry per array element, in order, and is null, not empty, when "data" is
        /// absent.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<RefundResultModel> Data { get; set; }
    
    }
}
