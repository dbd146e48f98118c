/*
 * Each state serializes as its own name; declaration order fixes the integers, so Draft is 0 and
 * the default.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Состояние объявления
    /// </summary>
    public enum AnnouncementState
    {
        [EnumMember(Value = "Draft")]
        Draft,

        [EnumMember(Value = "Ready")]
        Ready,

        [EnumMember(Value = "Published")]
        Published,
    }
}
