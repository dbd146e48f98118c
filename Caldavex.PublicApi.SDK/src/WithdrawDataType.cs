using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Перечисление типов списаний
    /// </summary>
    public enum WithdrawDataType
    {
        /// <summary>
        /// Списано бонусов
        /// </summary>
        [EnumMember(Value = "Bonus")]
        Bonus,
        /// <summary>
        /// Списано с подарочной карты
        /// </summary>
        [EnumMember(Value = "GiftCard")]
        GiftCard,
        /// <summary>
        /// Списание
        /// </summary>
        [EnumMember(Value = "Withdraw")]
        Withdraw,
        /// <summary>
        /// Списано с подарочного сертификата.
        /// </summary>
        [EnumMember(Value = "GiftCertificate")]
        GiftCertificate,
        /// <summary>
        /// Срок действия бонусов истек.
        /// </summary>
        [EnumMember(Value = "Expiration")]
        Expiration,
    }
}
