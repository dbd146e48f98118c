using Newtonsoft.Json;

#pragma warning disable

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Set of reference attributes that identify one counter value. Every field is optional and is
    /// dropped from the JSON when null. A response can therefore fill any subset, and callers must
    /// check each field for null before using it. The identifiers have different types. PersonId,
    /// CardId, PartnerId, DeviceId, MerchantId, RefundedPurchaseId, ReferralId and LegalId are
    /// Int32. PurchaseId and the OAuth fields are strings, so they should not be compared or parsed
    /// as numbers. EventDay, EventMonth and EventYear hold the event date truncated to a day, a
    /// month or a year. They are still full DateTimeOffset values, so a month value carries a day
    /// and a time part that only mark the start of the period. EventDateTime is when the event
    /// happened, and SourceDateTime is when the record was stored. The two can differ, so filtering
    /// or sorting on the wrong one gives different results.
    /// </summary>
    [JsonExtensionData("x-caldavex-type", "Caldavex.PublicApi.Models.Counter.CounterValueTargetsModel, Caldavex.PublicApi")]
    public class CounterValueTargetsModel
    {        
        /// <summary>
        /// Дата события в счетчике
        /// </summary>
        [JsonProperty(PropertyName = "eventDateTime", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? EventDateTime { get; set; }
                
        /// <summary>
        /// Датата вставки записи в БД платформы
        /// </summary>
        [JsonProperty(PropertyName = "sourceDateTime", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? SourceDateTime { get; set; }
                
        /// <summary>
        /// Id участника
        /// </summary>
        [JsonProperty(PropertyName = "personId", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? PersonId { get; set; }
                
        /// <summary>
        /// Id карты
        /// </summary>
        [JsonProperty(PropertyName = "cardId", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? CardId { get; set; }
                
        /// <summary>
        /// Id партнера
        /// </summary>
        [JsonProperty(PropertyName = "partnerId", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? PartnerId { get; set; }
                
        /// <summary>
        /// Id устройства
        /// </summary>
        [JsonProperty(PropertyName = "deviceId", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? DeviceId { get; set; }
                
        /// <summary>
        /// Id мерча
        /// </summary>
        [JsonProperty(PropertyName = "merchantId", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? MerchantId { get; set; }
                
        /// <summary>
        /// Информация об OAuth
        /// </summary>
        [JsonProperty(PropertyName = "oAuthIdentifierInfo", NullValueHandling = NullValueHandling.Ignore)]
        public System.String OAuthIdentifierInfo { get; set; }
                
        /// <summary>
        /// Тип активности
        /// </summary>
        [JsonProperty(PropertyName = "oAuthActivityType", NullValueHandling = NullValueHandling.Ignore)]
        public System.String OAuthActivityType { get; set; }
                
        /// <summary>
        /// Id сущности, осуществившей действие
        /// </summary>
        [JsonProperty(PropertyName = "oAuthObjectId", NullValueHandling = NullValueHandling.Ignore)]
        public System.String OAuthObjectId { get; set; }
                
        /// <summary>
        /// Id группы А для интерфейса
        /// </summary>
        [JsonProperty(PropertyName = "oAuthGroupId", NullValueHandling = NullValueHandling.Ignore)]
        public System.String OAuthGroupId { get; set; }
                
        /// <summary>
        /// Группа счетов
        /// </summary>
        [JsonProperty(PropertyName = "accountGroup", NullValueHandling = NullValueHandling.Ignore)]
        public System.String AccountGroup { get; set; }
                
        /// <summary>
        /// Транзакция по которой осуществляется возврат
        /// </summary>
        [JsonProperty(PropertyName = "refundedPurchaseId", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? RefundedPurchaseId { get; set; }
                
        /// <summary>
        /// Реферал, инициизировавший транзакцию
        /// </summary>
        [JsonProperty(PropertyName = "referralId", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? ReferralId { get; set; }
                
        /// <summary>
        /// Уникальный код продажи
        /// </summary>
        [JsonProperty(PropertyName = "purchaseId", NullValueHandling = NullValueHandling.Ignore)]
        public System.String PurchaseId { get; set; }
                
        /// <summary>
        /// Legal ID
        /// </summary>
        [JsonProperty(PropertyName = "legalId", NullValueHandling = NullValueHandling.Ignore)]
        public System.Int32? LegalId { get; set; }
                
        /// <summary>
        /// Наименование и значение дополнительного атрибута (от 1 до 99)
        /// <para />Наименование - дата события, приведенная к дате
        /// </summary>
        [JsonProperty(PropertyName = "eventDay", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? EventDay { get; set; }
                
        /// <summary>
        /// Наименование и значение дополнительного атрибута (от 1 до 99)
        /// <para />Наименование - дата события, приведенная к месяцу
        /// </summary>
        [JsonProperty(PropertyName = "eventMonth", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? EventMonth { get; set; }
                
        /// <summary>
        /// Наименование и значение дополнительного атрибута (от 1 до 99)
        /// <para />Наименование - дата события, приведенная к году
        /// </summary>
        [JsonProperty(PropertyName = "eventYear", NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? EventYear { get; set; }
    }
}
