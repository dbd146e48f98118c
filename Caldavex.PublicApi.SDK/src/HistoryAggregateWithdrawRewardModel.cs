using System.Collections.Generic;
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.History.HistoryAggregateWithdrawRewardModel, Caldavex.Mobile.Contract")]
    public class HistoryAggregateWithdrawRewardModel
    {
        [JsonProperty("purchaseAmount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<HistoryPurchaseDataModel> PurchaseAmount { get; set; }

        [JsonProperty("rewards", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<RewardDataModel> Rewards { get; set; }

        [JsonProperty("withdraws", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public List<WithdrawDataModel> Withdraws { get; set; }
    }
}
