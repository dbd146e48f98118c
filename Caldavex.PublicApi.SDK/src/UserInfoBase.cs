/*
 * Adds phone number and email strings on top of the name fields inherited from UserViewModel; both
 * are skipped when null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.UserInfoBase, Caldavex.Common.Contract")]
    public class UserInfoBase: UserViewModel
    {

        [JsonProperty("phoneNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PhoneNumber
        { get; set; }


        [JsonProperty("email", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Email
        { get; set; }
    }
}
