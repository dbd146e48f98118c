using System.Threading.Tasks;
using Caldavex.Core.Models;

namespace Caldavex.Core.Helpers.Interfaces
{
    /// <summary>
	/// Представляет контракт помощника для работы с OAuth-токеном.
	/// </summary>
	public interface IOAuthTokenHelper
    {
        /// <summary>
		/// Проверяет наличие протухшего токена.
		/// </summary>
		/// <param name="currentToken">Токен</param>
		/// <returns>true - токен протух; false - еще рабочий</returns>
		bool CheckExpiredToken(OAuthToken currentToken);

        /// <summary>
        /// Возвращает обновлённый токен.
        /// </summary>
        /// <returns>Обновлённый OAuth-токен.</returns>
        Task<OAuthToken> GetRefreshedToken();
    }
}
