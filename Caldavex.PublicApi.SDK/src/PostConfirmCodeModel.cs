/*
 * Request body that pairs a confirmation code with a password; either one left null is not
 * written.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.PostConfirmCodeModel, Caldavex.Mobile.Contract")]
	public class PostConfirmCodeModel
	{
		
		[JsonProperty("confirmCode", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string ConfirmCode { get; set; }
		
		[JsonProperty("password", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
		public string Password { get; set; }
		
	}
}
