/*
 * Wraps an AttachCardState payload under "data" next to the inherited "result" status; Data is
 * left null, and omitted on writing, when there is no value.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.Cards.AttachCardState, Caldavex.Mobile.Contract")]
    public class ResultModelOfAttachCardState : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public AttachCardState Data
        {
            get;
            set;
        }
    }
}
