using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Two queued states follow the terminal ones; new members belong at the end to keep numeric
    /// values stable.
    /// </summary>
    public enum CouponState
    {
        /// <summary>
        /// Created
        /// </summary>
        [EnumMember(Value = "Created")]
        Created,

        /// <summary>
        /// Issued
        /// </summary>
        [EnumMember(Value = "Issued")]
        Issued,

        /// <summary>
        /// Used
        /// </summary>
        [EnumMember(Value = "Used")]
        Used,

        /// <summary>
        /// Rejected
        /// </summary>
        [EnumMember(Value = "Rejected")]
        Rejected,

        /// <summary>
        /// In queue to use
        /// </summary>
        [EnumMember(Value = "QueuedToUse")]
        QueuedToUse,

        /// <summary>
        /// In queue to issue
        /// </summary>
        [EnumMember(Value = "QueuedToIssue")]
        QueuedToIssue,
        [EnumMember(Value = "Active")]
        Active,
    }
}
