/*
 * Response with a list of AccountBalanceModel items under "data" plus the inherited status; a
 * missing key leaves Data null rather than an empty list, so null-check before iterating over
 * balances.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[System.Collections.Generic.List`1[[Caldavex.Mobile.Contract.Models.UserInfo.AccountBalanceModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfListOfAccountBalanceModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<AccountBalanceModel> Data
        {
            get;
            set;
        }
    }
}
