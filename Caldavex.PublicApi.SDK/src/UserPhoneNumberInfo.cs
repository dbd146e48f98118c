/*
 * JSON contract for a user's phone number state: the current number, a pending new number as a
 * NewPhoneNumberInfo object, and the confirmation code length. Null members are not serialized.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.Phone.UserPhoneNumberInfo, Caldavex.Mobile.Contract")]
    public class UserPhoneNumberInfo
    {

        [JsonProperty("currentPhoneNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CurrentPhoneNumber
        { get; set; }


        [JsonProperty("newPhoneNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public NewPhoneNumberInfo NewPhoneNumber
        { get; set; }


        /// <summary>
        /// Nullable, so a missing length reads as null rather than 0.
        /// </summary>
        [JsonProperty("confirmCodeLength", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ConfirmCodeLength
        { get; set; }
    }
}
