/*
 * Envelope for a BeginAttachCardResultModel payload under "data" next to the inherited "result"
 * status; a null or missing payload leaves Data null and drops it when serializing.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.Cards.BeginAttachCardResultModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfBeginAttachCardResultModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public BeginAttachCardResultModel Data
        {
            get;
            set;
        }
    }
}
