/*
 * Attribute value subtype carrying a date. It adds one optional dateValue key to the members
 * AttributeValueModel contributes, and the date is left out of the output when null.
 */
namespace Caldavex.PublicApi.SDK
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.DateValueModel, Caldavex.Common.Contract")]
    public class DateValueModel : AttributeValueModel
    {
        [JsonProperty("dateValue", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? DateValue { get; set; }

    }
}
