using Newtonsoft.Json;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Модель c данными о городе
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.Location.CityDataModel, Caldavex.Common.Contract")]
    public class CityDataModel
    {        
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty(PropertyName = "id", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? Id { get; set; }
                
        /// <summary>
        /// Регион
        /// </summary>
        [JsonProperty(PropertyName = "region", NullValueHandling = NullValueHandling.Ignore)]
        public RegionDataModel Region { get; set; }
                
        /// <summary>
        /// Название
        /// </summary>
        [JsonProperty(PropertyName = "name", NullValueHandling = NullValueHandling.Ignore)]
        public System.String Name { get; set; }
                
        /// <summary>
        /// Префикс
        /// </summary>
        [JsonProperty(PropertyName = "prefix", NullValueHandling = NullValueHandling.Ignore)]
        public System.String Prefix { get; set; }
    }
}
