/*
 * Carries a string value together with the attribute it belongs to, identified three ways: numeric
 * id, logical name and display name. It also has an isRelated flag, and every member is nullable
 * and skipped in the JSON when null.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Business.Announcement.Model.StringAttributeValue, Caldavex.Business.Announcement.Model")]
    public class StringAttributeValue
    {
        /// <summary>
        /// Value is kept as raw text. This class does no parsing or type check against the
        /// attribute.
        /// </summary>
        [JsonProperty("value", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Value { get; set; }

        [JsonProperty("attributeId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? AttributeId { get; set; }

        [JsonProperty("attributeLogicalName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AttributeLogicalName { get; set; }

        [JsonProperty("attributeName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string AttributeName { get; set; }

        [JsonProperty("isRelated", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsRelated { get; set; }

    }
}
