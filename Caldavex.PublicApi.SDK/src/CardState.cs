using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Declaration order differs from lifecycle order: Creating and Created come after Replaced.
    /// Wire values are strings, so reordering is harmless on the wire, but numeric casts or stored
    /// integer values would shift if members are inserted or moved.
    /// </summary>
    public enum CardState
    {
        /// <summary>
        /// Эмитирована
        /// </summary>
        [EnumMember(Value = "Emitted")]
        Emitted,

        /// <summary>
        /// Упакована
        /// </summary>
        [EnumMember(Value = "Packed")]
        Packed,
        /// <summary>
        /// Активирована
        /// </summary>
        [EnumMember(Value = "Activated")]
        Activated,
        /// <summary>
        /// Заменена
        /// </summary>
        [EnumMember(Value = "Replaced")]
        Replaced,
        /// <summary>
        /// В процессе создания
        /// </summary>
        [EnumMember(Value = "Creating")]
        Creating,
        /// <summary>
        /// Создана
        /// </summary>
        [EnumMember(Value = "Created")]
        Created,
        /// <summary>
        /// Подготовлена
        /// </summary>
        [EnumMember(Value = "Prepared")]
        Prepared,
        /// <summary>
        /// Выдана
        /// </summary>
        [EnumMember(Value = "Issued")]
        Issued,
        /// <summary>
        /// Истек срок действия
        /// </summary>
        [EnumMember(Value = "Expired")]
        Expired,
    }
}
