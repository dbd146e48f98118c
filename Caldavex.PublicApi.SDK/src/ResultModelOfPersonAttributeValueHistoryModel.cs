/*
 * Typed ResultModel reply carrying one PersonAttributeValueHistoryModel payload, mapped from JSON
 * by Newtonsoft.Json.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPersonAttributeValueHistoryModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.WebApi.Models.UserAttributeValues.PersonAttributeValueHistoryModel, Caldavex.Common.WebApi")]
    public class ResultModelOfPersonAttributeValueHistoryModel : ResultModel
    {
        
        /// <summary>
        /// Read from "data"; with Required.Default the key may be missing, in which case Data is
        /// null, and a null value is not serialized.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public PersonAttributeValueHistoryModel Data { get; set; }
    
    }
}
