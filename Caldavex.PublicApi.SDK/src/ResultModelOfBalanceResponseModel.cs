/*
 * Response carrying a list of BalanceResultModel entries under "data" with the inherited status;
 * Data stays null, not empty, when the key is absent, so callers need a null check.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.PublicApi.Models.Processing.BalanceResponseModel, Caldavex.PublicApi")]
    public class ResultModelOfBalanceResponseModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<BalanceResultModel> Data
        {
            get;
            set;
        }
    }
}
