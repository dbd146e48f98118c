/*
 * Named status with a double threshold. SystemApiStatusViewModel derives from it and adds an
 * integer id.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.WebApi.Models.StatusSystem.StatusViewModel, Caldavex.Common.WebApi")]
    public class StatusViewModel
    {
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("threshold", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Threshold { get; set; }

    }
}
