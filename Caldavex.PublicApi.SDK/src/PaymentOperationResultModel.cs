/*
 * Result of a payment operation that adds the charged amount, the bonus amount and any gift
 * certificates to the base operation result; each amount stays null when the response omits it.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.PaymentOperationResultModel, Caldavex.PublicApi")]
	public class PaymentOperationResultModel : BaseOperationResultModel
	{
		
		[JsonProperty("amount", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public double? Amount { get; set; }

		
		[JsonProperty("bonusAmount", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public double? BonusAmount { get; set; }
		
		/// <summary>
		/// Null, not an empty list, when the key is absent.
		/// </summary>
		[JsonProperty("giftCertificates", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public List<GiftCertificateModel> GiftCertificates { get; set; }
		
	}
}
