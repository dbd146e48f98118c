/*
 * Wraps a list of attribute ids under the attributesIds key.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.PersonalOfferAttributesModel, Caldavex.Mobile.Contract")]
	public class PersonalOfferAttributesModel
	{
		
		/// <summary>
		/// Null when the key is absent, and then left out again on write.
		/// </summary>
		[JsonProperty("attributesIds", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public System.Collections.Generic.List<int> AttributesIds { get; set; }
		
	}
}
