using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Перечисление типов начислений
    /// </summary>
    public enum RewardDataType
    {
        /// <summary>
        /// Получено бонусов
        /// </summary>
        [EnumMember(Value = "Bonus")]
        Bonus,
        /// <summary>
        /// Получено скидок
        /// </summary>
        [EnumMember(Value = "Discount")]
        Discount,
        /// <summary>
        /// Получено подарочных сертификатов
        /// </summary>
        [EnumMember(Value = "Gift")]
        Gift,
        /// <summary>
        /// Плановое начисление бонусов по списанию
        /// </summary>
        [EnumMember(Value = "Charging")]
        Charging,
        /// <summary>
        /// Активировано бонусов
        /// </summary>
        [EnumMember(Value = "Activation")]
        Activation,
    }
}
