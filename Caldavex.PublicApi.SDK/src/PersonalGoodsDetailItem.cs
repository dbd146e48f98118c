/*
 * Goods detail item extended with a nullable selected flag, which is left out of the JSON when
 * null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.PersonalGoodsDetailItem, Caldavex.Mobile.Contract")]
	public class PersonalGoodsDetailItem : GoodsDetailItem
	{
		
		[JsonProperty("selected", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public bool? Selected { get; set; }
		
	}
}
