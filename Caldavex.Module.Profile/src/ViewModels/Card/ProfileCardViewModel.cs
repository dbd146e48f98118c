/*
 * Shows the current user's first loyalty card: its number, a barcode or a QR code that refreshes
 * itself, balances per currency, and a list of status-progress cells loaded on demand. The status
 * cells come from the user inform provider through LoadOnDemandItems. Balances come from
 * refreshing the current user, after which every property is raised again. The QR code is fetched
 * when the view appears, and each fetch arms a one-shot timer that triggers the next one;
 * ViewDisappearing breaks that chain. Initialize records the screen brightness, so LowerBrightness
 * can restore it after RaiseBrightness sets it to full.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Contexts;
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Profile.Configs;
using Caldavex.Module.Profile.ViewModels.Elements;
using Caldavex.Module.Profile.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Card
{
    public class ProfileCardViewModel : BaseCollectionViewModel<StatusCellElement>,
        IProfileCardViewModel, IRefreshableViewModel, IBarQRCodeViewModel
    {
        /// <summary>
        /// Captured in Initialize and written back by LowerBrightness.
        /// </summary>
        private float _brightnessTemporary;
        
        /// <summary>
        /// Result of the last QR fetch; it is null before the first fetch completes and after a
        /// failed one.
        /// </summary>
        private QrCodeModel _qrCodeModel;
        private Exception _qrException;
        /// <summary>
        /// Checked at the start of every UpdateQrCode; ViewDisappearing sets it and ViewAppeared
        /// clears it.
        /// </summary>
        private bool _stopQrUpdating;
        /// <summary>
        /// One-shot timer for the next QR fetch; it is swapped with Interlocked.Exchange so the
        /// timer it replaces can be disposed.
        /// </summary>
        private Timer _qrTimer;
        /// <summary>
        /// Created by UpdateDetailedBalance, and cancelled and disposed by DoRefreshCommand and
        /// ViewDisappearing.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        public override string Title { get => this["ProfileCardViewModel.Title"]; }

        public IMvxCommand ProfileDetailsCommand =>
            new MvxAsyncCommand(async () =>
                await NavigationService.Navigate<ProfileCardDetailsViewModel>());
        protected ICurrentUserContext UserContext { get; }
        protected ProfileConfigurator ProfileConfigurator { get; }

        public bool ShowBarCode => ProfileConfigurator.Configuration.QrMode == QrMode.Barcode;
        public bool ShowQrCode => ProfileConfigurator.Configuration.QrMode == QrMode.QrCode;

        public virtual string BarCode => CardInfo?.BarCode ?? string.Empty;

        /// <summary>
        /// A number whose length is divisible by 4 is grouped in fours, otherwise in threes; for
        /// example, 16 digits go in fours and 15 digits (15 % 4 = 3) go in threes.
        /// </summary>
        public virtual string Number => CardInfo?.Number?.InsertEverySpace(CardInfo.Number.Length % 4 == 0 ? 4 : 3) ?? string.Empty;

        /// <summary>
        /// True in QR mode while neither a code nor an error message is present, which is the state
        /// before the first fetch finishes.
        /// </summary>
        public bool ShowQrCodeLoader => ShowQrCode && string.IsNullOrEmpty(QrCode) && string.IsNullOrEmpty(QrCodeError);
        public virtual string QrCode => _qrCodeModel?.Code;

        public bool ShowQrCodeError => !string.IsNullOrEmpty(QrCodeError);

        public virtual string QrCodeError => _qrException?.Message;

        /// <summary>
        /// Only the first card is used; with no cards this is null, and BarCode and Number become
        /// empty strings.
        /// </summary>
        public virtual CardInfo CardInfo => UserContext.CurrentUser.Cards.FirstOrDefault();
        public string CardName => CardInfo?.CardCategory.Title;
        
        /// <summary>
        /// Logo images are matched by their Description text; with no match the id is null and the
        /// ImageModel is built from null.
        /// </summary>
        protected Guid? SmallCardLogoImageId => 
            CardInfo?.CardCategory.Images.FirstOrDefault(x => x.Description == "small_card_logo")?.FileId;

        protected Guid? BackgroundCardLogoImageId => 
            CardInfo?.CardCategory.Images.FirstOrDefault(x => x.Description == "background_card_logo")?.FileId;

        public ImageModel SmallCardLogoImageModel => new ImageModel(SmallCardLogoImageId);

        public ImageModel BackgroundCardLogoImageModel => new ImageModel(BackgroundCardLogoImageId);

        public DetailedBalanceInfoViewModel DetailedBalance => UserContext.CurrentUser?.DetailedBalance;

        public ExtendedObservableCollection<CurrencyCellElement> CurrencyItems
        {
            get
            {
                // Deleted currencies are left out; a missing DetailedBalance gives an empty
                // collection, and each read builds a new collection.
                var activeItems = DetailedBalance?.Items.FindAll(x => !x.Currency.IsDeleted.Value);
                var currencyItems = new List<CurrencyCellElement>();

                foreach (var item in activeItems ?? new List<DetailedBalanceItemViewModel>())
                {
                    currencyItems.Add(new CurrencyCellElement
                    {
                        CurrencyName = item?.Currency?.Name,
                        Balance = item?.Amount?.ToString(),
                    });
                }

                return new ExtendedObservableCollection<CurrencyCellElement>(currencyItems);
            }
        }

        public string ShowMessage
        {
            get
            {
                // Any mode other than barcode, including QR mode, falls through to the QR message.
                if (ShowBarCode)
                { 
                    return this["ProfileCardViewModel.Texts.BarMessage"]; 
                }
                else
                {
                    return this["ProfileCardViewModel.Texts.QrMessage"];
                }  
            }
        }

        protected IBrightnessService BrightnessHelper { get; }
        protected IGatewayCardsService GatewayCardsService { get; }
        protected IUserInformProvider UserInformProvider { get; }

        public ProfileCardViewModel(
            IUserInformProvider userInformProvider,
            ICurrentUserContext userContext,
            IBrightnessService brightnessHelper,
            IGatewayCardsService gatewayCardsService,
            ProfileConfigurator configurator)
        {
            UserContext = userContext;
            ProfileConfigurator = configurator;
            GatewayCardsService = gatewayCardsService;
            BrightnessHelper = brightnessHelper;
            UserInformProvider = userInformProvider;
        }

        protected override async Task<IList<StatusCellElement>> LoadOnDemandItems(CancellationToken ct = default)
        {
            IList<StatusCellElement> items;

            // A null result from the provider gives an empty collection rather than null.
            var statuses = await UserInformProvider.GetUserStatus(ct);
            if (statuses != null)
            {
                var res = new List<StatusCellElement>();

                foreach (var item in statuses)
                {
                    // Picks the first status, in list order, whose threshold is missing or above
                    // the current value, where a missing value counts as 0; for example, with
                    // thresholds 100, 500 and none and a current value of 250, it picks the 500
                    // status.
                    var status = item.Statuses.FirstOrDefault(x => 
                        !x.Threshold.HasValue || x.Threshold.Value > item.CurrentValue.GetValueOrDefault());
                    
                    var cellElement = new StatusCellElement
                    {
                        CurrentStatus = item.CurrentStatus,
                        StatusName = item.Name,
                        Status = item.CurrentStatus.Name,
                        Statuses = item.Statuses,
                        DiscountName = "Скидка",
                        Discount = "5%",
                        
                        NextStatusRequirement = GetNextStatusText(status, item.Statuses),
                        NextStatus = status?.Threshold != null 
                            ? status.Threshold - item.CurrentValue.GetValueOrDefault()
                            : null,
                        
                        Progress = status?.Threshold != null
                            ? item.CurrentValue.GetValueOrDefault() / status.Threshold
                            : 1,
                        
                        CurrentValue = item.CurrentValue,
                    };
                    
                    res.Add(cellElement);
                }

                items = new ExtendedObservableCollection<StatusCellElement>(res);
            }
            else
            {
                items = new ExtendedObservableCollection<StatusCellElement>();
            }

            return items;
        }

        /// <summary>
        /// With a threshold present, this names the first status whose threshold is missing or
        /// higher than the picked one; with thresholds 100, 500 and none and 500 picked, that is
        /// the status with no threshold.
        /// </summary>
        private string GetNextStatusText(StatusViewModel status, List<StatusViewModel> statuses)
        {
            if (status?.Threshold == null)
            {
                return $"Статус {status?.Name} будет назначен в 900 лохматом";
            }

            var nextStatus = statuses.FirstOrDefault(s => 
                s.Threshold == null || s.Threshold > status.Threshold);
            
            return $"{this["ProfileCardViewModel.Texts.ToStatus"]} {nextStatus?.Name}";
        }


        /// <summary>
        /// Opens the status details view and passes it the tapped cell.
        /// </summary>
        protected override Task DoItemClickCommand(StatusCellElement item)
        {
            return NavigationService.Navigate<ProfileStatusDetailsViewModel, StatusCellElement>(item);
        }

        protected virtual async Task UpdateQrCode()
        {
            if (_stopQrUpdating)
            {
                return;
            }

            try
            {
                // A card without an id is requested as id 0 (the default of the nullable id).
                var result = await GatewayCardsService.GetCardQrCode(CardInfo.Id.GetValueOrDefault(), null);
                _qrCodeModel = result.ResultModel.Data;
                _qrException = null;
            }
            catch (Exception e)
            {
                _qrCodeModel = null;
                // The exception is kept, so that QrCodeError shows its message and the loader
                // hides.
                _qrException = e;
            }
            finally
            {
                // Runs on success and on failure, so the loader, code and error bindings always
                // update together.
                await RaisePropertyChanged(() => QrCode);
                await RaisePropertyChanged(() => ShowQrCodeLoader);
                await RaisePropertyChanged(() => ShowQrCodeError);
                await RaisePropertyChanged(() => QrCodeError);
            }

            // Arms the next fetch even after a failure: the delay is the code's LifeTime in
            // seconds, or 10 when there is no model. Timeout.InfiniteTimeSpan as the period makes
            // the timer fire once, and its callback calls UpdateQrCode again. The timer it
            // replaces is disposed.
            Interlocked.Exchange(ref _qrTimer, new Timer(async (x) => await UpdateQrCode(), null, TimeSpan.FromSeconds(_qrCodeModel?.LifeTime.Value ?? 10), Timeout.InfiniteTimeSpan))?.Dispose();
        }

        protected override async Task DoRefreshCommand()
        {
            IsRefreshing = true;
            // Cancels any balance update still running before the reload; UpdateDetailedBalance
            // then creates a new source.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
            
            await ReloadItems(CreateCancellationToken());

            await UpdateDetailedBalance();
            
            IsRefreshing = false;
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            // Runs after base initialization, so the brightness restored later is the one from
            // before any RaiseBrightness call.
            _brightnessTemporary = BrightnessHelper.GetBrightness();

            UpdateDetailedBalance();
        }

        public async Task UpdateDetailedBalance()
        {
            try
            {
                // Kept in the field so that a refresh or the view disappearing can cancel this
                // update.
                _cancellationTokenSource = ApiMethodContext.CancellationTokenSourceFunc();
                var useCase = new CaldavexUserUpdateContext(UserContext.CurrentUser, _cancellationTokenSource.Token);
                await useCase.UpdateInfo();

                // Card, balance and currency properties all derive from CurrentUser, so all of
                // them are raised together.
                await this.RaiseAllPropertiesChanged();
            }
            catch (Exception e)
            {
                // Errors are written to the console and swallowed, and no property change is
                // raised for them.
                Console.WriteLine(e.StackTrace);
            }
        }

        public override async void ViewAppeared()
        {
            base.ViewAppeared();
            // Clearing the flag lets the QR chain start again each time the view reappears; a
            // fetch happens only in QR mode.
            _stopQrUpdating = false;
            if (ShowQrCode)
            {
                await UpdateQrCode();
            }
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
            // Stops the QR refresh chain.
            _stopQrUpdating = true;
            // Removes the pending timer and disposes it, so no further fetch is scheduled from it.
            Interlocked.Exchange(ref _qrTimer, null)?.Dispose();
        }
        
        public void RaiseBrightness()
        {
            // 1 is full brightness, which makes the code easier for a scanner to read.
            BrightnessHelper.SetBrightness(1);
        }

        public void LowerBrightness()
        {
            BrightnessHelper.SetBrightness(_brightnessTemporary);
        }
    }
}
