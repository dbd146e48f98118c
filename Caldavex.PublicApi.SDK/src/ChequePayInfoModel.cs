/*
 * A payment entry of a cheque: a type string, an amount as a nullable double, and details.
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.ChequePayInfoModel, Caldavex.PublicApi")]
	public class ChequePayInfoModel 
	{
		/// <summary>
		/// Type is a plain string rather than an enum, so any value in the JSON is accepted
		/// unchanged.
		/// </summary>
		[JsonProperty(PropertyName = "type", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Type { get; set; }
	
		[JsonProperty(PropertyName = "amount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Double> Amount { get; set; }
	
		[JsonProperty(PropertyName = "details", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Details { get; set; }
	}
}
