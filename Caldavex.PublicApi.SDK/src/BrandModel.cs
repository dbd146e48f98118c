/*
 * A full brand record that inherits id, name and images from BrandShortModel and adds a
 * description and a url string; each is omitted from the JSON when null.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Brands.BrandModel, Caldavex.Mobile.Contract")]
	public class BrandModel : BrandShortModel
	{
		[JsonProperty(PropertyName = "description", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Description { get; set; }
	
		[JsonProperty(PropertyName = "url", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Url { get; set; }
	}
}
