/*
 * Holds a personal offer value both as a raw JSON string and as a typed contents object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.PersonalOffer.PersonalOfferValueModel, Caldavex.PublicApi")]
	public class PersonalOfferValueModel
	{
		
		[JsonProperty("rawJson", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string RawJson { get; set; }
		
		/// <summary>
		/// Typed as an interface, so Newtonsoft needs a converter or type information to build it
		/// when reading.
		/// </summary>
		[JsonProperty("contents", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public IPersonalOfferContentAccept Contents { get; set; }
		
	}
}
