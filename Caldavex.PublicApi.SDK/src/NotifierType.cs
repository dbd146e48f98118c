using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Тип контактного уведомляющего атрибута
    /// </summary>
    public enum NotifierType
    {
        /// <summary>
        /// Телефон
        /// </summary>
        [EnumMember(Value = "Phone")]
        Phone,
        /// <summary>
        /// Электронная почта
        /// </summary>
        [EnumMember(Value = "Email")]
        Email,
    }
}
