using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// тип протокола авторизации.
    /// </summary>
    public enum OAuthProtocolType
    {
        /// <summary>
        /// Протокол OAuth 1.0.
        /// </summary>
        [EnumMember(Value = "OAuth1")]
        OAuth1,
        /// <summary>
        /// Протокол OAuth 2.0.
        /// </summary>
        [EnumMember(Value = "OAuth2")]
        OAuth2,
    }
}
