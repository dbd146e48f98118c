/*
 * Response with a list of DiscountOperationResultModel entries under "data" and the inherited
 * status; Data stays null rather than empty when the key is absent, so check for null first.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.PublicApi.Models.Processing.DiscountResponseModel, Caldavex.PublicApi")]
    public class ResultModelOfDiscountResponseModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<DiscountOperationResultModel> Data
        {
            get;
            set;
        }
    }
}
