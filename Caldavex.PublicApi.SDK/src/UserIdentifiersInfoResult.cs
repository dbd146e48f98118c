/*
 * Groups a user's identifiers into two lists: UserIdentifierInfo entries under identifiers, and
 * OAuthIdentifierInfo entries under socialIdentifiers. A list missing from the JSON deserializes
 * as null, not as an empty list, and a null list is not written back.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.UserInfo.Identifier.UserIdentifiersInfoResult, Caldavex.Mobile.Contract")]
    public class UserIdentifiersInfoResult
    {

        [JsonProperty("identifiers", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<UserIdentifierInfo> Identifiers
        { get; set; }


        [JsonProperty("socialIdentifiers", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<OAuthIdentifierInfo> SocialIdentifiers
        { get; set; }
    }
}
