using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Период истечения
    /// </summary>
    public enum Period
    {
        /// <summary>
        /// Из недели перешел в месяц.
        /// </summary>
        [EnumMember(Value = "FromWeekToMonth")]
        FromWeekToMonth,
        /// <summary>
        /// Из месяца перешел в год.
        /// </summary>
        [EnumMember(Value = "FromMonthToYear")]
        FromMonthToYear,
        /// <summary>
        /// На данный момент только из года.
        /// </summary>
        [EnumMember(Value = "FromYear")]
        FromYear,
    }
}
