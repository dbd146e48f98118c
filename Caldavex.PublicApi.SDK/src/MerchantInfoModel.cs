using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Merchants.MerchantInfoModel, Caldavex.Mobile.Contract")]
    public class MerchantInfoModel
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

        [JsonProperty("brandId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? BrandId { get; set; }

        [JsonProperty("title", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Title { get; set; }

        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        [JsonProperty("contacts", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Contacts { get; set; }

        [JsonProperty("location", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public LocationDataModel Location { get; set; }

        [JsonProperty("scheduleModel", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ScheduleModel ScheduleModel { get; set; }
    }
}
