/*
 * Public coupon emission: the base coupon emission settings plus a single code string, which is
 * left out when null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Emissions.Coupon.PublicCouponEmissionViewModel, Caldavex.SystemApi")]
	public class PublicCouponEmissionViewModel : BaseCouponEmissionViewModel
	{
		
		[JsonProperty("code", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Code { get; set; }
		
	}
}
