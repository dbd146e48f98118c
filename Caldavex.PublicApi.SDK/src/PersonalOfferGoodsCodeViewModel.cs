/*
 * Base goods code with one string value; the barcode and partner-code subtypes derive from it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.PersonalOffer.Goods.PersonalOfferGoodsCodeViewModel, Caldavex.Mobile.Contract")]
	public class PersonalOfferGoodsCodeViewModel
	{
		
		/// <summary>
		/// Left out of the JSON when null.
		/// </summary>
		[JsonProperty("value", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Value { get; set; }
		
	}
}
