/*
 * Data contract for one date-and-time attribute value: the value itself plus the attribute's id,
 * logical name, display name and related flag. It has the same members as DecimalAttributeValue;
 * only the type of the value differs.
 */
namespace Caldavex.PublicApi.SDK
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;


    [JsonExtensionData("x-caldavex-type", "Caldavex.Business.Announcement.Model.DateTimeAttributeValue, Caldavex.Business.Announcement.Model")]
    public class DateTimeAttributeValue
    {
        /// <summary>
        /// Null both when the key is missing and when it is sent as null, so the two cases can't be
        /// told apart after reading.
        /// </summary>
        [JsonProperty("value", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Value { get; set; }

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
