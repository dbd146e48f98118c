/*
 * Carries a list of MobileVersionViewModel items under "data" with the inherited "result" status;
 * Data is null instead of empty when the key is absent, so null-check before use.
 */
namespace Caldavex.PublicApi.SDK
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[System.Collections.Generic.List`1[[Caldavex.PublicApi.Models.MobileVersionViewModel, Caldavex.PublicApi")]
    public class ResultModelOfListOfMobileVersionViewModel : ResultModel
    {
        
        [JsonProperty("data", Required=Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<MobileVersionViewModel> Data
        {
            get;
            set;
        }
    }
}
