/*
 * Wraps a list of CounterValueViewModel items returned in the "data" member of a ResultModel
 * reply.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPagedViewModelOfCounterValueViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.PagedViewModel`1[[Caldavex.PublicApi.Models.Counter.CounterValueViewModel, Caldavex.PublicApi")]
    public class ResultModelOfPagedViewModelOfCounterValueViewModel : ResultModel
    {
        
        /// <summary>
        /// Optional: parsing succeeds without "data" and leaves this null, and serializing a null
        /// list writes no "data" key at all.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<CounterValueViewModel> Data { get; set; }
    
    }
}
