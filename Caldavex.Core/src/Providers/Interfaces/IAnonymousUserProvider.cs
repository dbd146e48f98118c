using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Models;

namespace Caldavex.Core.Providers.Interfaces
{
    /// <summary>
    /// Обьявляет контракт к сервису анонимной регистриации пользователей.
    /// </summary>
    public interface IAnonymousUserProvider
    {
        /// <summary>
        /// Регистрирует нового анонимного пользователя.
        /// </summary>
        /// <returns>Модель пользователя, ассоциированного с данной анонимной регистрацией или null в случае неудачи</returns>
        Task<CaldavexUser> TryRegisterAnonymousUser(ApiMethodContext context = null);

        /// <summary>
        /// Свойство выполнения операции.
        /// </summary>
        bool IsBusy { get; }
    }
}
