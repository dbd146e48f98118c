/*
 * Response envelope holding a CouponPurchaseViewModel under "data" beside the inherited "result"
 * status; absent or null data leaves the property null.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.PublicApi.Models.Coupon.CouponPurchaseViewModel, Caldavex.PublicApi")]
    public class ResultModelOfCouponPurchaseViewModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public CouponPurchaseViewModel Data
        {
            get;
            set;
        }
    }
}
