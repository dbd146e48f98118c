using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Сущность для работы с админкой
    /// </summary>
    public enum TargetGroupManageOperation
    {
        /// <summary>
        /// The instance has no rights for the specified entity
        /// </summary>
        [EnumMember(Value = "None")]
        None,
        /// <summary>
        /// Allows viewing the specified entity
        /// </summary>
        [EnumMember(Value = "View")]
        View,
        /// <summary>
        /// Allows editing the specified entity
        /// </summary>
        [EnumMember(Value = "Edit")]
        Edit,
        /// <summary>
        /// Allows calculation of the specified entity
        /// </summary>
        [EnumMember(Value = "Calculate")]
        Calculate,
    }
}
