using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Тип перечня партнерской скидки
    /// </summary>
    public enum PartnerDiscountType
    {
        /// <summary>
        /// Перечень скидки
        /// </summary>
        [EnumMember(Value = "Discount")]
        Discount,
        /// <summary>
        /// Перечень кэшбэк
        /// </summary>
        [EnumMember(Value = "Cashback")]
        Cashback,
    }
}
