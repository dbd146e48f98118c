/*
 * Response envelope that wraps a CommonAttributeJsonModel under "data" together with the inherited
 * "result" status; a missing or null data value leaves Data null.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.PublicApi.Models.CommonAttributeJsonModel, Caldavex.PublicApi")]
    public class ResultModelOfCommonAttributeJsonModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public CommonAttributeJsonModel Data
        {
            get;
            set;
        }
    }
}
