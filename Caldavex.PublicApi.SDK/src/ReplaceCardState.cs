using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Результат запроса на перевыпуск карты
    /// </summary>
    public enum ReplaceCardState
    {
        /// <summary>
        /// Перевыпуск карты успешно выполнен
        /// </summary>
        [EnumMember(Value = "Success")]
        Success,
        /// <summary>
        /// Для перевыпуска карты необходимо ввести пароль карты
        /// </summary>
        [EnumMember(Value = "CardPasswordRequired")]
        CardPasswordRequired,
        Ok = Success,
    }
}
