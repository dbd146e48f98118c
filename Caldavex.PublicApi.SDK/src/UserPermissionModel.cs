/*
 * Pairs one permission name with a list of partner ids and an allow flag, for JSON exchange. Null
 * members are omitted.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.SystemUser.UserPermissionModel, Caldavex.SystemApi")]
    public class UserPermissionModel
    {

        [JsonProperty("permission", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Permission
        { get; set; }


        [JsonProperty("partnerIds", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<int> PartnerIds
        { get; set; }


        /// <summary>
        /// bool? gives three states, true, false and absent, and the absent state is not written to
        /// the output.
        /// </summary>
        [JsonProperty("isAllow", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsAllow
        { get; set; }
    }
}
