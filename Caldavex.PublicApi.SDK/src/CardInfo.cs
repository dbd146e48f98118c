/*
 * Extends AbstractCardInfoModel with accumulated and paid money values, lists of each, and the
 * card's block and replace permissions.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Cards.CardInfo, Caldavex.Mobile.Contract")]
	public class CardInfo : AbstractCardInfoModel
	{
		[JsonProperty(PropertyName = "accumulated", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public MoneyViewModel Accumulated { get; set; }
	
		[JsonProperty(PropertyName = "paid", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public MoneyViewModel Paid { get; set; }
	
		/// <summary>
		/// AccumulatedInfo and PaidInfo are MoneyViewModel lists that sit beside the single
		/// Accumulated and Paid values; each of the four is omitted independently when null.
		/// </summary>
		[JsonProperty(PropertyName = "accumulatedInfo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public List<MoneyViewModel> AccumulatedInfo { get; set; }
	
		[JsonProperty(PropertyName = "paidInfo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public List<MoneyViewModel> PaidInfo { get; set; }
	
		[JsonProperty(PropertyName = "cardActionAccessInfo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public CardActionAccessInfo CardActionAccessInfo { get; set; }
	}
}
