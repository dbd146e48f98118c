/*
 * Serves as the base for adding a card to a platform wallet. Each of the three entry points shows
 * a loading indicator, checks platform support through CanIntegrateCard, rejects card id 0 and
 * requires a network connection. Each then calls the wallet service and either hands the result to
 * a platform hook that a subclass implements or returns the URL. Every exception is reported
 * through App.SendException and shown as an alert. Expected types show their own message and
 * others show a generic localized text. The finally block hides the loading indicator on every
 * path.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Caldavex.Core.Exceptions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Models;
using Caldavex.Core.Services;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Settings.Interfaces;

namespace Caldavex.Core.Helpers
{
    public abstract class WalletsHelper : IWalletsHelper
    {
        protected ICurrentUserContext CurrentUserContext { get; }

        protected IUserDialogs UserDialogs { get; }

        protected IWalletService WalletService { get; }

        protected WalletsHelper(IAppSettings appSettings, ICurrentUserContext currentUserContext, IUserDialogs userDialogs, IWalletService walletService)
        {
            CurrentUserContext = currentUserContext;
            UserDialogs = userDialogs;
            WalletService = walletService;
        }
        /// <summary>
        /// Fetches the card's wallet info, downloads the card file from the URL in that info, and
        /// passes the bytes to the platform hook.
        /// </summary>
        public async Task TryIntegrateAppleWalletCard(int cardId)
        {
            try
            {
                UserDialogs.ShowLoading();

                if (!CanIntegrateCard)
                {
                    throw new NotSupportedException(Localize.GetText("Errors.Wallet.NotSupported"));
                }

                if (cardId == 0)
                {
                    throw new KeyNotFoundException(Localize.GetText("Errors.Wallet.KeyNotFound"));
                }

                NoInternetConnectionException.CheckNetworkConnected();

                var cardInfo = await WalletService.GetWalletInfo(cardId);
                var card = await WalletService.GetCardFile(cardInfo.ResultModel.Data.Url);
                
                await IntegrateAppleWalletCardIntoPlatform(card);
            }
            catch (NotSupportedException ex)
            {
                App.SendException(ex);
                UserDialogs.Alert(ex.Message);
            }
            catch (KeyNotFoundException ex)
            {
                App.SendException(ex);
                UserDialogs.Alert(ex.Message);
            }
            catch (ArgumentException ex)
            {
                App.SendException(ex);
                UserDialogs.Alert(ex.Message);
            }
            catch (Exception ex)
            {
                App.SendException(ex);
                UserDialogs.Alert(Localize.GetText("Errors.Wallet.СardNotAdded"));
            }
            finally
            {
                UserDialogs.HideLoading();
            }
        }

        /// <summary>
        /// Passes the Google Pay card URL from the service straight to the platform hook, without
        /// downloading anything.
        /// </summary>
        public async Task TryIntegrateGPayCard(int cardId)
        {
            try
            {
                UserDialogs.ShowLoading();

                if (!CanIntegrateCard)
                {
                    throw new NotSupportedException(Localize.GetText("Errors.Gpay.NotSupported"));
                }

                if (cardId == 0)
                {
                    throw new KeyNotFoundException(Localize.GetText("Errors.Wallet.KeyNotFound"));
                }

                NoInternetConnectionException.CheckNetworkConnected();

                var cardInfo = await WalletService.GetGpayWalletCard(cardId);
                
                await IntegrateGPayCardIntoPlatform(cardInfo.ResultModel.Data.Url);
            }
            catch (NotSupportedException ex)
            {
                App.SendException(ex);
                UserDialogs.Alert(ex.Message);
            }
            catch (KeyNotFoundException ex)
            {
                App.SendException(ex);
                UserDialogs.Alert(ex.Message);
            }
            catch (Exception ex)
            {
                App.SendException(ex);
                UserDialogs.Alert(Localize.GetText("Errors.Gpay.СardNotAdded"));
            }
            finally
            {
                UserDialogs.HideLoading();
            }
        }

        /// <summary>
        /// Runs the same checks as TryIntegrateGPayCard but returns the URL instead of integrating
        /// it. Returns null after any caught failure, once the alert has been shown.
        /// </summary>
        public async Task<string?> GetUrlGpay(int cardId)
        {
            try
            {
                UserDialogs.ShowLoading();

                if (!CanIntegrateCard)
                {
                    throw new NotSupportedException(Localize.GetText("Errors.Gpay.NotSupported"));
                }

                if (cardId == 0)
                {
                    throw new KeyNotFoundException(Localize.GetText("Errors.Wallet.KeyNotFound"));
                }

                NoInternetConnectionException.CheckNetworkConnected();
               
                var cardInfo = await WalletService.GetGpayWalletCard(cardId);

                return cardInfo.ResultModel.Data.Url;
            }
            catch (NotSupportedException ex)
            {
                App.SendException(ex);
                UserDialogs.Alert(ex.Message);
            }
            catch (KeyNotFoundException ex)
            {
                App.SendException(ex);
                UserDialogs.Alert(ex.Message);
            }
            catch (Exception ex)
            {
                App.SendException(ex);
                UserDialogs.Alert(Localize.GetText("Errors.Gpay.СardNotAdded"));
            }
            finally
            {
                UserDialogs.HideLoading();
            }

            return null;
        }

        /// <summary>
        /// Subclasses supply platform support and the two platform hooks. When CanIntegrateCard is
        /// false, every entry point stops with the localized not-supported message.
        /// </summary>
        protected abstract bool CanIntegrateCard { get; }

        protected abstract Task IntegrateGPayCardIntoPlatform(string uri);

        protected abstract Task IntegrateAppleWalletCardIntoPlatform(byte[] content);
    }
}
