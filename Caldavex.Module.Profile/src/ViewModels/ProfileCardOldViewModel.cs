/*
 * Shows the current user's first loyalty card with its number, bar or QR code, card image, status
 * and bonus balances, and offers wallet integration and a pull-to-refresh. Almost every property
 * reads UserContext.CurrentUser on each get, so UpdateDetailedBalance refreshes that user and then
 * raises all properties changed instead of copying state. ViewAppeared starts a QR refresh loop
 * that reschedules itself through a one-shot timer unless the mode is bar code only, and
 * ViewDisappearing stops it. Each update stores its CancellationTokenSource in a shared field,
 * which refresh, view disappearance and card changes cancel and clear before starting again.
 * Initialize records the screen brightness so LowerBrightness can restore it after
 * RaiseBrightness.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Resources;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Caldavex.Core.Contexts;
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Profile.Configs;
using Caldavex.Module.Profile.Messages;
using Caldavex.Module.Profile.ViewModels.Elements;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;

namespace Caldavex.Module.Profile.ViewModels
{
    public partial class ProfileCardOldViewModel : BaseViewModel, IProfileCardOldViewModel
    {
        #region Public Properties

        public const string NavigationKey = nameof(ProfileCardOldViewModel);

        public virtual string BarCode => CardInfo.BarCode ?? string.Empty;

        public virtual string QrCode => _qrCodeModel?.Code;

        public virtual string QrCodeError => _qrException?.Message;

        public bool UseStatus => StatusAttribute != null;

        /// <summary>
        /// The "as string" cast yields null when the attribute value is not a string.
        /// </summary>
        public string Status => UseStatus ? StatusAttribute.Value as string : "";

        /// <summary>
        /// The group size passed is 4 when the length is a multiple of 4 and 3 otherwise: a
        /// 16-character number gets 4, a 13-character number gets 3.
        /// </summary>
        public virtual string Number => $"{CardInfo.Number?.InsertEverySpace((CardInfo.Number.Length % 4 == 0 ? 4 : 3)) ?? string.Empty}";

        /// <summary>
        /// Empty when the card has no accumulated amount.
        /// </summary>
        public string BonusesReceivedString => $"{CardInfo.Accumulated?.Amount.Value.SeparateThrousandsWithSpaceAndDecimal() ?? string.Empty}";

        public string BonusesAvailableString => GetBonusesAvailableString();

        public string UserBonusesBalanceString => GetUserBonusesBalanceString(BalanceInfo);

        public string ActiveBonuses => GetActiveBonuses(BalanceInfo);

        public string BonusesToActivate => GetBonusesToActivate(BalanceInfo);

        public string Firstname => UserContext.CurrentUser?.FirstName;

        public string Lastname => UserContext.CurrentUser?.LastName;

        /// <summary>
        /// Joins last, first and patronymic name with spaces for a named owner; anonymous users get
        /// a localized text instead.
        /// </summary>
        public string Username => !IsAnonym ? $"{CardInfo.CardOwnerInfo.LastName} {CardInfo.CardOwnerInfo.FirstName} {CardInfo.CardOwnerInfo.PatronymicName}" : this["ProfileCardOldViewModel.Texts.Anonym"];

        public string ImageSource => Settings.Environment.AppImageSource ?? string.Empty;

        public bool HasImageSource => !string.IsNullOrEmpty(ImageSource);

        public BalanceShortInfo BalanceInfo => UserContext.CurrentUser?.BalanceShortInfo;

        /// <summary>
        /// Null when the user holds no cards; members such as BarCode, Number and CanBeBlocked read
        /// it without a null check, so they need at least one card.
        /// </summary>
        public virtual CardInfo CardInfo => UserContext.CurrentUser.Cards.FirstOrDefault();

        public bool HideCardImage => CardImageId == null;

        public ImageModel CardImageModel
        {
            // Created lazily from CardImageId on first read; CardRaisePropertiesChanged replaces
            // it through the setter so bindings see the new image.
            get => _cardImage ?? (_cardImage = new ImageModel(CardImageId));
            set => SetProperty(ref _cardImage, value);
        }

        public List<AccountBalanceModel> AccountBalance => UserContext.CurrentUser?.Balance;

        public DetailedBalanceInfoViewModel DetailedBalance => UserContext.CurrentUser?.DetailedBalance;

        public virtual ExtendedObservableCollection<MultiAccountCellElement> AccountDetailedBalanceItems
        {
            get
            {
                // Keeps only currencies not marked deleted.
                var currentBalances = DetailedBalance?.Items.FindAll(x => !x.Currency.IsDeleted.Value);

                // When the main balance currency is missing from the detailed list by name, a
                // synthesized item built from BalanceInfo, with empty lifetime lists, is put first
                // so the main balance still appears.
                if (currentBalances != null && BalanceInfo != null &&
                    currentBalances.All(x => x.Currency.Name != BalanceInfo.Balance.CurrencyInfo.Name))
                    currentBalances.Insert(0, new DetailedBalanceItemViewModel
                    {
                        Currency = BalanceInfo.Balance.CurrencyInfo,
                        Amount = BalanceInfo.Balance.Amount,
                        NotActivatedAmount = BalanceInfo.NotActivated.Amount,
                        LifeTimesByPeriod = new List<DetailedBalanceLifeTimeByPeriodViewModel>(),
                        LifeTimesByTime = new List<DetailedBalanceLifeTimeByTimeViewModel>()
                    });

                var accountDetailedBalanceItems = new List<MultiAccountCellElement>();

                // A missing detailed balance gives an empty collection.
                foreach (var currentBalance in currentBalances ?? new List<DetailedBalanceItemViewModel>())
                    accountDetailedBalanceItems.Add(new MultiAccountCellElement(currentBalance));

                // A new collection is built on every read, so callers get no shared instance.
                return new ExtendedObservableCollection<MultiAccountCellElement>(accountDetailedBalanceItems);
            }
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        public string ShowMessage => ShowBarCode ? this["ProfileCardViewModel.Texts.BarMessage"] : this["ProfileCardViewModel.Texts.QrMessage"];


        #endregion

        #region Private Fields

        private ImageModel _cardImage;

        /// <summary>
        /// Brightness captured in Initialize and restored by LowerBrightness.
        /// </summary>
        private float _brightnessTemporary;

        private QrCodeModel _qrCodeModel;

        private bool _qrModeSelector;

        private Exception _qrException;

        /// <summary>
        /// Set when the view disappears and checked at the start of UpdateQrCode to end the refresh
        /// loop.
        /// </summary>
        private bool _stopQrUpdating;

        private Timer _qrTimer;

        /// <summary>
        /// Shared by every balance update; replaced in UpdateDetailedBalance and cancelled and
        /// cleared before each new update and on disappearance.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        private bool _isRefreshing;

        private CardInputData _inputData;

        private readonly IBarCodeScannerHelper CodeScanner;

        private readonly IUserProvider UserProvider;

        #endregion

        #region Commands

        public ProfileCardOldViewModel(
            ICurrentUserContext userContext,
            IAppSettings appSettings,
            IBrightnessService brightnessService,
            Caldavex.Module.Profile.Configs.ProfileConfigurator configurator,
            IGatewayCardsService gatewayCardsService,
            IBarCodeScannerHelper codeScanner, IUserProvider userProvider)
        {
            UserContext = userContext;
            AppSettings = appSettings;
            ProfileConfigurator = configurator;
            BrightnessService = brightnessService;
            GatewayCardsService = gatewayCardsService;

            CodeScanner = codeScanner;

            UserProvider = userProvider;
        }

        public IMvxCommand AddToWalletCommand => new MvxAsyncCommand(DoAddToWalletCommand);

        public IMvxCommand AddGPayCommand => new MvxAsyncCommand(DoAddToGPayCommand);

        /// <summary>
        /// The command can run only while no refresh is in progress.
        /// </summary>
        public IMvxCommand RefreshCommand => new MvxAsyncCommand(DoRefreshCommand, () => !IsRefreshing);

        #endregion

        #region Protected

        protected ProfileConfigurator ProfileConfigurator { get; }

        protected QrMode QrMode => ProfileConfigurator.Configuration.QrMode;

        /// <summary>
        /// Only matters in QrMode.All; its setter also raises the three properties that depend on
        /// it.
        /// </summary>
        public bool QrModeSelector
        {
            get => _qrModeSelector;
            set
            {
                SetProperty(ref _qrModeSelector, value);
                RaisePropertyChanged(() => ShowBarCode);
                RaisePropertyChanged(() => ShowQrCode);
                RaisePropertyChanged(() => ShowMessage);
            }
        }

        protected ICurrentUserContext UserContext { get; }

        public bool ShowSelector => QrMode == QrMode.All;

        /// <summary>
        /// In BarCode or QrCode mode the selector is ignored; in All mode false shows the bar code
        /// and true shows the QR code.
        /// </summary>
        public bool ShowBarCode => QrMode == QrMode.BarCode || (QrMode == QrMode.All && !QrModeSelector);

        public bool ShowQrCode => QrMode == QrMode.QrCode || (QrMode == QrMode.All && QrModeSelector);

        public bool ShowQrCodeError => !string.IsNullOrEmpty(QrCodeError);

        /// <summary>
        /// The loader shows while the QR code is visible but neither a code nor an error has
        /// arrived, such as before the first fetch returns.
        /// </summary>
        public bool ShowQrCodeLoader => ShowQrCode && string.IsNullOrEmpty(QrCode) && string.IsNullOrEmpty(QrCodeError);

        /// <summary>
        /// Requires the configuration flag and a card that may be blocked and is not blocked now.
        /// </summary>
        public bool WalletEnabled => ProfileConfigurator?.Configuration.WalletEnabled == true && CanAddToWallet;

        public bool CanBeBlocked => CardInfo.CardActionAccessInfo.CanBlock.Value;

        public bool CanAddToWallet => CanBeBlocked && !CardInfo.Block.Value;

        public bool IsAnonym => UserContext.CurrentUser.IsAnonym.Value;

        public string AddGPayButtonText => this["CardInfoCellElement.AddGPay"];

        protected IAppSettings AppSettings { get; }

        protected IBrightnessService BrightnessService { get; }

        protected IGatewayCardsService GatewayCardsService { get; }

        public string Language => LocalStorage.GetValueOrDefault("CultureInfo", string.Empty);

        /// <summary>
        /// With a status the card category image whose Description equals the status is chosen,
        /// otherwise the first image; a null result hides the card image.
        /// </summary>
        private Guid? CardImageId => !UseStatus ? CardInfo?.CardCategory.Images.FirstOrDefault()?.FileId
        : CardInfo?.CardCategory.Images.FirstOrDefault(x => x.Description == Status)?.FileId;

        /// <summary>
        /// Status is read from the user attribute with this logical name.
        /// </summary>
        private AttributeModel StatusAttribute => UserContext.CurrentUser.Attributes?.FirstOrDefault(x =>
            x.Info.LogicalName.Equals("StatusSystem_UserStatus"));

        public override string Title => this["ProfileCardOldViewModel.Title"];


        private async Task DoAddToWalletCommand()
        {
            // When no wallet helper is registered the command does nothing; a card without an Id
            // gets an error alert.
            var wallet = Mvx.IoCProvider.TryResolve(out IWalletsHelper helper);
            if (wallet)
            {
                if (CardInfo?.Id != null)
                {
                    await helper.TryIntegrateAppleWalletCard(CardInfo.Id.Value);
                }
                else
                {
                    UserDialogs.Alert(this["ProfileCardOldViewModel.Error.Cards"], this["Errors.Title"]);
                }
            }
        }


        private async Task DoAddToGPayCommand()
        {
            var wallet = Mvx.IoCProvider.TryResolve(out IWalletsHelper helper);
            if (wallet)
            {
                if (CardInfo?.Id != null)
                {
                    await helper.TryIntegrateGPayCard(CardInfo.Id.Value);
                }
                else
                {
                    UserDialogs.Alert(this["ProfileCardOldViewModel.Error.Cards"], this["Errors.Title"]);
                }
            }
        }

        /// <summary>
        /// Available bonuses are accumulated minus paid, e.g. 1500 accumulated and 400 paid give
        /// 1100; when either amount is missing the received total is shown instead.
        /// </summary>
        protected virtual string GetBonusesAvailableString()
        {
            if (CardInfo.Accumulated != null && CardInfo.Paid != null)
            {
                var acquired = CardInfo.Accumulated.Amount;
                var spent = CardInfo.Paid.Amount;
                var amount = acquired - spent;
                return amount.Value.SeparateThrousandsWithSpaceAndDecimal();
            }
            return BonusesReceivedString;
        }

        protected virtual string GetUserBonusesBalanceString(BalanceShortInfo balance)
        {
            return $"{balance?.Balance?.Amount.Value.SeparateThrousandsWithSpaceAndDecimal() ?? string.Empty}";
        }

        /// <summary>
        /// Shows "0" when there is no balance.
        /// </summary>
        protected virtual string GetActiveBonuses(BalanceShortInfo balance)
        {
            return balance?.Balance == null
                ? "0"
                : balance.Balance.Amount.Value.SeparateThrousandsWithSpaceAndDecimal();
        }

        protected virtual string GetBonusesToActivate(BalanceShortInfo balance)
        {
            return balance?.Balance == null
                ? "0"
                : balance.NotActivated.Amount.Value.SeparateThrousandsWithSpaceAndDecimal();
        }

        /// <summary>
        /// Fetches the QR code for the card Id (0 when the Id is null); on any failure the code is
        /// cleared and the exception kept so the error text shows, and finally the code, loader and
        /// error properties are raised so the view always leaves the loading state.
        /// </summary>
        protected virtual async Task UpdateQrCode()
        {
            // Stops the refresh chain once the view has disappeared; a timer that fired just
            // before ends here.
            if (_stopQrUpdating) return;

            try
            {
                var qrCodeResult = await GatewayCardsService.GetCardQrCode(CardInfo.Id.GetValueOrDefault());
                _qrCodeModel = qrCodeResult.ResultModel.Data;
                _qrException = null;
            }
            catch (Exception ex)
            {
                _qrCodeModel = null;
                _qrException = ex;
            }
            finally
            {
                await RaisePropertyChanged(() => QrCode);
                await RaisePropertyChanged(() => ShowQrCodeLoader);
                await RaisePropertyChanged(() => ShowQrCodeError);
                await RaisePropertyChanged(() => QrCodeError);
            }

            // Schedules the next refresh once, after the code's LifeTime in seconds or 10 seconds
            // when there is no code; each run schedules its successor, so this forms a repeating
            // loop until _stopQrUpdating is set. The field keeps the timer from being collected
            // before it fires.
            _qrTimer = new Timer(async x => { await UpdateQrCode(); }, null, TimeSpan.FromSeconds(_qrCodeModel?.LifeTime ?? 10),
                Timeout.InfiniteTimeSpan);
        }

        /// <summary>
        /// Cancels any update still running before starting a new one; UpdateDetailedBalance
        /// catches its own exceptions, so IsRefreshing is always reset.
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

        /// <summary>
        /// Brightness is read before anything else; the balance update is not awaited, so
        /// Initialize finishes before the data arrives.
        /// </summary>
        public override async Task Initialize()
        {
            _brightnessTemporary = BrightnessService.GetBrightness();
            await base.Initialize();
            UpdateDetailedBalance();
        }

        /// <summary>
        /// Refreshes CurrentUser in place through the update context, then raises every property
        /// because nearly all of them read that user; any exception, cancellation included, is only
        /// written to the console.
        /// </summary>
        public async Task UpdateDetailedBalance()
        {
            try
            {
                _cancellationTokenSource = ApiMethodContext.CancellationTokenSourceFunc();
                await new CaldavexUserUpdateContext(UserContext.CurrentUser, _cancellationTokenSource.Token).UpdateInfo();
                await this.RaiseAllPropertiesChanged();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Clears the stop flag so the QR loop can run again after an earlier disappearance.
        /// </summary>
        public override async void ViewAppeared()
        {
            base.ViewAppeared();
            _stopQrUpdating = false;
            if (QrMode != QrMode.BarCode)
            {
                await UpdateQrCode();
            }
        }

        /// <summary>
        /// Cancels the pending balance update, stops further QR refreshes and disposes the pending
        /// timer; a refresh already running ends at its stop check.
        /// </summary>
        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
            _stopQrUpdating = true;
            _qrTimer?.Dispose();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets full brightness so the code is easier to scan; LowerBrightness puts back the value
        /// from Initialize.
        /// </summary>
        public void RaiseBrightness()
        {
            BrightnessService.SetBrightness(1f);
        }

        public void LowerBrightness()
        {
            BrightnessService.SetBrightness(_brightnessTemporary);
        }

        #endregion

    }
}
