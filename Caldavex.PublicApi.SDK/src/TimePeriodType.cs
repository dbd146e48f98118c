/*
 * Declares a time-period enum with one member, Month, whose EnumMember value is "Month".
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Month has value 0, so a default TimePeriodType equals Month.
    /// </summary>
    public enum TimePeriodType
    {
        /// <summary>
        /// месяц
        /// </summary>
        [EnumMember(Value = "Month")]
        Month,
    }
}
