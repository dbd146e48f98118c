/*
 * Data contract for a JSON object with an optional numeric id and a name. Null members are left
 * out when serialized, and missing ones stay null when read.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;


    [JsonExtensionData("x-caldavex-type", "Caldavex.WebSites.Common.Models.CreatorModel, Caldavex.WebSites.Common")]
    public class CreatorModel
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

    }
}
