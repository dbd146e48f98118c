using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Параметры для фильтра получения информации по эмитированным купонам
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Coupon.Contract.Model.CouponListFilter, Caldavex.Coupon.Contract")]
    public class CouponListFilter
    {        
        /// <summary>
        /// Список эмиссий
        /// </summary>
        [JsonProperty(PropertyName = "emissionIds", NullValueHandling = NullValueHandling.Ignore)]
        public List<System.Int32> EmissionIds { get; set; }
                
        /// <summary>
        /// Перечень статусов купонов
        /// </summary>
        [JsonProperty(PropertyName = "couponStates", NullValueHandling = NullValueHandling.Ignore, ItemConverterType = typeof(StringEnumConverter))]
        public IEnumerable<CouponState> CouponStates { get; set; }
                
        /// <summary>
        /// Дата начала диапазона поиска смены статуса по купону
        /// </summary>
        [JsonProperty(PropertyName = "changedStateDateFrom", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? ChangedStateDateFrom { get; set; }
                
        /// <summary>
        /// Дата конец диапазона поиска смены статуса по купону
        /// </summary>
        [JsonProperty(PropertyName = "changedStateDateTo", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? ChangedStateDateTo { get; set; }
                
        /// <summary>
        /// Номер купона для проверки
        /// </summary>
        [JsonProperty(PropertyName = "couponNumber", NullValueHandling = NullValueHandling.Ignore)]
        public System.String CouponNumber { get; set; }
    }
}
