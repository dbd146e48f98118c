/*
 * A brand as it appears in history data: an external GUID, a name and a list of images. Its shape
 * matches BrandShortModel, except that the GUID is keyed "externalId" rather than "id", so the two
 * types do not read each other's JSON for that field.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.History.Mobile.Contract.BrandHistoryViewModel, Caldavex.History.Mobile.Contract")]
	public class BrandHistoryViewModel 
	{
		[JsonProperty(PropertyName = "externalId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Guid> ExternalId { get; set; }
	
		[JsonProperty(PropertyName = "name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Name { get; set; }
	
		[JsonProperty(PropertyName = "images", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public List<ImageViewModel> Images { get; set; }
	}
}
