/*
 * Two-way archive state, serialized as Archived or NonArchived; Archived is 0, so an unset field
 * reads as Archived.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Caldavex.PublicApi.SDK
{
    public enum ArchivedState
    {
        /// <summary>
        /// Архивные
        /// </summary>
        [EnumMember(Value = "Archived")]
        Archived,

        /// <summary>
        /// Активные
        /// </summary>
        [EnumMember(Value = "NonArchived")]
        NonArchived,
    }
}
