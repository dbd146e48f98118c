/*
 * Phone number settings: a length, a prefix, a regular expression, an input mask and a locale. All
 * are optional and dropped from the JSON when null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Common.WebApi.Models.PhoneSettingsViewModel, Caldavex.Common.WebApi")]
	public class PhoneSettingsViewModel
	{
		
		/// <summary>
		/// An int?, so a missing length is null, not zero.
		/// </summary>
		[JsonProperty("length", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public int? Length { get; set; }
		
		[JsonProperty("prefix", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Prefix { get; set; }
		
		/// <summary>
		/// Kept as a plain string; nothing here compiles or applies the pattern.
		/// </summary>
		[JsonProperty("regexp", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Regexp { get; set; }
		
		[JsonProperty("mask", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Mask { get; set; }
		
		[JsonProperty("locale", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Locale { get; set; }
		
	}
}
