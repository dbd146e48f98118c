/*
 * ResultModel reply whose payload is a list of CouponViewModel items, mapped by Newtonsoft.Json.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPagedViewModelOfCouponViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.PagedViewModel`1[[Caldavex.Common.WebApi.Models.CouponViewModel, Caldavex.Common.WebApi")]
    public class ResultModelOfPagedViewModelOfCouponViewModel : ResultModel
    {
        
        /// <summary>
        /// Required.Default enforces neither the key's presence nor a non-null value, so Data may
        /// be null after a successful read.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<CouponViewModel> Data { get; set; }
    
    }
}
