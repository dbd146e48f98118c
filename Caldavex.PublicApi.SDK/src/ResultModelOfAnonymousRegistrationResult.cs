/*
 * Typed response for anonymous registration: the inherited "result" status plus an
 * AnonymousRegistrationResult under "data", which stays null when the key is absent or null.
 */
namespace Caldavex.PublicApi.SDK
{
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.Registration.AnonymousRegistrationResult, Caldavex.Common.Contract")]
    public class ResultModelOfAnonymousRegistrationResult : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public AnonymousRegistrationResult Data
        {
            get;
            set;
        }
    }
}
