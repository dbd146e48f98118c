/*
 * Short summary of a purchase: its id, time and cheque number, each optional in the JSON.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.Purchases.PurchaseBriefViewModel, Caldavex.Common.Contract")]
	public class PurchaseBriefViewModel
	{
		
		[JsonProperty("purchaseId", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public int? PurchaseId { get; set; }
		
		/// <summary>
		/// A DateTimeOffset, so the time keeps its offset from UTC.
		/// </summary>
		[JsonProperty("purchaseTime", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public DateTimeOffset? PurchaseTime { get; set; }
		
		/// <summary>
		/// A string rather than a number, so leading zeros and non-digit characters pass through
		/// unchanged.
		/// </summary>
		[JsonProperty("chequeNumber", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string ChequeNumber { get; set; }
		
	}
}
