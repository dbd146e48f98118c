/*
 * Pairs the inherited ResultModel fields with one MoneyViewModel payload, so Newtonsoft.Json maps
 * a whole response body onto one object.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfMoneyViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.MoneyViewModel, Caldavex.Common.Contract")]
    public class ResultModelOfMoneyViewModel : ResultModel
    {
        
        /// <summary>
        /// An absent or null "data" leaves this null, and serialization skips it while it is null.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public MoneyViewModel Data { get; set; }
    
    }
}
