/*
 * The deepest user model in this chain. It inherits id, isDeleted and the base name and contact
 * fields, then adds login, isLimited, and lists of role and permission models.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.SystemUser.SystemUserWithPermissionsViewModel, Caldavex.SystemApi")]
    public class SystemUserWithPermissionsViewModel : SystemUserViewModel
    {
        [JsonProperty("login", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Login { get; set; }

        [JsonProperty("isLimited", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsLimited { get; set; }

        /// <summary>
        /// Roles and Permissions are separate lists. Either may be null and is then omitted, while
        /// an empty list serializes as [].
        /// </summary>
        [JsonProperty("roles", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<UserRoleModel> Roles { get; set; }

        [JsonProperty("permissions", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<UserPermissionModel> Permissions { get; set; }

    }
}
