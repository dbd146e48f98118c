using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Состояние участника
    /// </summary>
    public enum PersonState
    {
        /// <summary>
        /// Обычный зарегистрированнный участник
        /// </summary>
        [EnumMember(Value = "Normal")]
        Normal,
        /// <summary>
        /// Зарегистрированный участник
        /// </summary>
        [EnumMember(Value = "Registered")]
        Registered,
        /// <summary>
        /// Анонимный участник
        /// </summary>
        [EnumMember(Value = "Anonymous")]
        Anonymous,
        /// <summary>
        /// Удалённый участник
        /// </summary>
        [EnumMember(Value = "Deleted")]
        Deleted,
        /// <summary>
        /// Участник деактивирован
        /// </summary>
        [EnumMember(Value = "Deregistered")]
        Deregistered,
    }
}
