/*
 * ResultModel envelope with a list of RegionViewModel entries as its payload, bound by
 * Newtonsoft.Json.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPagedViewModelOfRegionViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.PagedViewModel`1[[Caldavex.Common.WebApi.Models.Location.RegionViewModel, Caldavex.Common.WebApi")]
    public class ResultModelOfPagedViewModelOfRegionViewModel : ResultModel
    {
        
        /// <summary>
        /// Each array entry becomes one RegionViewModel, in order; a missing key leaves null, and a
        /// null list is left out when written.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<RegionViewModel> Data { get; set; }
    
    }
}
