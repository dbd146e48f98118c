/*
 * Wraps a single CouponViewModel under "data" with the inherited "result" status; Data stays null
 * when no value is supplied in the JSON.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.WebApi.Models.CouponViewModel, Caldavex.Common.WebApi")]
    public class ResultModelOfCouponViewModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public CouponViewModel Data
        {
            get;
            set;
        }
    }
}
