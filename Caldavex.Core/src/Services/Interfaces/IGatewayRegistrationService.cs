using Caldavex.Core.Models;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.Interfaces
{
    /// <summary>
    /// Server calls that drive sign-up; every method here is marked CheckAuth = false because it
    /// runs before the user holds a full session, and the three POST/next-step calls set
    /// MaxRetryCount = 0 so a failed step is never sent twice.
    /// </summary>
    public interface IGatewayRegistrationService
    {
        /// <summary>
        /// Проверка, требуется ли регистрация.
        /// IGatewayRegistrationService.IsRegistrationRequired.
        /// </summary>
        /// <param name="oauthToken">Токен авторизации.</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns>Требуется ли регистрация.</returns>
        [Service(CheckAuth = false)]
        Task<bool> IsRegistrationRequired(OAuthToken oauthToken, ApiMethodContext context = null);

        /// <summary>
        /// Регистрация профиля для анонима.
        /// IGatewayRegistrationService.RegistrationAnonym.
        /// </summary>
        /// <param name="anonimousRegistrationModel">Анонимный профиль регистрации.</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfAnonymousRegistrationResult"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false)]
        Task<ResultWrapper<ResultModelOfAnonymousRegistrationResult>> RegistrationAnonym(AnonymousRegistrationModel anonimousRegistrationModel, ApiMethodContext context = null);

        /// <summary>
        /// Получение следующего шага регистрации.
        /// IGatewayRegistrationService.GetNextRegistrationAction.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="UserActionsResult"/> следующее действие</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfUserActionsResult>> GetNextRegistrationAction(ApiMethodContext context = null);

        /// <summary>
        /// Начало регистрации профиля.
        /// IGatewayRegistrationService.PostBeginRegistration.
        /// Посылает первоначальную информация о профиле.
        /// </summary>
        /// <param name="login">Имя пользователя.</param>
        /// <param name="password">Пароль</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfRegistrationResult"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfRegistrationResult>> PostBeginRegistration(string login, string password = null, ApiMethodContext context = null);

        /// <summary>
        /// Завершение регистрации.
        /// IGatewayRegistrationService.PostTryFinishRegistration.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfFinishRegistrationResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelOfFinishRegistrationResultModel>> PostTryFinishRegistration(ApiMethodContext context = null);
    }
}
