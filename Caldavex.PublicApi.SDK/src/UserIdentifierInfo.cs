/*
 * Serializable pair made of an identifier type and its value, both plain strings, each dropped
 * from the JSON when null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.Identifier.UserIdentifierInfo, Caldavex.Mobile.Contract")]
    public class UserIdentifierInfo
    {

        [JsonProperty("identifierType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string IdentifierType
        { get; set; }


        [JsonProperty("value", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Value
        { get; set; }
    }
}
