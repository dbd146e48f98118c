using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	/// <summary>
	/// The x-caldavex-type tag names the server-side type this model mirrors; keep it in step when
	/// the server contract is renamed or moved.
	/// </summary>
	[JsonExtensionData("x-caldavex-type", "Caldavex.Common.WebApi.Models.PasswordRequirements.PasswordRequirementViewModel, Caldavex.Common.WebApi")]
	public class PasswordRequirementViewModel
	{
		
		/// <summary>
		/// Sent as the enum member name rather than its number; a name the client enum lacks fails
		/// deserialization.
		/// </summary>
		[JsonProperty("type", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		[JsonConverter(typeof(StringEnumConverter))]
		public PasswordRuleType? Type { get; set; }
		
		[JsonProperty("expression", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Expression { get; set; }
		
		[JsonProperty("description", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Description { get; set; }
		
	}
}
