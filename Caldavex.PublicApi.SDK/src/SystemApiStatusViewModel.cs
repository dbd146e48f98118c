/*
 * Adds an optional integer id to StatusViewModel. The name and threshold fields come from the base
 * class.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Attributes.SystemApiStatusViewModel, Caldavex.SystemApi")]
    public class SystemApiStatusViewModel : StatusViewModel
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

    }
}
