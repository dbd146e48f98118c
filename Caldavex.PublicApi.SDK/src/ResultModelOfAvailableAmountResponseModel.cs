/*
 * Response whose "data" is a list of AvailableAmountResultModel items plus the inherited status; a
 * missing key leaves Data null rather than an empty list, so check for null before iterating.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.PublicApi.Models.Processing.AvailableAmountResponseModel, Caldavex.PublicApi")]
    public class ResultModelOfAvailableAmountResponseModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<AvailableAmountResultModel> Data
        {
            get;
            set;
        }
    }
}
