using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.History.HistoryItemModel, Caldavex.Mobile.Contract")]
    public class HistoryItemModel
    {
        [JsonProperty("brandId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? BrandId { get; set; }

        [JsonProperty("data", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public HistoryDataModel Data { get; set; }

        [JsonProperty("dateTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? DateTime { get; set; }

        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        [JsonProperty("identity", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Identity { get; set; }

        [JsonProperty("location", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public LocationDataModel Location { get; set; }

        [JsonProperty("type", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Type { get; set; }
    }
}
