using Newtonsoft.Json;
using System;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Запрос на генерацию купонов
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Coupon.CouponsGenerateModel, Caldavex.PublicApi")]
    public class CouponsGenerateModel
    {        
        /// <summary>
        /// Идентификатор эмиссии
        /// </summary>
        [JsonProperty(PropertyName = "emissionId", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? EmissionId { get; set; }
                
        /// <summary>
        /// Количество генерируемых купонов
        /// </summary>
        [JsonProperty(PropertyName = "couponsCount", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? CouponsCount { get; set; }
    }
}
