/*
 * Extends the base request with a list of coupons under "coupons", which is omitted when null;
 * CalculateRequestModel builds on this class.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.BasePaymentRequestModel, Caldavex.PublicApi")]
	public class BasePaymentRequestModel : BaseRequestModel
	{
		[JsonProperty(PropertyName = "coupons", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public List<CouponModel> Coupons { get; set; }
	}
}
