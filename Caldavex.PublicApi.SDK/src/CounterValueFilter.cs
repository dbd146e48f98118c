using Newtonsoft.Json;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Paging filter for counter values. Both fields are omitted from the JSON when null. Leaving
    /// them unset gives the described window of the first 100 values starting at position 0.
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Counter.CounterValueFilter, Caldavex.PublicApi")]
    public class CounterValueFilter
    {        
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
