using System.Collections.Generic;
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.History.HistoryPurchaseDataModel, Caldavex.Mobile.Contract")]
    public class HistoryPurchaseDataModel : HistoryDataModel
    {
        [JsonProperty("chequeItems", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<HistoryChequeItemModel> ChequeItems { get; set; }

        [JsonProperty("rewards", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<RewardDataModel> Rewards { get; set; }

        [JsonProperty("withdraws", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<WithdrawDataModel> Withdraws { get; set; }

        [JsonProperty("isRefund", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsRefund { get; set; }
    }
}
