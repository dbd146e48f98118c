/*
 * A payment request that adds a payment amount as a nullable double; coupons, cashier and cheque
 * come from its base classes.
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.CalculateRequestModel, Caldavex.PublicApi")]
	public class CalculateRequestModel : BasePaymentRequestModel
	{
		[JsonProperty(PropertyName = "paymentAmount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Double> PaymentAmount { get; set; }
	}
}
