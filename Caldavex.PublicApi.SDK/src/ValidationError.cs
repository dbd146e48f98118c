/*
 * Carries the validation failures for one field: the field name and its list of messages, each
 * left out when null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ValidationError, Caldavex.Common.Contract")]
    public class ValidationError
    {

        [JsonProperty("field", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Field
        { get; set; }


        [JsonProperty("errorMessages", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<string> ErrorMessages
        { get; set; }
    }
}
