/*
 * Response envelope carrying a HistoryAggregateWithdrawRewardModel under "data" together with the
 * inherited "result" status; Data remains null when the key is absent or null.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.History.Mobile.Contract.HistoryAggregateWithdrawRewardModel, Caldavex.History.Mobile.Contract")]
    public class ResultModelOfHistoryAggregateWithdrawRewardModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public HistoryAggregateWithdrawRewardModel Data
        {
            get;
            set;
        }
    }
}
