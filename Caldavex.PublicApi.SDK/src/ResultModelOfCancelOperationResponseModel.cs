/*
 * Carries a list of CancelOperationResultModel entries under "data" beside the inherited "result"
 * status; a missing key yields a null Data rather than an empty list, so check before enumerating.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.PublicApi.Models.Processing.CancelOperationResponseModel, Caldavex.PublicApi")]
    public class ResultModelOfCancelOperationResponseModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<CancelOperationResultModel> Data
        {
            get;
            set;
        }
    }
}
