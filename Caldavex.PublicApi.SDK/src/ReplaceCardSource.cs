using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Тип источника запроса на перевыпуск карты
    /// </summary>
    public enum ReplaceCardSource
    {
        /// <summary>
        /// Web-приложение
        /// </summary>
        [EnumMember(Value = "UserPortal")]
        UserPortal,
        /// <summary>
        /// Call-центр
        /// </summary>
        [EnumMember(Value = "CallCenter")]
        CallCenter,
        /// <summary>
        /// POS-терминал
        /// </summary>
        [EnumMember(Value = "Device")]
        Device,
    }
}
