/*
 * Goods detail item extended for a personal offer with the discount that applies, the goods codes,
 * an annotation, a merchants flag and a local begin and end date. Every member is optional in the
 * JSON.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.PersonalOffer.PersonalOfferGoodsDetailItemViewModel, Caldavex.Mobile.Contract")]
	public class PersonalOfferGoodsDetailItemViewModel : GoodsDetailItem
	{
		#region Custom fields
		/// <summary>
		/// Declared as the base discount type, so this property alone does not pick a discount
		/// subtype.
		/// </summary>
		[JsonProperty("discount", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public PersonalOfferDiscountViewModel Discount { get; set; }
		
		/// <summary>
		/// Items are declared as the base code type as well.
		/// </summary>
		[JsonProperty("codes", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public List<PersonalOfferGoodsCodeViewModel> Codes { get; set; }
		
		[JsonProperty("annotation", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Annotation { get; set; }
		
		[JsonProperty("hasMerchants", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public bool? HasMerchants { get; set; }
		
		[JsonProperty("detailBeginLocalDate", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public DateTimeOffset? DetailBeginLocalDate { get; set; }
		
		/// <summary>
		/// Begin and end are separate nullable keys; nothing here orders them.
		/// </summary>
		[JsonProperty("detailEndLocalDate", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public DateTimeOffset? DetailEndLocalDate { get; set; }

		#endregion
	}
}
