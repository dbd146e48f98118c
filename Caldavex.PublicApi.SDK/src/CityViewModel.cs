using Newtonsoft.Json;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Промо-город
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.WebApi.Models.Location.CityViewModel, Caldavex.Common.WebApi")]
    public class CityViewModel
    {        
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty(PropertyName = "id", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? Id { get; set; }
                
        /// <summary>
        /// Название
        /// </summary>
        [JsonProperty(PropertyName = "name", NullValueHandling = NullValueHandling.Ignore)]
        public System.String Name { get; set; }
    }
}
