using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.History.HistoryDataModel, Caldavex.Mobile.Contract")]
    public class HistoryDataModel
    {
        [JsonProperty("amount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public MoneyViewModel Amount { get; set; }
    }
}
