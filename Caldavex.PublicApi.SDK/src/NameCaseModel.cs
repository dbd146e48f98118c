using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Balance.NameCaseModel, Caldavex.Mobile.Contract")]
    public class NameCaseModel
    {
        [JsonProperty("nominative", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Nominative { get; set; }

        [JsonProperty("genitive", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Genitive { get; set; }

        [JsonProperty("plural", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Plural { get; set; }
    }
}
