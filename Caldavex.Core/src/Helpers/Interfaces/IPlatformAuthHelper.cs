using System.Threading.Tasks;
using Caldavex.Core.Enums;
using Caldavex.Core.Models;

namespace Caldavex.Core.Helpers.Interfaces
{
    /// <summary>
	/// Представляет контракт помощника авторизации пользователя.
	/// </summary>
	public interface IPlatformAuthHelper
    {
        /// <summary>
        /// Попытка авторизации пользователя.
        /// </summary>
        /// <param name="actionType">Тип OAuth действия: авторизация/покупка/продажа.</param>
        /// <returns>Успех/неудача попытки авторизации в виде модели.</returns>
        Task<OAuthToken> Auth(OAuthActionType actionType);
    }
}
