/*
 * A cheque line returned in a response. It shares BaseChequeLineRequestModel with the request line
 * and adds a pay amount, as a nullable double, and a message string.
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.ChequeLineResponseModel, Caldavex.PublicApi")]
	public class ChequeLineResponseModel : BaseChequeLineRequestModel
	{
		[JsonProperty(PropertyName = "payAmount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Double> PayAmount { get; set; }
	
		[JsonProperty(PropertyName = "message", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Message { get; set; }
	}
}
