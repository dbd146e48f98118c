using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Результат выполнения запроса
    /// </summary>
    public enum ResultState
    {
        /// <summary>
        /// Успешно
        /// </summary>
        [EnumMember(Value = "Success")]
        Success,
        /// <summary>
        /// Неуспешно
        /// </summary>
        [EnumMember(Value = "Fail")]
        Fail,
        /// <summary>
        /// Ошибка
        /// </summary>
        [EnumMember(Value = "Error")]
        Error,
        /// <summary>
        /// Ошибка валидации
        /// </summary>
        [EnumMember(Value = "ValidationError")]
        ValidationError,
        OK = Success,
        Ok = Success,
    }
}
