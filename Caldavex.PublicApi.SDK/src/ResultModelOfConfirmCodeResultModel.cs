/*
 * Carries a ConfirmCodeResultModel under "data" next to the inherited "result" status; when the
 * key is absent or null, Data remains null and is skipped on writing.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Mobile.Contract.Models.ConfirmCodeResultModel, Caldavex.Mobile.Contract")]
    public class ResultModelOfConfirmCodeResultModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public ConfirmCodeResultModel Data
        {
            get;
            set;
        }
    }
}
