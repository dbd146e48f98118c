/*
 * A view model for a profile card screen. It exposes the card number, barcode or QR code, the
 * owner name, bonus balances and per-currency detailed balances, all read from the current user in
 * the user context. Initialize saves the screen brightness and starts a user-info update.
 * ViewAppeared starts a QR refresh loop on a one-shot timer, which ViewDisappearing stops. The
 * commands add the card to a wallet, refresh balances, scan a card code and submit a card number.
 * Most getters recompute on every read, so views see new data only after property-changed events
 * are raised.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using Caldavex.Core.Contexts;
using Caldavex.Core.Contexts.Interfaces;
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
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Core.ViewModels.Validators;
using Caldavex.Module.Profile.Configs;
using Caldavex.Module.Profile.Messages;
using Caldavex.Module.Profile.ViewModels.Elements;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using Xamarin.Essentials;

namespace Caldavex.Module.Profile.ViewModels
{
    public class ProfileCardViewModelOld : BaseViewModel, IProfileCardViewModelOld, IBarQRCodeViewModel
    {
        public const string NavigationKey = nameof(ProfileCardViewModelOld);

        /// <summary>
        /// Each read of a command property builds a new command instance, so a binding keeps
        /// whichever instance it read.
        /// </summary>
        public IMvxCommand AddToWalletCommand => new MvxAsyncCommand(DoAddToWalletCommand);

        public IMvxCommand AddGPayCommand => new MvxAsyncCommand(DoAddToGPayCommand);

        /// <summary>
        /// CanExecute reads IsRefreshing, so this command reports itself unavailable while
        /// DoRefreshCommand is running.
        /// </summary>
        public IMvxCommand RefreshCommand => new MvxAsyncCommand(DoRefreshCommand, () => !IsRefreshing);


        protected ProfileConfigurator ProfileConfigurator { get; }
        protected QrMode QrMode => ProfileConfigurator.Configuration.QrMode;


        private bool _qrModeSelector;
        /// <summary>
        /// Only matters in Mixed mode: false shows the barcode, true shows the QR code. The setter
        /// re-raises every property that depends on it.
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
        public bool ShowSelector => QrMode == QrMode.Mixed;
        /// <summary>
        /// BarCode mode always shows the barcode and QrCode mode never does. In Mixed mode the
        /// selector decides, so with QrModeSelector false ShowBarCode is true and ShowQrCode is
        /// false.
        /// </summary>
        public bool ShowBarCode => QrMode == QrMode.BarCode || (QrMode == QrMode.Mixed && !QrModeSelector);
        public bool ShowQrCode => QrMode == QrMode.QrCode || (QrMode == QrMode.Mixed && QrModeSelector);
        public bool ShowQrCodeError => !string.IsNullOrEmpty(QrCodeError);
        /// <summary>
        /// The loader shows only while the QR code is visible and neither a code nor an error has
        /// arrived. UpdateQrCode always sets one of the two, so the loader hides after the first
        /// attempt.
        /// </summary>
        public bool ShowQrCodeLoader => ShowQrCode && string.IsNullOrEmpty(QrCode) && string.IsNullOrEmpty(QrCodeError);
        /// <summary>
        /// False when the configurator is null, when the wallet flag is off, or when the card
        /// cannot be added.
        /// </summary>
        public bool WalletEnabled => (ProfileConfigurator?.Configuration.WalletEnabled ?? false) && CanAddToWallet;
        public bool CanBeBlocked => CardInfo?.CardActionAccessInfo.CanBlock.Value ?? false;
        /// <summary>
        /// True only when the card can be blocked and is not currently blocked. When CanBlock is
        /// false the result is false whatever the Block value is.
        /// </summary>
        public bool CanAddToWallet => CanBeBlocked ? !CardInfo.Block.Value : false;
        public bool IsAnonym => UserContext.CurrentUser.IsAnonym.Value;
        public string AddGPayButtonText => this["CardInfoCellElement.AddGPay"];
        public string Language => LocalStorage.GetValueOrDefault("CultureInfo", string.Empty);

        /// <summary>
        /// With a status attribute, picks the category image whose Description equals the status
        /// text, otherwise the first image. Null when there is no card or no image matches, which
        /// hides the card image.
        /// </summary>
        private Guid? CardImageId => UseStatus ? CardInfo?.CardCategory.Images.FirstOrDefault(x => x.Description == Status)?.FileId
                                               : CardInfo?.CardCategory.Images.FirstOrDefault()?.FileId;

        /// <summary>
        /// Whether this attribute exists switches UseStatus, and with it both Status and the image
        /// choice.
        /// </summary>
        private AttributeModel StatusAttribute =>
            UserContext.CurrentUser.Attributes?.FirstOrDefault((AttributeModel x) => x.Info.LogicalName.Equals("StatusSystem_UserStatus"));


        public override string Title => this["ProfileCardViewModelOld.Title"];
        public virtual string BarCode => CardInfo?.BarCode ?? String.Empty;

        public virtual string QrCode => _qrCodeModel?.Code;
        public virtual string QrCodeError => _qrException?.Message;

        public bool UseStatus => StatusAttribute is not null;

        public string Status => UseStatus ? StatusAttribute?.Value as string
                                          : "";

        /// <summary>
        /// The group size is 4 when the number length divides by 4, otherwise 3. For example, a
        /// 16-character number is grouped by 4 and a 13-character number by 3.
        /// </summary>
        public virtual string Number => CardInfo?.Number?.InsertEverySpace(CardInfo.Number.Length % 4 == 0 ? 4 : 3) ?? String.Empty;
        public string BonusesReceivedString => CardInfo?.Accumulated?.Amount?.SeparateThrousandsWithSpaceAndDecimal() ?? string.Empty;
        public string BonusesAvailableString => GetBonusesAvailableString();
        public string UserBonusesBalanceString => GetUserBonusesBalanceString(BalanceInfo);
        public string ActiveBonuses => GetActiveBonuses(BalanceInfo);
        public string BonusesToActivate => GetBonusesToActivate(BalanceInfo);
        public string Firstname => (UserContext.CurrentUser as SocialUser)?.FirstName;
        public string Lastname => (UserContext.CurrentUser as SocialUser)?.LastName;
        /// <summary>
        /// Gives "Last First Patronymic" from the card owner. With no card, the null parts
        /// interpolate as empty, so the result is two spaces.
        /// </summary>
        public string Username => !IsAnonym ? $"{CardInfo?.CardOwnerInfo.LastName} {CardInfo?.CardOwnerInfo.FirstName} {CardInfo?.CardOwnerInfo.PatronymicName}" :
                                              this["ProfileCardViewModelOld.Texts.Anonym"];
        public string ImageSource => Settings.Environment.AppImageSource ?? string.Empty;
        public bool HasImageSource => !string.IsNullOrEmpty(ImageSource);
        public BalanceShortInfo BalanceInfo => UserContext.CurrentUser?.BalanceShortInfo;
        /// <summary>
        /// Only the first card in the user's list is used. It is null when the list is empty, and
        /// most card getters then fall back to empty values.
        /// </summary>
        public virtual PublicApi.SDK.CardInfo CardInfo => UserContext.CurrentUser.Cards.FirstOrDefault();

        public bool HideCardImage => !CardImageId.HasValue;

        private ImageModel _cardImage;
        /// <summary>
        /// Built once on first read and then cached, so a later change to CardImageId does not
        /// replace this model.
        /// </summary>
        public ImageModel CardImageModel => _cardImage ??= new ImageModel(CardImageId);
        public List<AccountBalanceModel> AccountBalance => UserContext.CurrentUser?.Balance;
        public DetailedBalanceInfoViewModel DetailedBalance => UserContext.CurrentUser?.DetailedBalance;

        public virtual ExtendedObservableCollection<MultiAccountCellElement> AccountDetailedBalanceItems
        {
            get
            {
                // FindAll returns a new list that leaves out currencies marked deleted, so the
                // insert below does not change DetailedBalance.Items.
                var collection = DetailedBalance?.Items.FindAll(x => !x.Currency.IsDeleted.Value);

                // When the short balance's currency is not among the detailed items, a synthetic
                // item built from the short balance is placed first, with empty lifetime lists.
                if (collection != null && BalanceInfo != null && collection.All(x => x.Currency.Name != BalanceInfo.Balance.CurrencyInfo.Name))
                {
                    collection.Insert(0, new DetailedBalanceItemViewModel()
                    {
                        Currency = BalanceInfo.Balance.CurrencyInfo,
                        Amount = BalanceInfo.Balance.Amount,
                        NotActivatedAmount = BalanceInfo.NotActivated.Amount,
                        LifeTimesByPeriod = new List<DetailedBalanceLifeTimeByPeriodViewModel>(),
                        LifeTimesByTime = new List<DetailedBalanceLifeTimeByTimeViewModel>(),
                    });
                }

                var result = new List<MultiAccountCellElement>();

                // A missing detailed balance gives an empty collection. A new collection is
                // returned on every read.
                foreach (var item in collection ?? new List<DetailedBalanceItemViewModel>())
                {
                    result.Add(new MultiAccountCellElement(item));
                }

                return new ExtendedObservableCollection<MultiAccountCellElement>(result);
            }
        }

        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        /// <summary>
        /// Follows ShowBarCode, so QrCode mode and Mixed mode with the selector on both show the QR
        /// message.
        /// </summary>
        public string ShowMessage => ShowBarCode ? this["ProfileCardViewModel.Texts.BarMessage"]
                                                 : this["ProfileCardViewModel.Texts.QrMessage"];

        protected IAppSettings AppSettings { get; }
        protected IBrightnessService BrightnessService { get; }
        protected IGatewayCardsService GatewayCardsService { get; }

        /// <summary>
        /// Only stores its dependencies. Nothing is loaded until Initialize and ViewAppeared run.
        /// </summary>
        public ProfileCardViewModelOld(ICurrentUserContext userContext,
                                   IAppSettings appSettings,
                                   IBrightnessService brightnessService,
                                   ProfileConfigurator configurator,
                                   IGatewayCardsService gatewayCardsService,
                                   IBarCodeScannerHelper codeScanner,
                                   IUserProvider userProvider)
        {
            UserContext = userContext;
            AppSettings = appSettings;
            ProfileConfigurator = configurator;
            BrightnessService = brightnessService;
            GatewayCardsService = gatewayCardsService;
            CodeScanner = codeScanner;
            UserProvider = userProvider;
        }

        /// <summary>
        /// The wallet helper is resolved at call time, and if it is not registered the command does
        /// nothing. A missing card, or an Id of zero or less, makes the lifted comparison false and
        /// shows the error alert.
        /// </summary>
        async Task DoAddToWalletCommand()
        {
            if (MvvmCross.Mvx.IoCProvider.TryResolve(out IWalletsHelper walletsHelper))
            {
                if (CardInfo?.Id > 0)
                {
                    await walletsHelper.TryIntegrateAppleWalletCard((int)CardInfo.Id);
                }
                else
                {
                    UserDialogs.Alert(this["ProfileCardViewModelOld.Error.Cards"], this["Errors.Title"]);
                }
            }
        }

        /// <summary>
        /// Same flow as DoAddToWalletCommand, but it calls the GPay integration.
        /// </summary>
        async Task DoAddToGPayCommand()
        {
            if (MvvmCross.Mvx.IoCProvider.TryResolve(out IWalletsHelper walletsHelper))
            {
                if (CardInfo?.Id > 0)
                {
                    await walletsHelper.TryIntegrateGPayCard((int)CardInfo.Id);
                }
                else
                {
                    UserDialogs.Alert(this["ProfileCardViewModelOld.Error.Cards"], this["Errors.Title"]);
                }
            }
        }

        //Считаем бонусы доступные к списанию и получаем их в виде строки. Если комис нет - получаем строку накопленных бонусов
        protected virtual string GetBonusesAvailableString()
        {
            // Available bonuses are accumulated minus paid. For example, 1500 accumulated and 400
            // paid gives 1100, formatted with thousands separators. If either part is missing, it
            // falls back to the received string.
            if (CardInfo?.Accumulated != null
                && CardInfo.Paid != null)
            {
                var bodycomis = CardInfo.Accumulated.Amount - CardInfo.Paid.Amount;
                return bodycomis.Value.SeparateThrousandsWithSpaceAndDecimal();
            }
            else
            {
                return BonusesReceivedString;
            }
        }

        protected virtual string GetUserBonusesBalanceString(BalanceShortInfo balance) => balance?.Balance?.Amount.Value.SeparateThrousandsWithSpaceAndDecimal() ?? String.Empty;
        /// <summary>
        /// Returns "0" rather than empty when there is no balance, unlike
        /// GetUserBonusesBalanceString.
        /// </summary>
        protected virtual string GetActiveBonuses(BalanceShortInfo balance) => balance?.Balance is null ? "0" : balance.Balance.Amount.Value.SeparateThrousandsWithSpaceAndDecimal();
        protected virtual string GetBonusesToActivate(BalanceShortInfo balance) => balance?.Balance is null ? "0" : balance.NotActivated.Amount.Value.SeparateThrousandsWithSpaceAndDecimal();

        /// <summary>
        /// Fetches the QR code for the card and keeps either the model or the exception, never
        /// both. It then raises the dependent properties and schedules its own next run.
        /// </summary>
        protected virtual async Task UpdateQrCode()
        {
            // ViewDisappearing sets this flag, so a timer callback that was already scheduled
            // exits here instead of fetching again.
            if (_stopQrUpdating)
            {
                return;
            }

            try
            {
                var result = await GatewayCardsService.GetCardQrCode((int)CardInfo.Id);
                _qrCodeModel = result.ResultModel.Data;
                this._qrException = null;
            }
            catch (Exception ex)
            {
                this._qrCodeModel = null;
                this._qrException = ex;
            }
            finally
            {
                await RaisePropertyChanged(() => QrCode);
                await RaisePropertyChanged(() => ShowQrCodeLoader);
                await RaisePropertyChanged(() => ShowQrCodeError);
                await RaisePropertyChanged(() => QrCodeError);

                // The previous timer is disposed first so that only one pending callback exists.
                // The new timer fires once, after the code's LifeTime seconds. For example,
                // LifeTime 30 means the next fetch is in 30 s, and after a failure the model is
                // null, so the retry comes in 10 s.
                _qrTimer?.Dispose();
                _qrTimer = new Timer(async (x) => await UpdateQrCode(), null, TimeSpan.FromSeconds(_qrCodeModel?.LifeTime ?? 10), Timeout.InfiniteTimeSpan);
            }
        }

        /// <summary>
        /// The old token source is dropped before updating, and UpdateDetailedBalance then creates
        /// a new one. Because that method catches its own exceptions, IsRefreshing is always reset
        /// afterwards.
        /// </summary>
        protected virtual async Task DoRefreshCommand()
        {
            IsRefreshing = true;
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
            await UpdateDetailedBalance();
            IsRefreshing = false;
        }

        public override async Task Initialize()
        {
            // The brightness is saved before anything else, so LowerBrightness can restore the
            // level the screen had when the view model started.
            _brightnessTemporary = BrightnessService.GetBrightness();
            await base.Initialize();
            // Not awaited, so Initialize finishes without waiting for the user update.
            UpdateDetailedBalance();
        }

        private QrCodeModel _qrCodeModel;
        private Exception _qrException;
        private bool _stopQrUpdating = false;
        private Timer _qrTimer;
        
        /// <summary>
        /// Gets a fresh token source from the ApiMethodContext factory and updates the current
        /// user. It then raises every property, because most getters read from the user. Failures
        /// only print the stack trace to the console.
        /// </summary>
        public async Task UpdateDetailedBalance()
        {
            try
            {
                _cancellationTokenSource = ApiMethodContext.CancellationTokenSourceFunc.Invoke();
                await new CaldavexUserUpdateContext(UserContext.CurrentUser, _cancellationTokenSource.Token).UpdateInfo();
                await this.RaiseAllPropertiesChanged();
            }
            catch (Exception ex)
            { 
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Clears the stop flag so the QR loop can run again. Both QrCode and Mixed modes fetch the
        /// code, even when the Mixed selector currently shows the barcode.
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
        /// Stops the QR loop by setting the flag and disposing the timer. It also drops the token
        /// source of any update still in progress.
        /// </summary>
        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
            _stopQrUpdating = true;
            _qrTimer?.Dispose();
            _qrTimer = null;
        }

        public void RaiseBrightness()
        {
            // 1f is the brightness set while a code is shown. LowerBrightness restores the value
            // saved in Initialize.
            BrightnessService.SetBrightness(1f);
        }
        public void LowerBrightness()
        {
            BrightnessService.SetBrightness(_brightnessTemporary);
        }

        private float _brightnessTemporary;
        private CancellationTokenSource _cancellationTokenSource;

        public IMvxCommand SubmitCommand => new MvxAsyncCommand(DoSubmitCommand);
        public IMvxCommand ScanCardCommand => new MvxAsyncCommand(DoScanCardCommand);

        private CardInputData _inputData;
        private readonly IBarCodeScannerHelper CodeScanner;
        private readonly IUserProvider UserProvider;

        /// <summary>
        /// Resolved once on first read and then reused by both submit and scan.
        /// </summary>
        public virtual CardInputData InputData => _inputData ??= GetInputData();

        /// <summary>
        /// Allowed whenever the card has no Id, including when the user has no card at all.
        /// </summary>
        public bool IsVirtualCardEmissionAllowed => CardInfo?.Id is null;

        protected virtual Task DoSubmitCommand()
            => (this as IBaseViewModel).SendApiCommand(async context =>
            {
                // Validation throws before any gateway call, so invalid input never reaches
                // SetCard.
                this.ValidateDataAndThrow<CardInputValidator>(InputData);
                await GatewayCardsService.SetCard(InputData.Value, context);
                // Cards are reloaded before the notifications below, so the getters read the newly
                // attached card.
                await UserProvider.UpdateCardsInfo(false);
                MessengerHubSubscriber.PublishMessage(new AttachCardMessage(this, InputData));
                await RaisePropertyChanged(() => Username);
                await RaisePropertyChanged(() => CardInfo);
                await RaisePropertyChanged(() => Number);
                await RaisePropertyChanged(() => BarCode);
                await RaisePropertyChanged(() => IsVirtualCardEmissionAllowed);
            }, showLoading: true);

        protected virtual CardInputData GetInputData()
        {
            // A CardInputData registered in IoC takes priority. Otherwise the StandartType default
            // is used.
            if (MvvmCross.Mvx.IoCProvider.TryResolve(out CardInputData cardData))
            {
                return cardData;
            }
            else
            {
                return CardInputData.StandartType;
            }
        }

        protected virtual async Task DoScanCardCommand()
        {
            // Permission is only requested when it is not already granted. Scanning goes ahead if
            // the permission was granted either before or by the request; a denied request returns
            // without scanning.
            var needRequest = await Permissions.CheckStatusAsync<Permissions.Camera>() != PermissionStatus.Granted;
            needRequest = needRequest && (await Permissions.RequestAsync<Permissions.Camera>() != PermissionStatus.Granted);
            if (needRequest)
            {
                return;
            }

            var result = (await CodeScanner.Scan());
            // A null or empty scan result leaves the current input value unchanged.
            if (!string.IsNullOrEmpty(result))
            {
                InputData.Value = result;
            }
        }
    }
}
