using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Cards.AbstractCardInfoModel, Caldavex.Mobile.Contract")]
    public class AbstractCardInfoModel
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }

        [JsonProperty("number", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string Number { get; set; }

        [JsonProperty("cardOwnerInfo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public UserViewModel CardOwnerInfo { get; set; }

        [JsonProperty("cardCategory", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CardCategoryInfo CardCategory { get; set; }

        [JsonProperty("block", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Block { get; set; }

        [JsonProperty("barCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string BarCode { get; set; }
    }
}
