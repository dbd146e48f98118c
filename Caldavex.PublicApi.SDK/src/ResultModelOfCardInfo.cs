/*
 * Envelope pairing the inherited "result" status with one CardInfo under "data"; Data stays null
 * when the JSON has no value for it.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.Cards.CardInfo, Caldavex.Mobile.Contract")]
    public class ResultModelOfCardInfo : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public CardInfo Data
        {
            get;
            set;
        }
    }
}
