/*
 * Lists referral code kinds, whose EnumMember strings equal their names; implicit values run
 * CardNumber 0, Employee 1, Caldavex 2.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// тип реферальной системы
    /// </summary>
    public enum ReferrerCodeType
    {
        /// <summary>
        /// Card
        /// </summary>
        [EnumMember(Value = "CardNumber")]
        CardNumber,
        [EnumMember(Value = "Employee")]
        Employee,
        [EnumMember(Value = "Caldavex")]
        Caldavex,
    }
}
