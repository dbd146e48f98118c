/*
 * Extends BaseAnnouncementModel with the space it belongs to, the partner, the authoring system
 * user and a list of permission strings. Each of these is optional and is omitted from the JSON
 * when null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Announcement.SystemApiAnnouncementModel, Caldavex.SystemApi")]
    public class SystemApiAnnouncementModel : BaseAnnouncementModel
    {
        [JsonProperty("space", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public SpaceModel Space { get; set; }

        [JsonProperty("partner", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public PartnerViewModel Partner { get; set; }

        [JsonProperty("author", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public SystemUserViewModel Author { get; set; }

        /// <summary>
        /// Serialized as a JSON string array. Null drops the key, while an empty list is still
        /// written as [].
        /// </summary>
        [JsonProperty("permissionValues", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<string> PermissionValues { get; set; }

    }
}
