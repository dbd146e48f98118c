/*
 * ResultModel reply whose payload is a single SendDeregistrationConfirmCodeResultModel, read from
 * the JSON key "data".
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfSendDeregistrationConfirmCodeResultModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.PublicApi.Models.UserInfo.SendDeregistrationConfirmCodeResultModel, Caldavex.PublicApi")]
    public class ResultModelOfSendDeregistrationConfirmCodeResultModel : ResultModel
    {
        
        /// <summary>
        /// Required.Default lets the key be missing, which leaves Data null after a successful
        /// parse; NullValueHandling.Ignore keeps a null Data out of output.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public SendDeregistrationConfirmCodeResultModel Data { get; set; }
    
    }
}
