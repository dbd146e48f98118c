/*
 * Typed response for finishing registration: the inherited "result" status plus a
 * FinishRegistrationResultModel under "data", which stays null when the JSON gives no value for
 * it.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.Registration.FinishRegistrationResultModel, Caldavex.Common.Contract")]
    public class ResultModelOfFinishRegistrationResultModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public FinishRegistrationResultModel Data
        {
            get;
            set;
        }
    }
}
