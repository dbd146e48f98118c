using Caldavex.Core.Models;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.Interfaces
{
    /// <summary>
    /// Осуществляет взаимодействие с notification hub на Caldavex сервере.
    /// </summary>
    public interface IRemotePushNotificationsService
    {
        /// <summary>
        /// Регистрирует платформенный токен на hub-е.
        /// IRemotePushNotificationsService.RegisterToken.
        /// </summary>
        /// <param name="platformToken">Платформенный токен.</param>
        /// <param name="platformType">Платформа, для которой был получен токен.</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModel>> RegisterToken(string platformToken, PlatformType platformType, ApiMethodContext context = null);

        /// <summary>
        /// Установить состояние пуш.
        /// IRemotePushNotificationsService.SetState.
        /// </summary>
        /// <param name="idNotification">Идентификатор уведомления</param>
        /// <param name="state">Состояние</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModel>> SetState(long idNotification, PushNotificationState state, ApiMethodContext context = null);
    }
}
