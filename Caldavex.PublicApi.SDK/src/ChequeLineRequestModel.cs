/*
 * A cheque line sent in a request: a name, price, correction and params on top of
 * BaseChequeLineRequestModel.
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.ChequeLineRequestModel, Caldavex.PublicApi")]
	public class ChequeLineRequestModel : BaseChequeLineRequestModel
	{
		[JsonProperty(PropertyName = "name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Name { get; set; }
	
		/// <summary>
		/// Price and Correction are nullable doubles; a null one is omitted, which is not the same
		/// as sending 0.
		/// </summary>
		[JsonProperty(PropertyName = "price", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Double> Price { get; set; }
	
		[JsonProperty(PropertyName = "correction", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Double> Correction { get; set; }
	
		/// <summary>
		/// Params reuses ParamsRequestModel, the same type BaseRequestModel carries at the request
		/// level.
		/// </summary>
		[JsonProperty(PropertyName = "params", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public ParamsRequestModel Params { get; set; }
	}
}
