using Newtonsoft.Json;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Filter for a counter search. Every property is nullable and left out of the JSON when null,
    /// so an unset From or Count is not sent and the paging defaults described below come from the
    /// server.
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Counter.CounterFilter, Caldavex.PublicApi")]
    public class CounterFilter
    {        
        /// <summary>
        /// Наименование для поиска
        /// </summary>
        [JsonProperty(PropertyName = "nameText", NullValueHandling = NullValueHandling.Ignore)]
        public System.String NameText { get; set; }
                
        /// <summary>
        /// Определяет что сколько первых позиций нужно пропустить из запроса
        /// <para />По умолчанию 0
        /// </summary>
        [JsonProperty(PropertyName = "from", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? From { get; set; }
                
        /// <summary>
        /// Определяет сколько позиций будет возвращен из запроса
        /// <para />По умолчанию 100
        /// </summary>
        [JsonProperty(PropertyName = "count", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? Count { get; set; }
    }
}
