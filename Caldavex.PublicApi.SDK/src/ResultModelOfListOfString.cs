/*
 * Response carrying a list of strings under "data" beside the inherited status; a missing key
 * leaves Data null rather than an empty list.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[System.Collections.Generic.List`1[[System.String, mscorlib")]
    public class ResultModelOfListOfString : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<string> Data
        {
            get;
            set;
        }
    }
}
