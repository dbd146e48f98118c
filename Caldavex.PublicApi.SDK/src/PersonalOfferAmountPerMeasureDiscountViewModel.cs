/*
 * Per-measure amount discount: the base discount type and value, plus a measureAmount.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.PersonalOffer.Discount.PersonalOfferAmountPerMeasureDiscountViewModel, Caldavex.Mobile.Contract")]
	public class PersonalOfferAmountPerMeasureDiscountViewModel : PersonalOfferDiscountViewModel
	{
		
		/// <summary>
		/// A double? that is left out of the JSON when null.
		/// </summary>
		[JsonProperty("measureAmount", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public double? MeasureAmount { get; set; }
		
	}
}
