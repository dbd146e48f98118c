using Caldavex.Core.Models;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.Interfaces
{
    /// <summary>
    /// Phone number settings, including format requirements, used to validate input before
    /// PostPhone is called.
    /// </summary>
    public interface IPhoneSettingsService
    {
        /// <summary>
        /// Получить настройки для телефонного номера (включая требования к формату)
        /// IPhoneSettingsService.GetPhoneSettings.
        /// </summary>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfListOfPhoneSettingsViewModel"/> РЕЗУЛЬТАТ.</returns>
        Task<ResultWrapper<ResultModelOfListOfPhoneSettingsViewModel>> GetPhoneSettings(ApiMethodContext context = null);
    }
}
