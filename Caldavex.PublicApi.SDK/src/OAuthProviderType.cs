using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// тип провайдера OAuth авторизации.
    /// </summary>
    public enum OAuthProviderType
    {
        /// <summary>
        /// Провайдер авторизации - Фейсбук.
        /// </summary>
        [EnumMember(Value = "Facebook")]
        Facebook,
        /// <summary>
        /// Провайдер авторизации - ВКонтакте.
        /// </summary>
        [EnumMember(Value = "VKontakte")]
        VKontakte,
        /// <summary>
        /// Провайдер авторизации - Инстаграмм.
        /// </summary>
        [EnumMember(Value = "Instagram")]
        Instagram,
        /// <summary>
        /// Провайдер авторизации - Твиттер.
        /// </summary>
        [EnumMember(Value = "Twitter")]
        Twitter,
        /// <summary>
        /// Провайдер авторизации - Mail.Ru.
        /// </summary>
        [EnumMember(Value = "MyMail")]
        MyMail,
        /// <summary>
        /// Провайдер авторизации - Одноклассники.
        /// </summary>
        [EnumMember(Value = "Odnoklassniki")]
        Odnoklassniki,
        /// <summary>
        /// Провайдер авторизации - собственная система.
        /// </summary>
        [EnumMember(Value = "Caldavex")]
        Caldavex,
        /// <summary>
        /// Провайдер авторизации - Apple.
        /// </summary>
        [EnumMember(Value = "Apple")]
        Apple,
        [EnumMember(Value = "Password")]
        Password,
        [EnumMember(Value = "IdentityPassword")]
        IdentityPassword,
        [EnumMember(Value = "HasOnlyReadAccess")]
        HasOnlyReadAccess,
        Vkontakte = VKontakte,
        AppleID = Apple,
    }
}
