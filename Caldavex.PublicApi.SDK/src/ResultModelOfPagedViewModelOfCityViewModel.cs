/*
 * ResultModel reply with a collection of CityViewModel values as its payload, bound through
 * Newtonsoft.Json attributes.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfPagedViewModelOfCityViewModel
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[Caldavex.Common.Contract.Model.PagedViewModel`1[[Caldavex.Common.WebApi.Models.Location.CityViewModel, Caldavex.Common.WebApi")]
    public class ResultModelOfPagedViewModelOfCityViewModel : ResultModel
    {
        
        /// <summary>
        /// A "data" value that is not a JSON array fails deserialization, while an absent key
        /// leaves Data null.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<CityViewModel> Data { get; set; }
    
    }
}
