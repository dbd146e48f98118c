/*
 * Derives from AttributeValueModel and adds one plain string under stringValue. It is the sibling
 * of StringDateValueModel.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.StringValueModel, Caldavex.Common.Contract")]
    public class StringValueModel : AttributeValueModel
    {
        [JsonProperty("stringValue", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StringValue { get; set; }

    }
}
