/*
 * Envelope for replies listing CounterViewModel items; the base ResultModel members and this list
 * are filled from one JSON object.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPagedViewModelOfCounterViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.PagedViewModel`1[[Caldavex.PublicApi.Models.Counter.CounterViewModel, Caldavex.PublicApi")]
    public class ResultModelOfPagedViewModelOfCounterViewModel : ResultModel
    {
        
        /// <summary>
        /// An empty array yields Count 0, but a missing or null value yields null, so check for
        /// null before iterating.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<CounterViewModel> Data { get; set; }
    
    }
}
