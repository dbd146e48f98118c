using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// тип платформы
    /// </summary>
    public enum PlatformType
    {
        /// <summary>
        /// iOS
        /// </summary>
        [EnumMember(Value = "Ios")]
        Ios,
        /// <summary>
        /// Android
        /// </summary>
        [EnumMember(Value = "Android")]
        Android,
        /// <summary>
        /// Windows Phone
        /// </summary>
        [EnumMember(Value = "WindowsPhone")]
        WindowsPhone,
        /// <summary>
        /// Неизвестная платформа
        /// </summary>
        [EnumMember(Value = "Unknown")]
        Unknown,
        iOS = Ios,
        ios = Ios,
    }
}
