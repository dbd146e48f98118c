/*
 * Payment request body built on the base payment request, adding an amount, a PIN code and a
 * gift-certificate identifier; null members are left out of the JSON sent.
 */
using System.Net.Http;
using System.Net.Http.Headers;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.PaymentRequestModel, Caldavex.PublicApi")]
	public class PaymentRequestModel : BasePaymentRequestModel
	{
		
		[JsonProperty("amount", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public double? Amount { get; set; }
		
		/// <summary>
		/// When this is null, the pinCode key is not written at all.
		/// </summary>
		[JsonProperty("pinCode", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string PinCode { get; set; }
		
		[JsonProperty("giftCertificateIdentifierModel", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public GiftCertificateIdentifierModel GiftCertificateIdentifierModel { get; set; }
		
	}
}
