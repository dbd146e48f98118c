/*
 * Response envelope that carries an AuthResultModel under "data" beside the inherited status;
 * check Result before using Data, which may be null when the key is missing.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.AuthResultModel, Caldavex.Common.Contract")]
    public class ResultModelOfAuthResultModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public AuthResultModel Data
        {
            get;
            set;
        }
    }
}
