/*
 * Envelope pairing the inherited "result" status with a CouponEmissionViewModel under "data"; Data
 * is null when the JSON supplies none and is omitted on writing.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.PublicApi.Models.Coupon.CouponEmissionViewModel, Caldavex.PublicApi")]
    public class ResultModelOfCouponEmissionViewModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public CouponEmissionViewModel Data
        {
            get;
            set;
        }
    }
}
