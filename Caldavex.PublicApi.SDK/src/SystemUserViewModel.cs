/*
 * Adds an integer id and an isDeleted flag to the base user fields.
 * SystemUserWithPermissionsViewModel extends it further with login, roles and permissions.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.SystemUser.SystemUserViewModel, Caldavex.SystemApi")]
    public class SystemUserViewModel : SystemUserBaseViewModel
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

        [JsonProperty("isDeleted", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsDeleted { get; set; }

    }
}
