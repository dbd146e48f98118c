/*
 * Gets wallet card data in two ways. A raw file is downloaded through the connection service's
 * GET, and card links are looked up through a dedicated WalletClient sent via the inherited
 * SendApiMethod. The WalletClient is built once from the main client's base URL and the connection
 * service's HttpClient, so both paths share that HttpClient.
 */
using Caldavex.Core.Exceptions;
using Caldavex.Core.Models;
using Caldavex.Core.Services.ConnectionService;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Caldavex.Core.Services
{
    public class WalletService : BaseService, IWalletService
    {
        private readonly WalletClient _walletClient;
        private readonly IConnectionService _connectionService;

        public WalletService(IAppSettings appSettings, IServiceDecorator serviceDecorator, IConnectionService connectionService)
            : base(appSettings, serviceDecorator)
        {
            // The base URL is copied once here, so a later change to AppSettings.Client does not
            // reach this client.
            _walletClient = new WalletClient(AppSettings.Client.BaseUrl, connectionService.HttpClient);
            _connectionService = connectionService;
        }

        public async Task<byte[]> GetCardFile(string link, ApiMethodContext context)
        {
            // Example: if Platform's enum member is named P, a link ".../card" becomes
            // ".../card?platform=P". A value with no member makes Enum.GetName return null,
            // leaving "?platform=" empty.
            string cardLink = link + $"?platform={Enum.GetName(typeof(PlatformType), AppSettings.Environment.Platform)}";

            var response = await _connectionService.GET(url: cardLink);

            // The whole response body is read into memory as bytes. The download bypasses
            // SendApiMethod, so the service filters do not see it.
            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<ResultWrapper<ResultModelOfWalletCardLinkViewModel>> GetGpayWalletCard(int cardId, ApiMethodContext context)
        {
            return await SendApiMethod(
                func: () => _walletClient.GpayWalletCard_GetGpayWalletCardLinkAsync(cardId),
                context: context);
        }

        /// <summary>
        /// Unlike GetGpayWalletCard, also sends the current platform value alongside the card id.
        /// </summary>
        public async Task<ResultWrapper<ResultModelOfWalletCardLinkViewModel>> GetWalletInfo(int cardId, ApiMethodContext context)
        {
            return await SendApiMethod(
                func: () => _walletClient.Wallet_GetWalletCardLinkAsync(cardId, AppSettings.Environment.Platform),
                context: context);
        }
    }
}
