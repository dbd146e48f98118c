/*
 * Response with a list of ConfirmPurchaseOperationResultModel items under "data" and the inherited
 * status; a missing key leaves Data null rather than an empty list, so null-check before
 * iterating.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.PublicApi.Models.Processing.ConfirmPurchaseResponseModel, Caldavex.PublicApi")]
    public class ResultModelOfConfirmPurchaseResponseModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<ConfirmPurchaseOperationResultModel> Data
        {
            get;
            set;
        }
    }
}
