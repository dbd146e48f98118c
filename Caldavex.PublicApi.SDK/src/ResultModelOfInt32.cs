/*
 * Response carrying an integer under "data"; Data is a nullable int, so a missing "data" key reads
 * as null instead of zero.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[System.Int32, mscorlib")]
    public class ResultModelOfInt32 : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public System.Nullable<int> Data
        {
            get;
            set;
        }
    }
}
