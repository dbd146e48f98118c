/*
 * A four-part version number with major, minor, build and revision parts. Each part is a nullable
 * int, so a part missing from the JSON stays null instead of 0 and is not written back.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.WebApi.Models.VersionModel, Caldavex.Common.WebApi")]
    public class VersionModel
    {

        [JsonProperty("major", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Major
        { get; set; }


        [JsonProperty("minor", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Minor
        { get; set; }


        [JsonProperty("build", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Build
        { get; set; }


        [JsonProperty("revision", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Revision
        { get; set; }
    }
}
