/*
 * Holds two nullable flags saying whether a card may be blocked or replaced. CardInfo embeds this
 * class, and a null flag is omitted rather than sent as false.
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Cards.CardActionAccessInfo, Caldavex.Mobile.Contract")]
	public class CardActionAccessInfo 
	{
		[JsonProperty(PropertyName = "canBlock", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Boolean> CanBlock { get; set; }
	
		[JsonProperty(PropertyName = "canReplace", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Boolean> CanReplace { get; set; }
	}
}
