using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.History.HistoryFilter, Caldavex.Mobile.Contract")]
    public class HistoryFilter
    {
        [JsonProperty("fromDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? FromDate { get; set; }

        [JsonProperty("toDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? ToDate { get; set; }

        [JsonProperty("cardId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CardId { get; set; }

        [JsonProperty("from", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? From { get; set; }

        [JsonProperty("count", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Count { get; set; }

        [JsonProperty("historyItemType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public HistoryItemType? HistoryItemType { get; set; }

        [JsonProperty("chequeNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string ChequeNumber { get; set; }

        [JsonProperty("currentUser", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? CurrentUser { get; set; }
    }
}
