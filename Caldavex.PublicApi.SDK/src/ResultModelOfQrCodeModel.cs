/*
 * Carries one QrCodeModel as the payload of a ResultModel reply.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfQrCodeModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.PublicApi.Models.Cards.QrCodeModel, Caldavex.PublicApi")]
    public class ResultModelOfQrCodeModel : ResultModel
    {
        
        /// <summary>
        /// Null when the reply has no "data" or sends null, and skipped on output while null.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public QrCodeModel Data { get; set; }
    
    }
}
