namespace Caldavex.Core.Enums
{
    /// <summary>
    /// Passed to IPlatformAuthHelper.Auth to tell a sign-in apart from a privilege purchase or
    /// sale.
    /// </summary>
    public enum OAuthActionType
    {
        /// <summary>
        /// Авторизация
        /// </summary>
        Login,

        /// <summary>
        /// Покупка/Продажа привилегий
        /// </summary>
        Set
    }
}
