/*
 * Links one attribute id to a list of goods ids.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.PersonalOfferAttributeValueModel, Caldavex.Mobile.Contract")]
	public class PersonalOfferAttributeValueModel
	{
		#region Base fields
		/// <summary>
		/// List&lt;int&gt; is a reference type, so a missing goodsIds key leaves it null rather
		/// than empty.
		/// </summary>
		[JsonProperty("goodsIds", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public List<int> GoodsIds { get; set; }
		
		[JsonProperty("attributeId", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public int? AttributeId { get; set; }
		#endregion
	}
}
