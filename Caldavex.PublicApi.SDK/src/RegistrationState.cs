using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Caldavex.PublicApi.SDK
{
    /// <summary>
    /// Результат запроса на регистрацию
    /// </summary>
    public enum RegistrationState
    {
        /// <summary>
        /// Регистрация успешно выполнена
        /// </summary>
        [EnumMember(Value = "Success")]
        Success,
        /// <summary>
        /// Регистрация не выполнена так как логин и пароль анонима не совпадают с введенными (если это параметры анонимной карты).
        /// </summary>
        [EnumMember(Value = "InvalidLoginPassword")]
        InvalidLoginPassword,
        /// <summary>
        /// для регистрации карты не указан пароль
        /// </summary>
        [EnumMember(Value = "PasswordRequired")]
        PasswordRequired,
        /// <summary>
        /// регистрация карты заблокирована и выполнять ее нельзя
        /// </summary>
        [EnumMember(Value = "RegistrationBlocked")]
        RegistrationBlocked,
        /// <summary>
        /// регистрация карты уже выполнена и повторно ее регистрировать нельзя
        /// </summary>
        [EnumMember(Value = "RegistrationAlreadyCompleted")]
        RegistrationAlreadyCompleted,
    }
}
