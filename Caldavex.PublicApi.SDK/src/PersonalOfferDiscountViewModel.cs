/*
 * Base for the personal-offer discount subtypes: a discount type and a numeric value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.PersonalOffer.Discount.PersonalOfferDiscountViewModel, Caldavex.Mobile.Contract")]
	public class PersonalOfferDiscountViewModel
	{
		
		/// <summary>
		/// Serialized by enum member name through StringEnumConverter.
		/// </summary>
		[JsonProperty("discountType", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public PartnerDiscountType? DiscountType { get; set; }

		
		/// <summary>
		/// One double? holds the value for every subtype; the measure and weight subtypes add their
		/// own extra field.
		/// </summary>
		[JsonProperty("value", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public double? Value { get; set; }
		
	}
}
