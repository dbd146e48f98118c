/*
 * Compact brand reference holding a Guid id and a name. Newtonsoft.Json writes the Guid in its
 * string form, and either field may be absent.
 */
using Newtonsoft.Json;
using System;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.WebApi.Models.ShortBrandViewModel, Caldavex.Common.WebApi")]
    public class ShortBrandViewModel
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Guid? Id { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

    }
}
