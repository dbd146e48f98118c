/*
 * Carries a partner's payment-limit settings as a JSON model: each property is nullable, so a key
 * missing from the payload leaves it null, and a null property is left out when the model is
 * written.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Partner.PaymentLimitViewModel, Caldavex.SystemApi")]
	public class PaymentLimitViewModel
	{
		
		/// <summary>
		/// StringEnumConverter writes this enum by member name, not by its number.
		/// </summary>
		[JsonProperty("identifierType", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public IdentifierType? IdentifierType { get; set; }
		
		[JsonProperty("maximumAmountPaymentLimitEnabled", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public bool? MaximumAmountPaymentLimitEnabled { get; set; }

		
		/// <summary>
		/// Separate key from its enabled flag, so setting the flag does not fill in this amount.
		/// </summary>
		[JsonProperty("maximumAmountPaymentLimit", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public int? MaximumAmountPaymentLimit { get; set; }
		
		[JsonProperty("paymentConfirmCodeVerificationEnabled", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public bool? PaymentConfirmCodeVerificationEnabled { get; set; }

		
		[JsonProperty("paymentConfirmCodeVerificationAmount", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public int? PaymentConfirmCodeVerificationAmount { get; set; }
		
	}
}
