using Newtonsoft.Json;
using System.Collections.Generic;
using System;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Описание эмиссии купонов
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Coupon.CouponEmissionViewModel, Caldavex.PublicApi")]
    public class CouponEmissionViewModel : PartialRequiredViewModel
    {        
        /// <summary>
        /// Идентификатор эмиссии
        /// </summary>
        [JsonProperty(PropertyName = "id", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? Id { get; set; }

        /// <summary>
        /// Описание эмиссии
        /// </summary>
        [JsonProperty(PropertyName = "description", NullValueHandling = NullValueHandling.Ignore)]
        public System.String Description { get; set; }
        
        /// <summary>
        /// Дата создания
        /// </summary>
        [JsonProperty(PropertyName = "creationDate", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? CreationDate { get; set; }
                
        /// <summary>
        /// Дата старта активности купонов
        /// </summary>
        [JsonProperty(PropertyName = "startDate", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? StartDate { get; set; }
                
        /// <summary>
        /// ДАта истечения купона
        /// </summary>
        [JsonProperty(PropertyName = "expiresDate", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? ExpiresDate { get; set; }
                
        /// <summary>
        /// Цена купона
        /// </summary>
        [JsonProperty(PropertyName = "price", NullValueHandling = NullValueHandling.Ignore)]
        public MoneyViewModel Price { get; set; }
                
        /// <summary>
        /// Все купоны эмиссии по состояниям
        /// </summary>
        [JsonProperty(PropertyName = "counts", NullValueHandling = NullValueHandling.Ignore)]
        public List<KeyValuePairOfCouponStateAndInt32> Counts { get; set; }
    }
}
