/*
 * A filter with two nullable integers, "from" and "count". When either is null its key is omitted,
 * so the request carries only the values that were set.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Brands.BrandFilter, Caldavex.PublicApi")]
	public class BrandFilter 
	{
		[JsonProperty(PropertyName = "from", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Int32> From { get; set; }
	
		[JsonProperty(PropertyName = "count", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Int32> Count { get; set; }
	}
}
