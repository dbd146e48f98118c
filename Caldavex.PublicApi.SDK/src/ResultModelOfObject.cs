/*
 * ResultModel envelope whose "data" payload is typed only as object, so any JSON shape is
 * accepted.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// ResultModelOfObject
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.Contract.Model.ResultModel`1[[System.Object, mscorlib")]
    public class ResultModelOfObject : ResultModel
    {
        
        /// <summary>
        /// Newtonsoft.Json fills an object property with a JObject, a JArray or a primitive, so
        /// {"data": 5} yields a boxed long 5, not an int.
        /// </summary>
        [JsonProperty("data", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public object Data { get; set; }
    
    }
}
