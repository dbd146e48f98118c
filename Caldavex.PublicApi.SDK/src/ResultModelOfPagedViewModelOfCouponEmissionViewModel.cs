/*
 * Gives the ResultModel envelope a payload of CouponEmissionViewModel items taken from the JSON
 * array under "data".
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPagedViewModelOfCouponEmissionViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.PagedViewModel`1[[Caldavex.PublicApi.Models.Coupon.CouponEmissionViewModel, Caldavex.PublicApi")]
    public class ResultModelOfPagedViewModelOfCouponEmissionViewModel : ResultModel
    {
        
        /// <summary>
        /// Null when the server omits "data"; otherwise it holds one element per array entry, in
        /// array order.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<CouponEmissionViewModel> Data { get; set; }
    
    }
}
