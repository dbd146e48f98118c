/*
 * Attribute settings of a personal offer: an id, a fill window between two dates, a limit on the
 * goods count and a goods group. Each member is nullable and dropped from the JSON when null.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Offer.PersonalOfferAttributeModel, Caldavex.Mobile.Contract")]
	public class PersonalOfferAttributeModel
	{
		#region Base fields
		[JsonProperty("id", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public int? Id { get; set; }
		
		[JsonProperty("startFillDate", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public DateTimeOffset? StartFillDate { get; set; }
		
		/// <summary>
		/// Start and end are independent keys; nothing here checks that the end follows the start.
		/// </summary>
		[JsonProperty("endFillDate", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public DateTimeOffset? EndFillDate { get; set; }
		
		[JsonProperty("maxGoodsCount", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public int? MaxGoodsCount { get; set; }
		
		[JsonProperty("goodsGroup", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public GoodsGroupModel GoodsGroup { get; set; }

		#endregion
	}
}
