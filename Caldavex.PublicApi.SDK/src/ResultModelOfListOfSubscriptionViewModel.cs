/*
 * Response with a list of SubscriptionViewModel entries under "data" plus the inherited status;
 * Data is null, not empty, when the key is absent, so callers should null-check before
 * enumerating.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[System.Collections.Generic.List`1[[Caldavex.Common.Contract.Model.UserInfo.Subscriptions.SubscriptionViewModel, Caldavex.Common.Contract")]
    public class ResultModelOfListOfSubscriptionViewModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<SubscriptionViewModel> Data
        {
            get;
            set;
        }
    }
}
