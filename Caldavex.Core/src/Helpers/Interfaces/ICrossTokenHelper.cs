namespace Caldavex.Core.Helpers.Interfaces
{
    /// <summary>
    /// Stores and reloads the AuthModel in Cross-Settings; LoadAuthenticationData returns what
    /// SaveAuthenticationData wrote last.
    /// </summary>
    public interface ICrossTokenHelper
    {
        /// <summary>
		/// Сохраняет настройки Cross-Settings.
		/// </summary>
		/// <param name="model">Модель настроек Cross-Settings</param>
		void SaveAuthenticationData(AuthModel model);

        /// <summary>
        /// Загружает настройки Cross-Settings.
        /// </summary>
        AuthModel LoadAuthenticationData();
    }
}
