using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Balance.MoneyViewModel, Caldavex.Mobile.Contract")]
    public class MoneyViewModel
    {
        [JsonProperty("amount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Amount { get; set; }

        [JsonProperty("currencyInfo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CurrencyInfoModel CurrencyInfo { get; set; }
    }
}
