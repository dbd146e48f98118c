/*
 * Lists the states a push notification can report, each tagged with an EnumMember string identical
 * to its member name.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Состояние push-уведомления
    /// </summary>
    public enum PushNotificationState
    {
        /// <summary>
        /// Доставлено
        /// </summary>
        [EnumMember(Value = "Delivered")]
        Delivered,
        /// <summary>
        /// Прочитано
        /// </summary>
        [EnumMember(Value = "Read")]
        Read,
        /// <summary>
        /// Implicit numbering gives Received the value 2 and Opened 3.
        /// </summary>
        [EnumMember(Value = "Received")]
        Received,
        [EnumMember(Value = "Opened")]
        Opened,
    }
}
