/*
 * A request body with the old and the new password as plain strings under "oldPassword" and
 * "newPassword"; a null one is left out of the JSON entirely.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
	[JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Password.ChangePasswordModel, Caldavex.Mobile.Contract")]
	public class ChangePasswordModel 
	{
		[JsonProperty(PropertyName = "oldPassword", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string OldPassword { get; set; }
	
		[JsonProperty(PropertyName = "newPassword", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string NewPassword { get; set; }
	}
}
