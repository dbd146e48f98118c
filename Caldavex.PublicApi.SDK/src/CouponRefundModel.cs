using Newtonsoft.Json;
using System;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Модель для запроа на отмену покупки купона
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Coupon.CouponRefundModel, Caldavex.PublicApi")]
    public class CouponRefundModel
    {        
        /// <summary>
        /// Номер транзакции покупки купона, который необходимо откатать
        /// </summary>
        [JsonProperty(PropertyName = "transactionId", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int64? TransactionId { get; set; }
    }
}
