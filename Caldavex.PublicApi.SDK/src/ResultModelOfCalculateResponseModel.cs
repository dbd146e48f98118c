/*
 * Response whose "data" holds a list of CalculateOperationResultModel items plus the inherited
 * status; without the key Data stays null instead of an empty list, so guard before iterating.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.PublicApi.Models.Processing.CalculateResponseModel, Caldavex.PublicApi")]
    public class ResultModelOfCalculateResponseModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<CalculateOperationResultModel> Data
        {
            get;
            set;
        }
    }
}
