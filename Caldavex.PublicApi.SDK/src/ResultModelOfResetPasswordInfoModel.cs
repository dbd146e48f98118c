/*
 * Envelope combining the inherited ResultModel members with one ResetPasswordInfoModel payload,
 * bound by Newtonsoft.Json.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfResetPasswordInfoModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.Password.ResetPasswordInfoModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfResetPasswordInfoModel : ResultModel
    {
        
        /// <summary>
        /// Optional on read, and a null value is dropped from serialized output instead of being
        /// written as null.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public ResetPasswordInfoModel Data { get; set; }
    
    }
}
