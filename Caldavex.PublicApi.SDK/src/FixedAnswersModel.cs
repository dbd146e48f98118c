/*
 * Attribute value subtype whose answers key holds a list of strings. A missing list reads as null,
 * while an empty list serializes as an empty array.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.FixedAnswersModel, Caldavex.Common.Contract")]
    public class FixedAnswersModel : AttributeValueModel
    {
        [JsonProperty("answers", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<string> Answers { get; set; }

    }
}
