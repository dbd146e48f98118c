/*
 * Price discount subtype with no members of its own; only its x-caldavex-type tag differs from the
 * base.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.PersonalOffer.Discount.PersonalOfferPriceDiscountViewModel, Caldavex.Mobile.Contract")]
	public class PersonalOfferPriceDiscountViewModel : PersonalOfferDiscountViewModel
	{
	}
}
