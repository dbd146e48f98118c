/*
 * JSON contract for a user's email state: the current address, a pending new address as a
 * NewEmailInfo object, and the expected confirmation code length. Members that are null are not
 * written.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.Email.UserEmailInfo, Caldavex.Mobile.Contract")]
    public class UserEmailInfo
    {

        [JsonProperty("currentEmail", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CurrentEmail
        { get; set; }


        [JsonProperty("newEmail", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public NewEmailInfo NewEmail
        { get; set; }


        /// <summary>
        /// Nullable, so an absent length stays null instead of defaulting to 0.
        /// </summary>
        [JsonProperty("confirmCodeLength", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ConfirmCodeLength
        { get; set; }
    }
}
