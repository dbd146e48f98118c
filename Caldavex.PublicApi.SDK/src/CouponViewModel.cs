using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Купон
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.Common.WebApi.Models.CouponViewModel, Caldavex.Common.WebApi")]
    public class CouponViewModel
    {        
        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty(PropertyName = "id", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? Id { get; set; }
                
        /// <summary>
        /// Код
        /// </summary>
        [JsonProperty(PropertyName = "code", NullValueHandling = NullValueHandling.Ignore)]
        public System.String Code { get; set; }
                
        /// <summary>
        /// Содержимое для QR-кода
        /// </summary>
        [JsonProperty(PropertyName = "qrContent", NullValueHandling = NullValueHandling.Ignore)]
        public System.String QrContent { get; set; }
                
        /// <summary>
        /// Дата создания
        /// </summary>
        [JsonProperty(PropertyName = "createDate", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? CreateDate { get; set; }
                
        /// <summary>
        /// Дата обновления
        /// </summary>
        [JsonProperty(PropertyName = "updateDate", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? UpdateDate { get; set; }
                
        /// <summary>
        /// Состояние купона
        /// <para />Возможные состояния: Used, Refunded, Expired, Annulled, Active
        /// </summary>
        [JsonProperty(PropertyName = "couponState", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public CouponState? CouponState { get; set; }
                
        /// <summary>
        /// Наименование эмиссии
        /// </summary>
        [JsonProperty(PropertyName = "emissionTitle", NullValueHandling = NullValueHandling.Ignore)]
        public System.String EmissionTitle { get; set; }
                
        /// <summary>
        /// Id эмиссии
        /// </summary>
        [JsonProperty(PropertyName = "emissionId", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? EmissionId { get; set; }
    }
}
