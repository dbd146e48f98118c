using Caldavex.Core.Models;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.Interfaces
{
    /// <summary>
    /// Asks the server which app versions are current or required; CheckAuth = false lets it run
    /// before login so an update can be demanded at startup.
    /// </summary>
    public interface IGatewayUpdateService
    {
        /// <summary>
        /// Получение необходимых обновлений для приложения.
        /// IGatewayUpdateService.GetMobileVersion.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfListOfMobileVersionViewModel"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = false)]
        Task<ResultWrapper<ResultModelOfListOfMobileVersionViewModel>> GetMobileVersion(ApiMethodContext context = null);
    }
}
