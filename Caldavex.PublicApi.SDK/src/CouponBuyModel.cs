using Newtonsoft.Json;
using System;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Данные по покупке купона по скидке
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Coupon.CouponBuyModel, Caldavex.PublicApi")]
    public class CouponBuyModel
    {        
        /// <summary>
        /// Уникальный код запроса
        /// </summary>
        [JsonProperty(PropertyName = "id", NullValueHandling = NullValueHandling.Ignore)]
        public System.String Id { get; set; }
                
        /// <summary>
        /// Код купона
        /// </summary>
        [JsonProperty(PropertyName = "couponText", NullValueHandling = NullValueHandling.Ignore)]
        public System.String CouponText { get; set; }
                
        /// <summary>
        /// Код эмиссии купона
        /// </summary>
        [JsonProperty(PropertyName = "couponCode", NullValueHandling = NullValueHandling.Ignore)]
        public System.String CouponCode { get; set; }
                
        /// <summary>
        /// Цена в единой валюте, которую необходимо проставить в купоне
        /// <para />Опциональное поле: если не задана, то будет установлена цена по эмиссии
        /// </summary>
        [JsonProperty(PropertyName = "amount", NullValueHandling = NullValueHandling.Ignore)]
        public System.Double? Amount { get; set; }
                
        /// <summary>
        /// Внешний идентифакатор валюты для цены в единой валюте
        /// </summary>
        [JsonProperty(PropertyName = "currencyExternalId", NullValueHandling = NullValueHandling.Ignore)]
        public System.String CurrencyExternalId { get; set; }
                
        /// <summary>
        /// Код предлагаемого товара
        /// </summary>
        [JsonProperty(PropertyName = "goodsId", NullValueHandling = NullValueHandling.Ignore)]
        public System.String GoodsId { get; set; }
                
        /// <summary>
        /// идентификатор участника программы лояльности
        /// </summary>
        [JsonProperty(PropertyName = "personId", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? PersonId { get; set; }
    }
}
