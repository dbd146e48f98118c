/*
 * Barcode subtype of the goods code model with no added members; its string value comes from the
 * base.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.PersonalOffer.Goods.PersonalOfferGoodsBarcodeViewModel, Caldavex.Mobile.Contract")]
	public class PersonalOfferGoodsBarcodeViewModel : PersonalOfferGoodsCodeViewModel
	{
		
	}
}
