using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// тип отрицательного возврата
    /// </summary>
    public enum RefundNegativeType
    {
        /// <summary>
        /// Запрет отрицательного возврата
        /// </summary>
        [EnumMember(Value = "SuppressNegative")]
        SuppressNegative,
        /// <summary>
        /// Разрешить отрицательный возврат
        /// </summary>
        [EnumMember(Value = "AllowNegative")]
        AllowNegative,
    }
}
