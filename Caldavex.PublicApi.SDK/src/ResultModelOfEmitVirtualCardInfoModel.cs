/*
 * Envelope for an EmitVirtualCardInfoModel payload under "data" next to the inherited "result"
 * status; Data is left null when the JSON has no value and is omitted on writing.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.Cards.EmitVirtualCardInfoModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfEmitVirtualCardInfoModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public EmitVirtualCardInfoModel Data
        {
            get;
            set;
        }
    }
}
