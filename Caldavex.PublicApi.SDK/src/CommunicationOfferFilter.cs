using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Фильтр для получения предложений коммуникаций
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.SystemApi.Models.Communication.CommunicationOfferFilter, Caldavex.SystemApi")]
    public class CommunicationOfferFilter : OfferFilter
    {        
        /// <summary>
        /// Состояние кампании
        /// </summary>
        [JsonProperty(PropertyName = "communicationOfferState", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public OfferState? CommunicationOfferState { get; set; }
                
        /// <summary>
        /// Начиная с даты и времени
        /// </summary>
        [JsonProperty(PropertyName = "fromDate", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? FromDate { get; set; }
                
        /// <summary>
        /// Заканчивая датой и временем
        /// </summary>
        [JsonProperty(PropertyName = "toDate", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? ToDate { get; set; }
                
        /// <summary>
        /// Список идентификаторов брендов, связанных с теукщим предложением. Если указано, то предложение включается в результирующий набор
        /// только в том случае, если есть пересечение множеств. Множество предложения формируется за счет брендов его участников.
        /// </summary>
        [JsonProperty(PropertyName = "brandIds", NullValueHandling = NullValueHandling.Ignore)]
        public List<System.Int32> BrandIds { get; set; }
                
        /// <summary>
        /// Список идентификаторов категорий, связанных с текущим предложением. Если указано, то предложение включается в результирующий набор
        /// только в том случае, если есть пересечение множеств. Множество предложения формируется за счет категорий его участников.
        /// </summary>
        [JsonProperty(PropertyName = "categoriesIds", NullValueHandling = NullValueHandling.Ignore)]
        public List<System.Int32> CategoriesIds { get; set; }
        
        /// <summary>
        /// Поиск по названию предложения
        /// </summary>
        [JsonProperty(PropertyName = "name", NullValueHandling = NullValueHandling.Ignore)]
        public System.String Name { get; set; }
                
        /// <summary>
        /// Архивное предложение
        /// </summary>
        [JsonProperty(PropertyName = "isArchived", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public ArchivedState? IsArchived { get; set; }
                
        /// <summary>
        /// Минимальный приоритет в промо-коллекциях
        /// </summary>
        [JsonProperty(PropertyName = "priorityMin", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? PriorityMin { get; set; }
                
        /// <summary>
        /// Максимальный приоритет в промо-коллекциях
        /// </summary>
        [JsonProperty(PropertyName = "priorityMax", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? PriorityMax { get; set; }
                
        /// <summary>
        /// Идентификатор маркетинговой кампании, к которой относится предложение коммуникации
        /// </summary>
        [JsonProperty(PropertyName = "marketingCampaignId", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? MarketingCampaignId { get; set; }
                
        /// <summary>
        /// Флаг, определяющий, что нужно взять предложения коммуникаций, которые не привязаны к маркетинговой кампании
        /// <para />Если выставлен в true, то поле MarketingCampaignId игнорируется и возвращает только предложения коммуникаций, которые не привязаны
        /// к маркетинговой кампании.
        /// <para />Если выставлен в false, то игнорируется.
        /// </summary>
        [JsonProperty(PropertyName = "excludeMarketingCampaign", NullValueHandling = NullValueHandling.Ignore)]
        public System.Boolean? ExcludeMarketingCampaign { get; set; }
    }
}
