using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Состояние подтверждения покупки
    /// </summary>
    public enum PurchaseState
    {
        /// <summary>
        /// Создана
        /// </summary>
        [EnumMember(Value = "Created")]
        Created,
        /// <summary>
        /// Подтверждена
        /// </summary>
        [EnumMember(Value = "Confirmed")]
        Confirmed,
        /// <summary>
        /// Отменена
        /// </summary>
        [EnumMember(Value = "Canceled")]
        Canceled,
    }
}
