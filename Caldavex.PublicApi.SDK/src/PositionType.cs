using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Тип ПоПП (для клиентов)
    /// </summary>
    public enum PositionType
    {
        /// <summary>
        /// Обычная акция
        /// </summary>
        [EnumMember(Value = "Normal")]
        Normal,
        /// <summary>
        /// Акция для поздравления с днем рождения
        /// </summary>
        [EnumMember(Value = "Birthday")]
        Birthday,
        /// <summary>
        /// Акция из списка выполнимых операций
        /// </summary>
        [EnumMember(Value = "Action")]
        Action,
    }
}
