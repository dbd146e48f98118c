using Caldavex.Core.Models;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.Interfaces
{
    /// <summary>
    /// Links, unlinks and signs in with social networks; no method carries a Service attribute, so
    /// these use the default auth and retry behaviour.
    /// </summary>
    public interface IOAuthService
    {
        /// <summary>
        /// Получить зарегистрированные провайдеры.
        /// IOAuthService.ActualProviderTypes.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfListOfOAuthSettingsViewModel"/> РЕЗУЛЬТАТ.</returns>
        Task<ResultWrapper<ResultModelOfListOfOAuthSettingsViewModel>> ActualProviderTypes(ApiMethodContext context = null);

        /// <summary>
        /// Убрать привязку провайдера у аккаунта.
        /// IOAuthService.RemoveProviderType.
        /// </summary>
        /// <param name="providerType">Идентификатор провайдера</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModel"/> РЕЗУЛЬТАТ.</returns>
        Task<ResultWrapper<ResultModel>> RemoveProviderType(OAuthProviderType providerType, ApiMethodContext context = null);

        /// <summary>
        /// Добавляет привязку соц.сети к аккаунту.
        /// IOAuthService.SetSocialProvider.
        /// </summary>
        /// <param name="provider">Провайдер</param>
        /// <param name="code">Код</param>
        /// <param name="redirect_uri">Страница переадресации</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModel"/> РЕЗУЛЬТАТ.</returns>
        Task<ResultWrapper<ResultModel>> SetSocialProvider(OAuthProviderType provider, string code, string redirect_uri = null,
            ApiMethodContext context = null);

        /// <summary>
        /// Авторизоваться через соц.сеть.
        /// IOAuthService.LoginSocialProvider.
        /// </summary>
        /// <param name="provider">Провайдер</param>
        /// <param name="code">Код</param>
        /// <param name="redirect_uri">Страница переадресации</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfAuthResultModel"/> РЕЗУЛЬТАТ.</returns>
        Task<ResultWrapper<ResultModelOfAuthResultModel>> LoginSocialProvider(OAuthProviderType provider, string code, string redirect_uri = null,
            ApiMethodContext context = null);
    }
}
