/*
 * Adds the cashier, the cheque being processed and extra params to an operation request on top of
 * OperationModel. Payment requests derive from this class.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.BaseRequestModel, Caldavex.PublicApi")]
	public class BaseRequestModel : OperationModel
	{
		/// <summary>
		/// Cashier is a plain string, and a null value leaves the "cashier" key out of the request.
		/// </summary>
		[JsonProperty(PropertyName = "cashier", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Cashier { get; set; }
	
		[JsonProperty(PropertyName = "cheque", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public ChequeRequestModel Cheque { get; set; }
	
		[JsonProperty(PropertyName = "params", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public ParamsRequestModel Params { get; set; }
	}
}
