/*
 * Backs a card details screen: it shows the user's first card as a bar code or QR code, chosen by
 * configuration, along with a formatted number and balances per currency. QR codes are fetched
 * while the view is visible and re-fetched by a one-shot timer chain, which ViewAppeared starts
 * and ViewDisappeared stops. Initialize saves the screen brightness and starts a balance update,
 * which RefreshCommand repeats after cancelling the previous update's token. Most display
 * properties are computed from UserContext.CurrentUser, so a balance update re-raises them all at
 * once.
 */
using Caldavex.Core.Contexts;
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Implements;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Profile.Configs;
using Caldavex.Module.Profile.ViewModels.Elements;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Caldavex.Module.Profile.ViewModels.Card
{
    public class ProfileCardDetailsViewModel : BaseViewModel, IProfileCardDetailsViewModel
    {
        /// <summary>
        /// Each read of these command properties builds a new command instance.
        /// </summary>
        public IMvxCommand AddToWalletCommand => new MvxAsyncCommand(DoAddToWalletCommand);
        public IMvxCommand AddGPayCommand => new MvxAsyncCommand(DoAddToGPayCommand);

        /// <summary>
        /// Can-execute is false while a refresh is running.
        /// </summary>
        public ICommand RefreshCommand => new MvxAsyncCommand(DoRefreshCommand, () => !IsRefreshing);

        protected ICurrentUserContext UserContext { get; }

        protected ProfileConfigurator ProfileConfigurator { get; }

        /// <summary>
        /// Штрих-код отображается на экране.
        /// </summary>
        public bool ShowBarCode => ProfileConfigurator.Configuration.QrMode == QrMode.BarCode;

        /// <summary>
        /// Значение штриха
        /// </summary>
        public virtual string BarCode => CardInfo.BarCode ?? string.Empty;

        /// <summary>
        /// Group size is 4 when the length divides by 4, otherwise 3: a 16-character number gets 4,
        /// a 13-character one gets 3. A null number gives an empty string.
        /// </summary>
        public virtual string Number => CardInfo.Number?.InsertEverySpace(CardInfo.Number.Length % 4 == 0 ? 4 : 3) ?? string.Empty;

        public bool ShowQrCode => ProfileConfigurator.Configuration.QrMode == QrMode.QrCode;

        /// <summary>
        /// Отображается загрузка QR-кода.
        /// </summary>
        public bool ShowQrCodeLoader => ShowQrCode && string.IsNullOrEmpty(QrCode) && string.IsNullOrEmpty(QrCodeError);

        /// <summary>
        /// Brightness read in Initialize and restored by LowerBrightness.
        /// </summary>
        private float _brightnessTemporary;

        /// <summary>
        /// Each UpdateQrCode attempt leaves exactly one of this model and _qrException set.
        /// </summary>
        private QrCodeModel? _qrCodeModel;

        private Exception? _qrException;

        /// <summary>
        /// Set when the view disappears and cleared when it appears. UpdateQrCode checks it first,
        /// so a pending timer callback ends the refresh chain.
        /// </summary>
        private bool _stopQrUpdating;

        /// <summary>
        /// One-shot timer that triggers the next QR refresh. It is replaced on every update.
        /// </summary>
        private Timer? _qrTimer;

        /// <summary>
        /// Значение QR-кода
        /// </summary>
        public virtual string? QrCode => _qrCodeModel?.Code;

        /// <summary>
        /// QR-код имеет ошибку.
        /// </summary>
        public bool ShowQrCodeError => !string.IsNullOrEmpty(QrCodeError);

        /// <summary>
        /// QR-код имеет ошибку.
        /// </summary>
        public virtual string? QrCodeError => _qrException?.Message;

        /// <summary>
        /// Данные о карте
        /// </summary>
        public virtual CardInfo CardInfo => UserContext.CurrentUser?.Cards?.FirstOrDefault();

        /// <summary>
        /// Название карты
        /// </summary>
        public string? CardName => CardInfo?.CardCategory?.Title;

        /// <summary>
        /// Заголовок
        /// </summary>
        public override string Title => CardName;

        /// <summary>
        /// Requires both the configuration flag and a card that can be blocked and is not blocked
        /// now.
        /// </summary>
        public bool WalletEnabled => ProfileConfigurator?.Configuration.WalletEnabled == true && CanAddToWallet;
        public bool CanBeBlocked => CardInfo.CardActionAccessInfo.CanBlock.Value;

        private bool _isRefreshing;
        public bool IsRefreshing { get => _isRefreshing; set => SetProperty(ref _isRefreshing, value); }


        /// <summary>
        /// Created by UpdateDetailedBalance and cancelled and disposed by DoRefreshCommand before
        /// the next update starts.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        protected bool CanAddToWallet => CanBeBlocked && !CardInfo!.Block.Value;

        /// <summary>
        /// Builds a new collection on every read, leaving out deleted currencies. With no detailed
        /// balance the collection is empty.
        /// </summary>
        public ExtendedObservableCollection<CurrencyCellElement> CurrencyItems
        {
            get
            {
                var items = DetailedBalance?.Items!.FindAll(x => !x.Currency.IsDeleted.Value);

                List<CurrencyCellElement> elements = new List<CurrencyCellElement>();

                foreach (var item in items ?? new List<DetailedBalanceItemViewModel>())
                {
                    elements.Add(
                        new CurrencyCellElement()
                        {
                            CurrencyName = item?.Currency?.Name,
                            Balance = item?.Amount.ToString()
                        }
                    );
                }

                return new ExtendedObservableCollection<CurrencyCellElement>(elements);
            }
        }

        /// <summary>
        /// Инфомация о балансе
        /// </summary>
        public BalanceShortInfo? BalanceInfo => UserContext.CurrentUser?.BalanceShortInfo;

        /// <summary>
        /// Информация об детализированном балансе
        /// </summary>
        public DetailedBalanceInfoViewModel? DetailedBalance => UserContext.CurrentUser?.DetailedBalance;

        /// <summary>
        /// Builds a new collection on each read. If the main balance currency is not among the
        /// non-deleted items, a synthetic item made from BalanceShortInfo goes first. Example:
        /// items USD and EUR with a main currency absent from them give that currency, then USD,
        /// then EUR. FindAll returns a new list, so the Insert leaves DetailedBalance.Items
        /// unchanged.
        /// </summary>
        public virtual ExtendedObservableCollection<MultiAccountCellElement> AccountDetailedBalanceItems
        {
            get
            {
                var items = DetailedBalance?.Items!.FindAll(x => !x.Currency.IsDeleted.Value);

                if (items != null && BalanceInfo != null && items.All(x => x.Currency.Name != BalanceInfo.Balance.CurrencyInfo.Name))
                    items.Insert(0, new DetailedBalanceItemViewModel()
                    {
                        Currency = BalanceInfo.Balance.CurrencyInfo,
                        Amount = BalanceInfo.Balance.Amount,
                        NotActivatedAmount = BalanceInfo.NotActivated.Amount,
                        LifeTimesByPeriod = new List<DetailedBalanceLifeTimeByPeriodViewModel>(),
                        LifeTimesByTime = new List<DetailedBalanceLifeTimeByTimeViewModel>()
                    });

                List<MultiAccountCellElement> elements = new List<MultiAccountCellElement>();

                foreach (var item in items ?? new List<DetailedBalanceItemViewModel>())
                {
                    elements.Add(new MultiAccountCellElement(item));
                }

                return new ExtendedObservableCollection<MultiAccountCellElement>(elements);
            }
        }

        /// <summary>
        /// Picks the localized hint for the active code mode.
        /// </summary>
        public string ShowMessage => ShowBarCode ? this["ProfileCardViewModel.Texts.BarMessage"] : this["ProfileCardViewModel.Texts.QrMessage"];

        protected IBrightnessService BrightnessService { get; }
        protected IGatewayCardsService GatewayCardsService { get; }

        public ProfileCardDetailsViewModel(ICurrentUserContext userContext, IBrightnessService brightnessService, IGatewayCardsService gatewayCardsService, ProfileConfigurator configurator)
        {
            UserContext = userContext;
            ProfileConfigurator = configurator;
            GatewayCardsService = gatewayCardsService;
            BrightnessService = brightnessService;
        }

        /// <summary>
        /// If no IWalletsHelper is registered, nothing happens. A card without an Id shows an error
        /// alert instead.
        /// </summary>
        private async Task DoAddToWalletCommand()
        {
            if (Mvx.IoCProvider.TryResolve<IWalletsHelper>(out var walletsHelper))
            {
                if (CardInfo?.Id is not null)
                    await walletsHelper.TryIntegrateAppleWalletCard(CardInfo.Id.Value);
                else
                    UserDialogs.Alert(this["ProfileCardOldViewModel.Error.Cards"], this["Errors.Title"]);
            }
        }
        private async Task DoAddToGPayCommand()
        {
            // Добавление карты в GPay
            if (Mvx.IoCProvider.TryResolve<IWalletsHelper>(out var walletsHelper))
            {
                if (CardInfo?.Id is not null)
                    await walletsHelper.TryIntegrateGPayCard(CardInfo.Id.Value);
                else
                    UserDialogs.Alert(this["ProfileCardOldViewModel.Error.Cards"], this["Errors.Title"]);
            }
        }

        /// <summary>
        /// Создание нового qr-кода
        /// </summary>
        /// <returns> Задача</returns>
        protected virtual async Task UpdateQrCode()
        {
            // Stops the timer-driven chain once the view has disappeared.
            if (_stopQrUpdating) return;

            try
            {
                // A card without an Id is requested as 0.
                var response = await GatewayCardsService.GetCardQrCode(CardInfo.Id ?? 0, null);

                _qrCodeModel = response.ResultModel.Data;
                _qrException = null;
            }
            catch (Exception qrException)
            {
                _qrCodeModel = null;
                _qrException = qrException;
            }
            finally
            {
                // Runs after both success and failure, so the loader, error text and code all
                // update together.
                await RaisePropertyChanged(() => QrCode);
                await RaisePropertyChanged(() => ShowQrCodeLoader);
                await RaisePropertyChanged(() => ShowQrCodeError);
                await RaisePropertyChanged(() => QrCodeError);
            }

            // Schedules a single run with no period. The delay is the model's LifeTime in seconds,
            // or 10 when there is no model, as after a failure. A code with LifeTime 30 refreshes
            // after 30 seconds, and a failed request retries after 10.
            _qrTimer = new Timer(async x =>
            {
                await UpdateQrCode();
            }, null, TimeSpan.FromSeconds(_qrCodeModel?.LifeTime ?? 10), Timeout.InfiniteTimeSpan);
        }

        /// <summary>
        /// Cancels the update still running and then awaits a fresh one. IsRefreshing brackets the
        /// call.
        /// </summary>
        protected virtual async Task DoRefreshCommand()
        {
            IsRefreshing = true;
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
            await UpdateDetailedBalance();
            IsRefreshing = false;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            // Captured before RaiseBrightness can change it, so LowerBrightness can restore it.
            _brightnessTemporary = BrightnessService.GetBrightness();

            // Not awaited, so Initialize returns before the balance arrives.
            UpdateDetailedBalance();
        }

        public async Task UpdateDetailedBalance()
        {
            try
            {
                // The source is kept in the field so DoRefreshCommand can cancel this request.
                _cancellationTokenSource = ApiMethodContext.CancellationTokenSourceFunc();
                var detailedBalanceContext = new CaldavexUserUpdateContext(
                    UserContext.CurrentUser,
                    _cancellationTokenSource.Token);

                // The update writes into CurrentUser, so every computed property is re-raised
                // afterwards.
                await detailedBalanceContext.UpdateInfo();

                await RaiseAllPropertiesChanged();
            }
            catch (Exception e)
            {
                // Errors, including cancellation by a newer refresh, are only written to the
                // console, and the shown values stay as they were.
                Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Clears the stop flag before starting the chain; otherwise UpdateQrCode would return at
        /// once.
        /// </summary>
        public override async void ViewAppeared()
        {
            base.ViewAppeared();

            _stopQrUpdating = false;

            if (ShowQrCode)
                await UpdateQrCode();
        }

        /// <summary>
        /// Setting the flag also covers a callback already in progress, which the dispose alone
        /// would not stop.
        /// </summary>
        public override void ViewDisappeared()
        {
            base.ViewDisappeared();

            _stopQrUpdating = true;
            _qrTimer?.Dispose();
        }

        /// <summary>
        /// Sets brightness to 1; LowerBrightness brings back the value saved in Initialize.
        /// </summary>
        public void RaiseBrightness()
        {
            BrightnessService.SetBrightness(1);
        }

        public void LowerBrightness()
        {
            BrightnessService.SetBrightness(_brightnessTemporary);
        }
    }
}
