/*
 * Offer model extended with personal-offer data: an attribute block and a flag for whether goods
 * can be selected.
 */
using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.PersonalOfferModel, Caldavex.Mobile.Contract")]
	public class PersonalOfferModel : OfferModel
	{
		#region Custom fields
		/// <summary>
		/// Nested PersonalOfferAttributeModel, which stays null when the key is absent.
		/// </summary>
		[JsonProperty("attribute", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public PersonalOfferAttributeModel Attribute { get; set; }
		
		[JsonProperty("canSelectGoods", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public bool? CanSelectGoods { get; set; }

		#endregion
	}
}
