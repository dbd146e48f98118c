/*
 * Per-weight amount discount: the base discount type and value, plus a measureWeight.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.PersonalOffer.Discount.PersonalOfferAmountPerWeightDiscountViewModel, Caldavex.Mobile.Contract")]
	public class PersonalOfferAmountPerWeightDiscountViewModel : PersonalOfferDiscountViewModel
	{
		
		/// <summary>
		/// A double? that is left out of the JSON when null.
		/// </summary>
		[JsonProperty("measureWeight", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public double? MeasureWeight { get; set; }
		
	}
}
