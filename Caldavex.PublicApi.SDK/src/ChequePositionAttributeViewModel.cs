/*
 * A named attribute of a cheque position, with a string value and a type.
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Purchases.ChequePositionAttributeViewModel, Caldavex.SystemApi")]
	public class ChequePositionAttributeViewModel 
	{
		[JsonProperty(PropertyName = "name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Name { get; set; }
	
		[JsonProperty(PropertyName = "value", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Value { get; set; }
	
		/// <summary>
		/// Type uses StringEnumConverter, so it is written as the ChequePositionAttributeType
		/// member's name, while Value stays text whatever the type.
		/// </summary>
		[JsonProperty(PropertyName = "type", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public System.Nullable<ChequePositionAttributeType> Type { get; set; }
	}
}
