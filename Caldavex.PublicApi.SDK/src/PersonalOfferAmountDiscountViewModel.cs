/*
 * Amount discount subtype with no members of its own; it differs from its base only in its
 * x-caldavex-type tag.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.PersonalOffer.Discount.PersonalOfferAmountDiscountViewModel, Caldavex.Mobile.Contract")]
	public class PersonalOfferAmountDiscountViewModel : PersonalOfferDiscountViewModel
	{
	}
}
