/*
 * Describes a space by numeric id, logical name and display name, plus a list of integers under
 * attributes. All fields are optional and are omitted from the JSON when null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Business.Announcement.Model.SpaceModel, Caldavex.Business.Announcement")]
    public class SpaceModel
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

        [JsonProperty("logicalName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string LogicalName { get; set; }

        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>
        /// Serialized as a JSON array of integers. A null list is omitted, but an empty list is
        /// still written as [].
        /// </summary>
        [JsonProperty("attributes", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<int> Attributes { get; set; }

    }
}
