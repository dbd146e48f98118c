using Newtonsoft.Json;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Купон для обработки
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.CouponModel, Caldavex.PublicApi")]
    public class CouponModel
    {        
        /// <summary>
        /// Номер купона
        /// </summary>
        [JsonProperty(PropertyName = "number", NullValueHandling = NullValueHandling.Ignore)]
        public System.String Number { get; set; }
    }
}
