namespace Caldavex.Core.Enums
{
    /// <summary>
    /// Chooses whether a link opens as a web address or is resolved inside the app by offer type.
    /// </summary>
    public enum NavigationType
    {
        /// <summary>
        /// Гиперссылки
        /// </summary>
        URL,

        /// <summary>
        /// Глубокие ссылки (по типу оффера) 
        /// </summary>
        DeepLink
    }
}
