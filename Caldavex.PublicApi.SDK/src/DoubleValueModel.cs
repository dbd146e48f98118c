/*
 * Attribute value subtype holding a single optional double in the doubleValue key, on top of the
 * members inherited from AttributeValueModel.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.DoubleValueModel, Caldavex.Common.Contract")]
    public class DoubleValueModel : AttributeValueModel
    {
        [JsonProperty("doubleValue", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? DoubleValue { get; set; }

    }
}
