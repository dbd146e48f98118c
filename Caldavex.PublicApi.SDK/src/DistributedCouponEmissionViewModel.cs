/*
 * Coupon emission contract extending BaseCouponEmissionViewModel with a count, a nested number
 * template and a dynamic flag.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Emissions.Coupon.DistributedCouponEmissionViewModel, Caldavex.SystemApi")]
    public class DistributedCouponEmissionViewModel : BaseCouponEmissionViewModel
    {
        /// <summary>
        /// A nullable int, so an omitted count is distinguishable from an explicit zero.
        /// </summary>
        [JsonProperty("count", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Count { get; set; }

        [JsonProperty("numberTemplate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public NumberTemplateViewModel NumberTemplate { get; set; }

        /// <summary>
        /// Null when not sent, rather than defaulting to false.
        /// </summary>
        [JsonProperty("isDynamic", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsDynamic { get; set; }

    }
}
