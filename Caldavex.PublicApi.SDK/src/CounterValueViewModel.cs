/*
 * JSON data model pairing a counter's summed value with the target attributes it belongs to, such
 * as person, card, partner and event dates; Newtonsoft.Json maps each property to its camelCase
 * key.
 */
using Newtonsoft.Json;
using System;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Both properties are nullable, so a missing targetsValues or value stays null on reading, and
    /// a null one is left out when writing.
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Counter.CounterValueViewModel, Caldavex.PublicApi")]
    public class CounterValueViewModel
    {        
        /// <summary>
        /// Атрибуты ссылок Счетчиков
        /// </summary>
        [JsonProperty(PropertyName = "targetsValues", NullValueHandling = NullValueHandling.Ignore)]
        public CounterValueTargetsModel TargetsValues { get; set; }
                
        /// <summary>
        /// Суммирующее значение
        /// </summary>
        [JsonProperty(PropertyName = "value", NullValueHandling = NullValueHandling.Ignore)]
        public System.Double? Value { get; set; }
    }
}
