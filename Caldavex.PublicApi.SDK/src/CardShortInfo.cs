/*
 * A short card view with id, balance, a blocked flag and the card number.
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Cards.CardShortInfo, Caldavex.Mobile.Contract")]
	public class CardShortInfo 
	{
		[JsonProperty(PropertyName = "id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Int32> Id { get; set; }
	
		/// <summary>
		/// Balance is a string, not a number, so the text in the JSON is kept as it is, and it must
		/// be parsed before any arithmetic.
		/// </summary>
		[JsonProperty(PropertyName = "balance", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Balance { get; set; }
	
		[JsonProperty(PropertyName = "isBlocked", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Boolean> IsBlocked { get; set; }
	
		[JsonProperty(PropertyName = "number", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Number { get; set; }
	}
}
