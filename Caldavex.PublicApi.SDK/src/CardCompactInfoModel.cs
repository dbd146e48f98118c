/*
 * A compact card record: id, state, number, bar code, a block flag and an expiry date, all
 * nullable and omitted from the JSON when unset.
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.Cards.CardCompactInfoModel, Caldavex.Common.Contract")]
	public class CardCompactInfoModel 
	{
		[JsonProperty(PropertyName = "id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Int32> Id { get; set; }
	
		/// <summary>
		/// State is written as the CardState member's name by StringEnumConverter.
		/// </summary>
		[JsonProperty(PropertyName = "state", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public System.Nullable<CardState> State { get; set; }
	
		[JsonProperty(PropertyName = "number", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Number { get; set; }
	
		/// <summary>
		/// Number and BarCode are distinct string keys; one may be present without the other.
		/// </summary>
		[JsonProperty(PropertyName = "barCode", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string BarCode { get; set; }
	
		/// <summary>
		/// Block is a nullable bool, so absent, true and false are three distinct states.
		/// </summary>
		[JsonProperty(PropertyName = "block", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Boolean> Block { get; set; }
	
		/// <summary>
		/// ExpiryDate is a DateTimeOffset and keeps its UTC offset; a null value omits the key.
		/// </summary>
		[JsonProperty(PropertyName = "expiryDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<DateTimeOffset> ExpiryDate { get; set; }
	}
}
