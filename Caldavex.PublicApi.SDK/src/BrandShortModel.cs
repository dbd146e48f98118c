/*
 * A short brand record with a GUID id, a name and a list of ImageViewModel entries; BrandModel
 * extends it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Brands.BrandShortModel, Caldavex.Mobile.Contract")]
	public class BrandShortModel 
	{
		[JsonProperty(PropertyName = "id", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Guid> Id { get; set; }
	
		[JsonProperty(PropertyName = "name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Name { get; set; }
	
		/// <summary>
		/// A null Images list is omitted, while an empty list is written as [].
		/// </summary>
		[JsonProperty(PropertyName = "images", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public List<ImageViewModel> Images { get; set; }
	}
}
