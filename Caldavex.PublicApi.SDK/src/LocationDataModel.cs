using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Location.LocationDataModel, Caldavex.Mobile.Contract")]
    public class LocationDataModel
    {
        [JsonProperty("locationId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? LocationId { get; set; }

        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        [JsonProperty("city", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CityDataModel City { get; set; }

        [JsonProperty("street", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Street { get; set; }

        [JsonProperty("house", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string House { get; set; }

        [JsonProperty("latitude", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Latitude { get; set; }

        [JsonProperty("longitude", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Longitude { get; set; }
    }
}
