/*
 * Extends PersonStatusViewModel with an optional integer id, serialized as id and left out of the
 * JSON when it is null.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.User.StatusSystem.SystemApiPersonStatusViewModel, Caldavex.SystemApi")]
    public class SystemApiPersonStatusViewModel : PersonStatusViewModel
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

    }
}
