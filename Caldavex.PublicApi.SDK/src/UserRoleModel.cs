/*
 * Links a RoleModel to a list of partner ids for JSON exchange; either member is omitted when
 * null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.SystemUser.UserRoleModel, Caldavex.SystemApi")]
    public class UserRoleModel
    {

        [JsonProperty("role", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public RoleModel Role
        { get; set; }


        [JsonProperty("partnerIds", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<int> PartnerIds
        { get; set; }
    }
}
