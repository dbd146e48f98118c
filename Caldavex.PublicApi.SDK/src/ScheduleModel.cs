/*
 * Weekly schedule with one property per weekday, keyed by the lowercase three-letter names "mon"
 * through "sun"; each day holds a list of OpeningHours entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
namespace Caldavex.PublicApi.SDK
{
    #pragma warning disable // Disable all warnings
    
    
    /// <summary>
    /// Расписание доступности (часы работы)
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Mobile.Contract.Models.Merchants.ScheduleModel, Caldavex.Mobile.Contract")]
    public class ScheduleModel
    {
        
        /// <summary>
        /// A list lets one day have several OpeningHours entries, and the JSON order is kept.
        /// </summary>
        [JsonProperty("mon", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<OpeningHours> Mon { get; set; }
    
        [JsonProperty("tue", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<OpeningHours> Tue { get; set; }
    
        [JsonProperty("wed", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<OpeningHours> Wed { get; set; }
    
        [JsonProperty("thu", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<OpeningHours> Thu { get; set; }
    
        [JsonProperty("fri", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<OpeningHours> Fri { get; set; }
    
        [JsonProperty("sat", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<OpeningHours> Sat { get; set; }
    
        /// <summary>
        /// Each day is independent: a day missing from the JSON is null, while "sun": [] gives an
        /// empty list, and null days are omitted on write.
        /// </summary>
        [JsonProperty("sun", Required=Newtonsoft.Json.Required.Default, NullValueHandling=NullValueHandling.Ignore)]
        public List<OpeningHours> Sun { get; set; }
    
    }
}
