using Newtonsoft.Json;
using System;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Покупка купона
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Coupon.CouponPurchaseViewModel, Caldavex.PublicApi")]
    public class CouponPurchaseViewModel
    {        
        /// <summary>
        /// Идентификатор транзакции
        /// </summary>
        [JsonProperty(PropertyName = "id", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int64? Id { get; set; }
                
        /// <summary>
        /// Код участника
        /// </summary>
        [JsonProperty(PropertyName = "personId", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? PersonId { get; set; }

        /// <summary>
        /// Код внешней валюты
        /// </summary>
        [JsonProperty(PropertyName = "currencyExternalId", NullValueHandling = NullValueHandling.Ignore)]
        public System.String CurrencyExternalId { get; set; }
                
        /// <summary>
        /// Сумма начислений
        /// </summary>
        [JsonProperty(PropertyName = "amount", NullValueHandling = NullValueHandling.Ignore)]
        public System.Double? Amount { get; set; }
    }
}
