/*
 * Extends AbstractCardInfoModel with a password-required flag, a deleted flag, and the replacement
 * date and source.
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Cards.CardInfoModel, Caldavex.SystemApi")]
	public class CardInfoModel : AbstractCardInfoModel
	{
		[JsonProperty(PropertyName = "passwordRequired", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Boolean> PasswordRequired { get; set; }
	
		[JsonProperty(PropertyName = "isDeleted", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<Boolean> IsDeleted { get; set; }
	
		/// <summary>
		/// ReplacementDate is a nullable DateTimeOffset; when it is null, no date is sent.
		/// </summary>
		[JsonProperty(PropertyName = "replacementDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Nullable<DateTimeOffset> ReplacementDate { get; set; }
	
		/// <summary>
		/// ReplacementSource is written as the ReplaceCardSource member's name through
		/// StringEnumConverter.
		/// </summary>
		[JsonProperty(PropertyName = "replacementSource", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public System.Nullable<ReplaceCardSource> ReplacementSource { get; set; }
	}
}
