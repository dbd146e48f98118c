/*
 * JSON data model naming a counter three ways, by numeric id, by Guid uid and by display name,
 * each mapped by Newtonsoft.Json to its camelCase key.
 */
using Newtonsoft.Json;
using System;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// NullValueHandling.Ignore leaves unset properties out of the serialized JSON, so output may
    /// carry only id, uid or name; uid is a Guid, so reading fails on text that does not parse as
    /// one.
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Counter.CounterViewModel, Caldavex.PublicApi")]
    public class CounterViewModel
    {        
        /// <summary>
        /// Идентификатор счетчика
        /// </summary>
        [JsonProperty(PropertyName = "id", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? Id { get; set; }
                
        /// <summary>
        /// Внешний идентификатор
        /// </summary>
        [JsonProperty(PropertyName = "uid", NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid? Uid { get; set; }
                
        /// <summary>
        /// Название счетчика
        /// </summary>
        [JsonProperty(PropertyName = "name", NullValueHandling = NullValueHandling.Ignore)]
        public System.String Name { get; set; }
    }
}
