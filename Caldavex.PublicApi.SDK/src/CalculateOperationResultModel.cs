/*
 * Holds the result of a calculation: the fields of BaseOperationResultModel plus the available
 * amount, the available bonus amount, the balance and a list of gift certificates.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.CalculateOperationResultModel, Caldavex.PublicApi")]
	public class CalculateOperationResultModel : BaseOperationResultModel
	{
		/// <summary>
		/// The amounts are nullable doubles, so a missing value stays null and can be told apart
		/// from 0; null amounts are dropped when serializing.
		/// </summary>
		[JsonProperty(PropertyName = "availableAmount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Double> AvailableAmount { get; set; }
	
		[JsonProperty(PropertyName = "availableBonusAmount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Double> AvailableBonusAmount { get; set; }
	
		[JsonProperty(PropertyName = "balance", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Double> Balance { get; set; }
	
		[JsonProperty(PropertyName = "giftCertificates", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public List<GiftCertificate> GiftCertificates { get; set; }
	}
}
