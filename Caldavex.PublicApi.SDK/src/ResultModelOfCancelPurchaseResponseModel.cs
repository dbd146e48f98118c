/*
 * Response with a list of CancelPurchaseOperationResultModel entries under "data" and the
 * inherited status; Data is null, not empty, when the key is absent, so enumerate only after a
 * null check.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.PublicApi.Models.Processing.CancelPurchaseResponseModel, Caldavex.PublicApi")]
    public class ResultModelOfCancelPurchaseResponseModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<CancelPurchaseOperationResultModel> Data
        {
            get;
            set;
        }
    }
}
