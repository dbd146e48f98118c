/*
 * Carries a DetailedBalanceInfoViewModel under "data" together with the inherited "result" status;
 * Data remains null when the key is missing, and null values are not written.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.UserInfo.DetailedBalanceInfo.DetailedBalanceInfoViewModel, Caldavex.Common.Contract")]
    public class ResultModelOfDetailedBalanceInfoViewModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public DetailedBalanceInfoViewModel Data
        {
            get;
            set;
        }
    }
}
