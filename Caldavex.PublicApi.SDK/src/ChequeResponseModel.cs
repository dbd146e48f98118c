using Newtonsoft.Json;
using System;
using System.Collections.Generic;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Данные о чеке
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Processing.ChequeResponseModel, Caldavex.PublicApi")]
    public class ChequeResponseModel
    {        
        /// <summary>
        /// Сумма чека
        /// </summary>
        [JsonProperty(PropertyName = "totalAmount", NullValueHandling = NullValueHandling.Ignore)]
        public System.Double? TotalAmount { get; set; }
                
        /// <summary>
        /// Сумма скидки
        /// </summary>
        [JsonProperty(PropertyName = "totalDiscount", NullValueHandling = NullValueHandling.Ignore)]
        public System.Double? TotalDiscount { get; set; }
                
        /// <summary>
        /// Сумма кэшбэка
        /// </summary>
        [JsonProperty(PropertyName = "totalCashback", NullValueHandling = NullValueHandling.Ignore)]
        public System.Double? TotalCashback { get; set; }
                
        /// <summary>
        /// Строки чека
        /// </summary>
        [JsonProperty(PropertyName = "lines", NullValueHandling = NullValueHandling.Ignore)]
        public List<ChequeLineResponseModel> Lines { get; set; }
    }
}
