/*
 * Adds login, password and an isLimited flag to the user fields inherited from
 * SystemUserBaseViewModel.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.SystemUser.SystemUserCreateModel, Caldavex.SystemApi")]
    public class SystemUserCreateModel : SystemUserBaseViewModel
    {
        [JsonProperty("login", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Login { get; set; }

        /// <summary>
        /// Password is a plain string, and this class applies no length or format check to it.
        /// </summary>
        [JsonProperty("password", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Password { get; set; }

        [JsonProperty("isLimited", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsLimited { get; set; }

    }
}
