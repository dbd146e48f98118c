/*
 * Data contract for one numeric attribute value with the attribute's id, logical name, display
 * name and related flag. Its shape matches DateTimeAttributeValue, but the value is a number.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Business.Announcement.Model.DecimalAttributeValue, Caldavex.Business.Announcement.Model")]
    public class DecimalAttributeValue
    {
        /// <summary>
        /// Held as a double, so a value such as 0.1 is stored as its nearest binary approximation.
        /// Null means no value was sent.
        /// </summary>
        [JsonProperty("value", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Value { get; set; }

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
