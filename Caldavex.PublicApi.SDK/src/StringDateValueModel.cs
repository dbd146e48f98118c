/*
 * Derives from AttributeValueModel and holds a date as an unparsed string under stringDateValue.
 * Its format is whatever the JSON carries.
 */
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.UserInfo.StringDateValueModel, Caldavex.Common.Contract")]
    public class StringDateValueModel : AttributeValueModel
    {
        [JsonProperty("stringDateValue", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string StringDateValue { get; set; }

    }
}
