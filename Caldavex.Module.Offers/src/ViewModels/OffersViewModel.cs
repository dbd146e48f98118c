/*
 * Backs an offers screen that pages offers into a list of cells, opens an offer's details, shows
 * the offers' merchants on a map, and, for a signed-in user, shows a loyalty card panel with a
 * barcode or a QR code that refreshes on a timer. Filter values come from Prepare, Init or the
 * bundle, and LoadOnDemandItems turns each page of offers into cells whose brands are matched
 * against the brand provider's current list, which is also kept for the details screen.
 * ViewAppeared re-reads anonymity and, when the card panel is enabled, starts the QR refresh loop.
 * That loop reschedules itself through a one-shot timer until ViewDisappearing sets the stop flag
 * and disposes the timer. Showing the code saves the screen brightness and raises it to full,
 * while hiding the code or leaving the screen restores the saved value.
 */
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Caldavex.Core.Enums;
using Caldavex.Core.Extensions;
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.Modules;
using Caldavex.Core.Navigation.NavigationScheme;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Platform.Map;
using Caldavex.Core.Providers;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Merchants.ViewModels;
using Caldavex.Module.Merchants.ViewModels.Elements;
using Caldavex.Module.Offers.Configs;
using Caldavex.Module.Offers.Navigation;
using Caldavex.Module.Offers.ViewModels.Elements;
using Caldavex.Module.Offers.ViewModels.Interfaces;
using Caldavex.Module.ShoppingList.Services.Interfaces;
using Caldavex.PublicApi.SDK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Module.Offers.ViewModels
{
    public partial class OffersViewModel
        : BasePageCollectionViewModel<IOfferCellElement>
        , IMvxViewModel<OffersNavParams>
        , IOffersViewModel
    {
        #region PrivateFields

        /// <summary>
        /// Brightness saved just before the code is shown; null means there is nothing to restore,
        /// and DoHideCode clears it after restoring.
        /// </summary>
        private float? _brightnessTemporary;
        private QrCodeModel _qrCodeModel;
        /// <summary>
        /// Checked at the start of UpdateQrCode, so once ViewDisappearing sets it, the next timer
        /// tick returns without scheduling another one.
        /// </summary>
        private bool _stopQrUpdating;
        /// <summary>
        /// One-shot timer created anew by each UpdateQrCode run; it fires once after the code's
        /// lifetime and is never periodic.
        /// </summary>
        private Timer _qrTimer;
        /// <summary>
        /// Last failure from fetching the QR code; its Message is exposed as QrCodeError and it is
        /// reset to null on the next success.
        /// </summary>
        private Exception _qrException;

        public bool _isAnonym;
        public bool _isShowCode;
        /// <summary>
        /// The code panel starts hidden; the show and hide flags are kept mutually exclusive by
        /// their setters.
        /// </summary>
        public bool _isHideCode = true;

        /// <summary>
        /// Used only in QrMode.Select: false picks the barcode, true picks the QR code.
        /// </summary>
        private bool _qrModeSelector;

        protected Lazy<ICurrentUserContext> _userContext;
        private Lazy<IGatewayCardsService> _gatewayCardsService;
        /// <summary>
        /// The user context is resolved from the IoC container on first access to Value, not when
        /// the view model is built.
        /// </summary>
        protected Lazy<ICurrentUserContext> UserContext => _userContext ??= new Lazy<ICurrentUserContext>(() => Mvx.IoCProvider.Resolve<ICurrentUserContext>());
        private Lazy<IGatewayCardsService> GatewayCardsService => _gatewayCardsService ??= new Lazy<IGatewayCardsService>(() => Mvx.IoCProvider.Resolve<IGatewayCardsService>());

        private bool _hasMerchants;
        private bool _isOffers;

        /// <summary>
        /// Brand list from the last loaded page, passed to the details screen so it can look brands
        /// up without another request.
        /// </summary>
        private IEnumerable<BrandModel> _actualBrands;

        private ExtendedObservableCollection<GeoAnnotation> _mapAnnotationElements;

        #endregion


        #region IOffersViewModel

        public virtual IMvxCommand ShowCode => new MvxCommand(DoShowCode);

        public virtual IMvxCommand HideCode => new MvxCommand(DoHideCode);

        public virtual IMvxCommand LogInCommand => new MvxAsyncCommand(async () =>
        {
            await NavigateToCommand("SignInViewModel");
        });

        public virtual IMvxCommand SignUpCommand => new MvxAsyncCommand(DoSignUpCommand);

        public bool IsAnonym
        {
            get => _isAnonym;
            set => SetProperty(ref _isAnonym, value);
        }

        /// <summary>
        /// Always reads false for anonymous users, whatever the stored flag holds.
        /// </summary>
        public virtual bool IsShowCode
        {
            get => _isShowCode && !IsAnonym;
            set
            {
                // Setting this to true forces IsHideCode to false; that inner call passes false,
                // so it does not set this property back.
                if (value)
                    IsHideCode = !value;

                SetProperty(ref _isShowCode, value);
            }
        }

        public virtual bool IsHideCode
        {
            get => _isHideCode && !IsAnonym;
            set
            {
                if (value)
                    IsShowCode = !value;

                SetProperty(ref _isHideCode, value);
            }
        }

        protected QrMode QrMode => OffersConfigurator.Configuration.QrMode;

        public bool QrModeSelector
        {
            get => _qrModeSelector;
            set
            {
                SetProperty(ref _qrModeSelector, value);
                RaisePropertyChanged(() => ShowBarCode);
                RaisePropertyChanged(() => ShowQrCode);
            }
        }

        public bool ShowSelector => QrMode == QrMode.Select;

        /// <summary>
        /// With QrMode.Select the selector chooses between the two views; for example, a false
        /// selector shows the barcode and hides the QR code.
        /// </summary>
        public bool ShowBarCode => QrMode == QrMode.Barcode || (QrMode == QrMode.Select && !QrModeSelector);

        public bool ShowQrCode => QrMode == QrMode.Qrcode || (QrMode == QrMode.Select && QrModeSelector);

        public bool ShowQrCodeError => !string.IsNullOrEmpty(QrCodeError);

        /// <summary>
        /// True while a fetch is pending, meaning neither a code nor an error has been stored yet.
        /// </summary>
        public bool ShowQrCodeLoader => string.IsNullOrEmpty(QrCode) && string.IsNullOrEmpty(QrCodeError);

        public virtual string QrCode => _qrCodeModel?.Code;

        public virtual string QrCodeError => _qrException?.Message;

        public virtual string BarCode => CardInfo.BarCode ?? string.Empty;

        /// <summary>
        /// Passes a group size of 4 when the number's length is a multiple of 4, otherwise 3; a
        /// 16-character number gets 4 and a 9-character number gets 3. A null number gives an empty
        /// string.
        /// </summary>
        public virtual string Number => (CardInfo.Number?.InsertEverySpace(CardInfo.Number?.Length % 4 == 0 ? 4 : 3)) ?? string.Empty;

        public string BonusesReceivedString => (CardInfo.Accumulated?.Amount.Value.SeparateThrousandsWithSpaceAndDecimal()) ?? string.Empty;

        public string ActiveBonuses => GetActiveBonuses(UserContext.Value.CurrentUser?.BalanceShortInfo);

        /// <summary>
        /// The best-ranked card from CardsSort, or null when the user has no cards.
        /// </summary>
        public virtual CardInfo CardInfo => CardsSort.FirstOrDefault();

        /// <summary>
        /// Sorts descending on booleans, so true comes first. Cards owned by the signed-in social
        /// user come first, then unblocked cards, then blocked ones, then cards with no Block
        /// value, since null sorts lowest. Physical cards go before virtual ones. A null card list
        /// gives an empty list.
        /// </summary>
        private List<CardInfo> CardsSort => UserContext.Value.CurrentUser.Cards != null ? UserContext.Value.CurrentUser!.Cards
                .OrderByDescending(x => x.CardOwnerInfo.Id.ToString() == (UserContext.Value.CurrentUser as SocialUser)?.IdUser)
                .ThenByDescending(x => x.Block.HasValue ? !x.Block.Value : (bool?)null)
                .ThenByDescending(x => !(x is VirtualCardInfo)).ToList() : new List<CardInfo>();

        public int PageSize { get; set; } = 5;

        /// <summary>
        /// Needs the config flag, a type of exactly Offers, and either an anonymous user or at
        /// least one card; a null OfferType turns the panel off.
        /// </summary>
        public bool OffersCardEnable => (OffersConfigurator?.Configuration?.OffersCardEnable ?? false) &&
                                        (IsAnonym || CardInfo != null) &&
                                        OfferType == CommunicationOfferType.Offers;

        public string ShowMessage => ShowBarCode ? this["ProfileCardViewModel.Texts.BarMessage"] : this["ProfileCardViewModel.Texts.QrMessage"];

        #endregion

        #region Private

        /// <summary>
        /// Brightness is read before RaiseBrightness sets it to 1, so the saved value is the user's
        /// own level.
        /// </summary>
        private void DoShowCode()
        {
            IsShowCode = true;
            _brightnessTemporary = BrightnessService.GetBrightness();
            RaiseBrightness();
        }

        private void DoHideCode()
        {
            IsHideCode = true;
            // Restores only when a value was saved, then clears it so a second hide leaves
            // brightness alone.
            if (_brightnessTemporary != null)
                BrightnessService.SetBrightness(_brightnessTemporary.Value);

            _brightnessTemporary = null;
        }

        private async Task DoSignUpCommand()
        {
            // Stays false if the cards service is not registered or returns no data, which leads
            // to the plain sign-up screen.
            var isVirtualCardEmissionAllowed = false;

            await this.SendApiCommand(async (context) =>
            {
                if (Mvx.IoCProvider.TryResolve(out IGatewayCardsService gatewayCardsService))
                {
                    var model = (await gatewayCardsService.EmitVirtualCardInfo(context))?.ResultModel?.Data;
                    isVirtualCardEmissionAllowed = model?.IsVirtualCardEmissionAllowed ?? false;
                }
            });

            await NavigateToCommand(isVirtualCardEmissionAllowed ? "SignUpTypeCardViewModel" : "SignUpViewModel");
        }

        protected virtual string GetActiveBonuses(BalanceShortInfo balance)
        {
            // An absent balance shows as "0" rather than an empty string.
            if (balance?.Balance == null)
                return "0";

            return balance.Balance.Amount.Value.SeparateThrousandsWithSpaceAndDecimal();
        }

        /// <summary>
        /// Navigation is skipped silently when the built path cannot be navigated to; the bundle is
        /// forwarded only when one is given.
        /// </summary>
        protected virtual async Task NavigateToCommand(string name, BundleNavParams bundle = null)
        {
            var path = new ViewModelBuilder(name).BuildAsString();
            if (await NavigationService.CanNavigate(path))
            {
                if (bundle == null)
                    await NavigationService.Navigate(path);
                else
                    await NavigationService.Navigate(path, bundle);
            }
        }

        protected virtual async Task UpdateQrCode()
        {
            if (_stopQrUpdating)
                return;

            try
            {
                // A missing card or a failed request ends up in the catch block, so the view shows
                // an error text instead of a code.
                _qrCodeModel = (await GatewayCardsService.Value.GetCardQrCode(CardInfo.Id.GetValueOrDefault())).ResultModel.Data;
                _qrException = null;
            }
            catch (Exception e)
            {
                _qrCodeModel = null;
                _qrException = e;
            }

            await RaisePropertyChanged(() => QrCode);
            await RaisePropertyChanged(() => ShowQrCodeLoader);
            await RaisePropertyChanged(() => ShowQrCodeError);
            await RaisePropertyChanged(() => QrCodeError);

            // Планируем обновление через время жизни QrCode
            _qrTimer = new Timer(async (x) => await UpdateQrCode(), null, TimeSpan.FromSeconds(_qrCodeModel?.LifeTime.Value ?? 10), Timeout.InfiniteTimeSpan);
        }

        #endregion
        #region Base
        /// <summary>
        /// Brightness and QR work run only when the card panel is enabled. The code is fetched only
        /// for signed-in users in a mode that can show a QR code.
        /// </summary>
        public override async void ViewAppeared()
        {
            base.ViewAppeared();

            // Anonymity is re-read on every appearance, so signing in elsewhere changes the
            // sign-in buttons and the card panel once the screen shows again.
            IsAnonym = UserProvider?.IsAnonym ?? true;

            if (OffersCardEnable)
            {
                // A code left showing from an earlier visit gets full brightness again, saving the
                // current level first.
                if (IsShowCode)
                {
                    _brightnessTemporary = BrightnessService.GetBrightness();
                    RaiseBrightness();
                }

                // Clears the stop flag set by ViewDisappearing so the refresh loop can run again.
                _stopQrUpdating = false;

                if (QrMode != QrMode.Barcode && !IsAnonym)
                    await UpdateQrCode();

                // Refreshes the computed card bindings such as Number, BarCode and CardInfo, which
                // raise no change events of their own.
                await RaiseAllPropertiesChanged();
            }
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();

            // Uses the same OffersCardEnable check as ViewAppeared, so cleanup matches what
            // appearing set up.
            if (OffersCardEnable)
            {
                if (_brightnessTemporary != null)
                    LowerBrightness();

                _stopQrUpdating = true;
                // Disposing the pending timer together with the stop flag ends the loop, even when
                // a tick has already started.
                _qrTimer?.Dispose();
            }
        }

        /// <summary>
        /// Sets brightness to 1, the top of the range used here.
        /// </summary>
        public void RaiseBrightness() => BrightnessService.SetBrightness(1);

        public void LowerBrightness() => BrightnessService.SetBrightness((float)_brightnessTemporary);

        #endregion

        #region IOffersViewModel

        public IMvxCommand ShowOffersOnMapCommand => new MvxAsyncCommand(DoShowOffersOnMapCommand);

        public OfferCategoryFilterType? CategoryFilterType { get; set; }

        public List<string> CategoryLogicalNames { get; set; }

        protected OffersConfigurator OffersConfigurator { get; }

        public ExtendedObservableCollection<GeoAnnotation> MapAnnotationElements
        {
            get => _mapAnnotationElements;
            set => SetProperty(ref _mapAnnotationElements, value);
        }

        /// <summary>
        /// Personal offers get their own localized title; any other type, including null, uses the
        /// general one.
        /// </summary>
        public override string Title
        {
            get
            {
                switch (OfferType)
                {
                    case CommunicationOfferType.Personal:
                        return this["PersonalOffersViewModel.Title"];
                    default:
                        return this["OffersViewModel.Title"];
                }
            }
        }

        protected override string EmptyItemsTitle => this["Offers.EmptyDataSet.Title"];

        public virtual OfferState State { get; protected set; }

        public CommunicationOfferType? OfferType { get; set; }

        public virtual bool HasMerchants
        {
            get => _hasMerchants;
            private set => SetProperty(ref _hasMerchants, value);
        }

        public override int? TotalCount { get; set; }

        public bool IsOffers
        {
            get => _isOffers;
            private set => SetProperty(ref _isOffers, value);
        }

        protected IUserProvider UserProvider { get; }

        protected IBrandsProvider BrandsProvider { get; }

        protected IOffersProvider OffersProvider { get; }

        protected IBrightnessService BrightnessService { get; }

        protected IMerchantsProvider MerchantsProvider { get; }

        protected IShoppingProductsService ShoppingListService { get; private set; }

        public OffersViewModel(IOffersProvider offersProvider,
            IBrandsProvider brandsProvider,
            IMerchantsProvider merchantsProvider,
            IUserProvider userProvider,
            IBrightnessService brightnessService,
            OffersConfigurator offersConfigurator)
        {
            OffersProvider = offersProvider;
            BrandsProvider = brandsProvider;
            OffersConfigurator = offersConfigurator;
            MerchantsProvider = merchantsProvider;
            UserProvider = userProvider;
            BrightnessService = brightnessService;
        }

        /// <summary>
        /// Merchants with the same Id are reduced to the first one before conversion, so each gets
        /// a single map pin.
        /// </summary>
        private async Task<IList<GeoAnnotation>> LoadMapAnnotationElements()
        {
            var merchants = await MerchantsProvider.GetActualData();
            merchants = merchants.DistinctBy(x => x.Id).ToList();

            var merchantElements = await ConvertMerchants(merchants);

            return merchantElements;
        }

        private async Task<IList<GeoAnnotation>> ConvertMerchants(IEnumerable<MerchantInfoModel> merchants)
        {
            var convertedItems = new ExtendedObservableCollection<GeoAnnotation>();

            var brands = (await BrandsProvider.GetActualData()).ToList();

            foreach (var merchant in merchants)
            {
                // A merchant whose brand is missing from the brand list still gets a pin, with a
                // null brand in its view model.
                var brand = brands.FirstOrDefault(x => x.Id == merchant.BrandId);
                convertedItems.Add(new GeoAnnotationElement(merchant.Location.ToGeoCoordinate())
                {
                    DataContext = new MerchantViewModel(merchant, brand)
                });
            }

            return convertedItems;
        }

        /// <summary>
        /// If no navigation service can be resolved, the click does nothing and returns a completed
        /// task.
        /// </summary>
        protected override Task DoItemClickCommand(IOfferCellElement item)
        {
            if (!Mvx.IoCProvider.TryResolve(out IMvxNavigationService navigationService))
                return Task.FromResult(true);

            var offerDetailsNavParams = new OfferDetailsNavParams
            {
                Offer = item.Entity,
                Brands = item.BrandModels,
                ShowOfferOnMap = true,
                Reward = item.Entity.RewardThumbnail,
                ActualBrands = _actualBrands
            };

            // Personal offers open a separate details screen; both screens receive the same
            // parameters.
            if (OfferType == CommunicationOfferType.Personal)
                return navigationService.Navigate(
                    ViewModelBuilder.For("PersonalOfferDetailsViewModel").BuildAsString(),
                    offerDetailsNavParams);
            
            return navigationService.Navigate(
                ViewModelBuilder.For("OfferDetailsViewModel").BuildAsString(),
                offerDetailsNavParams);
        }

        /// <summary>
        /// Pages by item count: with PageSize 5 and 10 items already loaded, the request asks for
        /// offers from 10 to 14.
        /// </summary>
        protected override async Task<IList<IOfferCellElement>> LoadOnDemandItems(CancellationToken ct = default)
        {
            var offerFilter = new OfferFilter
            {
                From = CurrentCount,
                Count = PageSize,
                OfferState = State,
                Type = OfferType,
                CategoryFilterType = CategoryFilterType,
                CategoryLogicalNames = CategoryLogicalNames
            };

            var offers = await OffersProvider.GetActualData(offerFilter, ct);

            // An empty or null page returns null rather than an empty list.
            if (offers == null || !offers.Any())
                return null;

            var cells = new List<IOfferCellElement>();

            // Refreshed on every page and stored for DoItemClickCommand.
            _actualBrands = await BrandsProvider.GetActualData(ct);

            foreach (var offer in offers.ToList())
            {
                var brands = new List<BrandModel>();
                foreach (var brand in offer.Brands)
                {
                    // Offer brands with no match in the current brand list are left out of the
                    // cell.
                    var brandModel = _actualBrands.FirstOrDefault(x => x.Id == brand.Id);
                    if (brandModel != null)
                        brands.Add(brandModel);
                }

                var offerViewModel = GetOfferViewModel(offer, brands, offerFilter.Type);
                cells.Add(offerViewModel);
            }

            return cells;
        }

        protected override void SetItems(IList<IOfferCellElement> newItems)
        {
            base.SetItems(newItems);
            // True only when the list exists and is empty; a null list gives false, because null
            // compared with 0 is false.
            IsOffers = Items?.Count == 0;
            // The map command uses this flag and does nothing when no cell reports merchants.
            HasMerchants = Items != null && Items.Any(x => x.HasMerchants);
        }

        protected virtual IOfferCellElement GetOfferViewModel(OfferModel offer, List<BrandModel> brands, CommunicationOfferType? offerType)
        {
            // When the shopping list feature is off, cells get no add or remove callbacks.
            if (!OffersConfigurator.Configuration.AddingToShoppingListEnabled)
                return new OfferCellElement(offer, brands)
                {
                    OfferType = offerType
                };

            return new OfferCellElement(
                offer,
                brands,
                DoAddOfferToShoppingListCommand,
                DoRemoveOfferToShoppingListCommand,
                HasInShoppingList(offer))
            {
                OfferType = offerType
            };
        }

        protected virtual async Task DoShowOffersOnMapCommand()
        {
            if (!HasMerchants)
                return;

            // Nothing happens if the module manager cannot be resolved.
            if (Mvx.IoCProvider.TryResolve(out ILxModuleManager lxModuleManager))
            {
                string path;

                // When a module type named MerchantsV2Module is registered, the newer map screen
                // loads its own data and gets no parameters.
                if (lxModuleManager.GetModuleTypes().Select(x => x.Name).Contains("MerchantsV2Module"))
                {
                    path = new ViewModelBuilder("OffersOnMapViewModelV2").BuildAsString();
                    if (await NavigationService.CanNavigate(path))
                    {
                        await NavigationService.Navigate(path);
                    }
                }
                else
                {
                    try
                    {
                        // The loader covers the merchant and brand requests; finally hides it
                        // whether navigation succeeds or throws.
                        ShowLoading();

                        var merchantElements = await LoadMapAnnotationElements();

                        MapAnnotationElements = new ExtendedObservableCollection<GeoAnnotation>(merchantElements);

                        // The older map screen gets every loaded offer along with the merchant
                        // pins built above.
                        var navParameters = new MerchantsWithStocksMapNavParams
                        {
                            Offers = Items.Select(x => x.Entity),
                            GeoAnnotations = MapAnnotationElements,
                            ShowStocks = true
                        };

                        path = new ViewModelBuilder("OffersOnMapViewModel").BuildAsString();

                        if (await NavigationService.CanNavigate(path))
                        {
                            await NavigationService.Navigate(path, navParameters);
                        }
                    }
                    catch (Exception e)
                    {
                        // Failures are shown to the user as a message instead of being thrown to
                        // the command.
                        ReportError(e.Message);
                    }
                    finally
                    {
                        HideLoading();
                    }
                }
            }
        }

        protected override void InitFromBundle(IMvxBundle parameters)
        {
            base.InitFromBundle(parameters);
            // A bundle without a "type" key leaves OfferType unchanged; "personal" selects
            // personal offers and any other value selects regular offers.
            if (parameters?.Data != null)
            {
                if (parameters.Data.TryGetValue("type", out var value))
                {
                    switch (value)
                    {
                        case "personal":
                            OfferType = CommunicationOfferType.Personal;
                            break;
                        default:
                            OfferType = CommunicationOfferType.Offers;
                            break;
                    }
                }
            }
        }
        
        #endregion Base

        #region Agilites

        /// <summary>
        /// The service is resolved once and cached; when none is registered, adding does nothing.
        /// </summary>
        protected virtual async void DoAddOfferToShoppingListCommand(OfferCellElement cellElement)
        {
            if (ShoppingListService == null && Mvx.IoCProvider.TryResolve(out IShoppingProductsService shoppingListService))
                ShoppingListService = shoppingListService;

            if (ShoppingListService == null)
                return;

            // After a successful add, membership is checked again through the service rather than
            // set to true directly; the quantity added is 1.
            if (await ShoppingListService.AddToList(cellElement.Entity.Id.ToString(), cellElement.Title, 1.0f))
                cellElement.HasInShoppingList = HasInShoppingList(cellElement.Entity);
        }

        protected virtual async void DoRemoveOfferToShoppingListCommand(OfferCellElement cellElement)
        {
            if (ShoppingListService == null && Mvx.IoCProvider.TryResolve(out IShoppingProductsService shoppingListService))
                ShoppingListService = shoppingListService;

            if (ShoppingListService == null)
                return;

            // After a successful removal, the cell's flag is refreshed from the service in the
            // same way.
            if (await ShoppingListService.RemoveFromList(cellElement.Entity.Id.ToString()))
                cellElement.HasInShoppingList = HasInShoppingList(cellElement.Entity);
        }

        protected bool HasInShoppingList(OfferModel offerModel)
        {
            if (ShoppingListService == null && Mvx.IoCProvider.TryResolve(out IShoppingProductsService shoppingListService))
                ShoppingListService = shoppingListService;

            // Returns false when no shopping list service is available.
            return ShoppingListService?.ContainsProduct(offerModel.Id.ToString()) ?? false;
        }

        #endregion Agitlites

        #region Prepare

        public void Prepare(OffersNavParams parameter)
        {
            // Defaults to active offers and a page size of 5. OfferType is always overwritten,
            // even with null.
            State = parameter.OfferState ?? OfferState.Active;
            CategoryFilterType = parameter.CategoryFilterType;
            CategoryLogicalNames = parameter.CategoryLogicalNames;
            PageSize = parameter.PageSize ?? 5;
            OfferType = parameter.OfferType;
        }

        public override void Prepare()
        {
            base.Prepare();
            // Anonymity is read here so the first bindings are right before the view appears;
            // ViewAppeared reads it again.
            IsAnonym = UserProvider?.IsAnonym ?? true;
        }
        #endregion

        #region Init

        public void Init(string isActiveOffers)
        {
            // A value that does not parse as a bool leaves State as it was; "true" selects active
            // offers and "false" selects expired ones.
            if (bool.TryParse(isActiveOffers, out var isActive))
                State = isActive ? OfferState.Active : OfferState.Expired;
        }

        #endregion
    }
}
