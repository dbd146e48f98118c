/*
 * Typed envelope adding one SetCardActionInfoModel payload to the fields from ResultModel.
 */
using Newtonsoft.Json;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfSetCardActionInfoModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.Cards.SetCardActionInfoModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfSetCardActionInfoModel : ResultModel
    {
        
        /// <summary>
        /// Null if "data" is absent or null, and written only when set.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public SetCardActionInfoModel Data { get; set; }
    
    }
}
