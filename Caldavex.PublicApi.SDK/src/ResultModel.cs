/*
 * Base response envelope that holds only the Result status under the "result" key; each
 * ResultModelOf class derives from it and adds its own "data" payload.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel, Caldavex.Common.Contract")]
    public class ResultModel
    {
        
        [JsonProperty("result", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public Result Result
        {
            get;
            set;
        }
    }
}
