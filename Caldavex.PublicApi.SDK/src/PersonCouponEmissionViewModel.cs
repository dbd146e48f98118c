/*
 * Per-person coupon emission settings built on the base coupon emission model: a coupon count, a
 * number template and a dynamic flag, all optional in the JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Emissions.Coupon.PersonCouponEmissionViewModel, Caldavex.SystemApi")]
	public class PersonCouponEmissionViewModel : BaseCouponEmissionViewModel
	{
		
		[JsonProperty("count", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public int? Count { get; set; }
		
		/// <summary>
		/// Nested object that is serialized with its own JSON attributes.
		/// </summary>
		[JsonProperty("numberTemplate", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public NumberTemplateViewModel NumberTemplate { get; set; }
		
		[JsonProperty("isDynamic", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public bool? IsDynamic { get; set; }
		
	}
}
