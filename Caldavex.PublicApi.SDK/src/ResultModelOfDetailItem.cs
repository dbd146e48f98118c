/*
 * Response envelope pairing the inherited "result" status with one DetailItem under "data"; a
 * missing or null value leaves Data null.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.Offer.DetailItem, Caldavex.Mobile.Contract")]
    public class ResultModelOfDetailItem : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public DetailItem Data
        {
            get;
            set;
        }
    }
}
