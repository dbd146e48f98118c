using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Тип пользовательского атрибута. Определяет расширения класса сущности
    /// </summary>
    public enum UserAttributeType
    {
        /// <summary>
        /// Контактный атрибут — уведомляющий.
        /// </summary>
        [EnumMember(Value = "Notifier")]
        Notifier,
        /// <summary>
        /// Анкетный атрибут.
        /// </summary>
        [EnumMember(Value = "Question")]
        Question,
        /// <summary>
        /// Обычный атрибут.
        /// </summary>
        [EnumMember(Value = "Common")]
        Common,
        /// <summary>
        /// Атрибут.
        /// </summary>
        [EnumMember(Value = "PersonalOffer")]
        PersonalOffer,
        /// <summary>
        /// Атрибут.
        /// </summary>
        [EnumMember(Value = "StatusSystem")]
        StatusSystem,
    }
}
