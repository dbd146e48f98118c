/*
 * Adds first, last and patronymic name strings to BaseUserViewModel. UserInfoBase extends this
 * class, and null names are not written.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.UserViewModel, Caldavex.Common.Contract")]
    public class UserViewModel : BaseUserViewModel
    {

        [JsonProperty("firstName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string FirstName
        { get; set; }


        [JsonProperty("lastName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LastName
        { get; set; }


        [JsonProperty("patronymicName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string PatronymicName
        { get; set; }
    }
}
