using Caldavex.Core.Models;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.Interfaces
{
    /// <summary>
    /// Wallet card data; GetCardFile returns raw bytes rather than a ResultWrapper, so its failures
    /// cannot be reported through the wrapper like the other calls.
    /// </summary>
    public interface IWalletService
    {
        /// <summary>
        /// Получает информацию о карте.
        /// IWalletService.GetWalletInfo.
        /// </summary>
        /// <param name="cardId">Идентификатор карты.</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfWalletCardLinkViewModel"/> РЕЗУЛЬТАТ.</returns>
        Task<ResultWrapper<ResultModelOfWalletCardLinkViewModel>> GetWalletInfo(int cardId, ApiMethodContext context = null);

        /// <summary>
        /// Получает файл по ссылке.
        /// IWalletService.GetCardFile.
        /// </summary>
        /// <param name="link">Ссылка.</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="System.Byte[]"/> (Byte массив с картинкой).</returns>
        Task<byte[]> GetCardFile(string link, ApiMethodContext context = null);

        /// <summary>
        /// Получает информацию о карте для Google Pay.
        /// IWalletService.GetGPayWalletCard.
        /// </summary>
        /// <param name="cardId">Идентификатор карты.</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelOfWalletCardLinkViewModel"/> РЕЗУЛЬТАТ.</returns>
        Task<ResultWrapper<ResultModelOfWalletCardLinkViewModel>> GetGpayWalletCard(int cardId, ApiMethodContext context = null);
    }
}
