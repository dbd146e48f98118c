/*
 * Wallet integration by card id: GPay, Apple Wallet, and fetching the GPay URL.
 */
using System.Threading.Tasks;

namespace Caldavex.Core.Helpers.Interfaces
{
    public interface IWalletsHelper
    {
        Task TryIntegrateGPayCard(int cardId);
        Task TryIntegrateAppleWalletCard(int cardId);
        Task<string> GetUrlGpay(int cardId);
    }
}
