namespace Caldavex.Core.Enums
{
    /// <summary>
    /// Имена модулей по работе с Cross-Settings .
    /// </summary>
    public enum CrossSettingsName
    {
        /// <summary>
        /// Обозначает группировку токенов анонимного пользователя в CrossSettings
        /// </summary>
        Anonym = 0,
        Profile,
        ProfileInfo,
    }
}
