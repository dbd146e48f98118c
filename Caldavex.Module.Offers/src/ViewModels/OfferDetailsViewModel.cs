/*
 * Drives an offer's detail screen. Prepare takes the offer and brand lists from navigation,
 * Initialize converts the description and builds map pins for the offer's merchants, and the base
 * collection loads the offer's detail rows on demand. Setting OfferModel rebuilds the instructions
 * and raises the merchant count text, so it must be set before those are read. The pins use a
 * brand cache that Prepare may seed and ConvertMerchants fills otherwise. The map command hands
 * either those pins or just the offer to one of two map screens, depending on which merchants
 * module is loaded.
 */
using Caldavex.Core.Attributes;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.Navigation;
using Caldavex.Core.Navigation.NavParams;
using NavigationScheme = Caldavex.Core.Navigation.NavigationScheme;
using Caldavex.Core.Platform.Map;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Merchants.Models;
using Caldavex.Module.Merchants.ViewModels;
using Caldavex.Module.Merchants.ViewModels.Elements;
using Caldavex.Module.Offers.Configs;
using Caldavex.Module.Offers.ViewModels.Context;
using Caldavex.Module.Offers.ViewModels.Elements;
using Caldavex.Module.Offers.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Module.Offers.ViewModels
{
    [Preserve(AllMembers = true)]
    public class OfferDetailsViewModel : BaseCollectionViewModel<OfferDetailsCellElement>, IOfferDetailsViewModel, IMvxViewModel<OfferDetailsNavParams>
    {
        public const string NavigationKey = nameof(OfferDetailsViewModel);
        /// <summary>
        /// How many brand names GetBrands lists while the list is collapsed; MultiBrand compares
        /// against the same number.
        /// </summary>
        public const uint NumberOfVisibleBrands = 3;
        private string _title;
        private bool _hasDetails;
        private OfferModel _offerModel;
        /// <summary>
        /// Starts as an empty collection, so the map command's emptiness check works before
        /// Initialize has loaded any pins.
        /// </summary>
        private ExtendedObservableCollection<GeoAnnotation> _mapAnnotationElements = new ExtendedObservableCollection<GeoAnnotation>();
        public bool _mapLoading = true;
        private bool _canShowOffersOnMap;
        private IList<MerchantInfoModel> _merchants;

        public ExtendedObservableCollection<GeoAnnotation> MapAnnotationElements
        {
            get => _mapAnnotationElements;
            set => SetProperty(ref _mapAnnotationElements, value);
        }

        protected IOffersProvider OffersProvider { get; }
        protected IMerchantsProvider MerchantsProvider { get; }
        private IBrandsProvider BrandsProvider { get; set; }

        /// <summary>
        /// Brand cache used to match merchants to brands; it is seeded from navigation in Prepare
        /// or fetched once in ConvertMerchants.
        /// </summary>
        private IEnumerable<BrandModel> _offersDetailsBrands;
        public IMvxCommand _showBrandsCommand;

        public IMvxCommand ShowBrandsCommand
        {
            // Created once and reused; each run flips between the collapsed and full brand lists
            // and rebuilds the Brands text for the new state.
            get => _showBrandsCommand ??= new MvxCommand(() =>
            {
                IsUnrolled = !IsUnrolled;
                Brands = GetBrands();
            });
        }

        public IMvxCommand ShowOffersOnMapCommand => new MvxAsyncCommand(DoShowOffersOnMapCommand);

        public string TitleLabel => _title;

        /// <summary>
        /// A null brand list compares as false, so MultiBrand is false; with 5 brands it is true,
        /// since 5 exceeds 3.
        /// </summary>
        public bool MultiBrand => Model.BrandModels?.Count > NumberOfVisibleBrands;

        private OffersConfigurator _offersConfigurator;

        protected OffersConfigurator OffersConfigurator =>
            _offersConfigurator ??= Mvx.IoCProvider.Resolve<OffersConfigurator>();

        public bool _isUnrolled;

        public bool IsUnrolled
        {
            get => _isUnrolled;
            set => SetProperty(ref _isUnrolled, value);
        }

        public bool MapLoading
        {
            get => _mapLoading;
            set => SetProperty(ref _mapLoading, value);
        }

        /// <summary>
        /// False when the configurator or its configuration is missing.
        /// </summary>
        public virtual bool BrandsHidden => OffersConfigurator?.Configuration?.HideBrands ?? default;
        
        String _brands;

        public String Brands {
            get => _brands;
            private set => SetProperty(ref _brands, value);
        }

        /// <summary>
        /// Full newline-separated brand list, which does not depend on IsUnrolled.
        /// </summary>
        public string AllBrands => string.Join("\n", Model.BrandModels.Select(x => x.Name).ToArray());

        protected OfferModel OfferModel
        {
            get => _offerModel;
            // OfferMerchantsCountString is computed from this model, so its change is raised here,
            // and the instructions are rebuilt at once.
            set
            {
                _offerModel = value;
                RaisePropertyChanged(() => OfferMerchantsCountString);
                RaisePropertyChanged(() => Reward);
                UpdateInstructions();
            }
        }
        
        public string Description { get; set; }
        public bool CanShowOffersOnMap
        {
            get => _canShowOffersOnMap;
            private set => SetProperty(ref _canShowOffersOnMap, value);
        }
        public OfferRewardCellElement Reward { get; private set; }
        public bool HasInstructions => Instructions != null && Instructions.Count > 0;
        public IList<OfferInstructionContext> Instructions { get; private set; }
        public bool HasDetails
        {
            get => _hasDetails;
            set => SetProperty(ref _hasDetails, value);
        }
        public IList<MerchantInfoModel> Merchants
        {
            get => _merchants;
            set => SetProperty(ref _merchants, value);
        }

        public IOfferCellElement Model { get; private set; }

        public virtual string OfferMerchantsCountString
        {
            get
            {
                // A missing or zero merchant count gives an empty string. For example, a count of
                // 5 is formatted with 5 and with the word form that StringsHelper.Decline returns
                // for 5 under the Merchants key.
                var count = OfferModel.MerchantsCount.GetValueOrDefault();
                if (count == default)
                {
                    return string.Empty;
                }

                var declension = StringsHelper.Decline(count, "OfferDetailsViewModel.Texts.Merchants");
                return string.Format(this["OfferDetailsViewModel.Texts.MerchantsCountStringFormat"], count, declension);
            }
        }
        public string MerchantsCountString
        {
            get
            {
                // Follows the same count rules as OfferMerchantsCountString, but joins the count
                // and the declined word with a space, as in 5 followed by the word, instead of
                // using a localized format.
                var count = OfferModel.MerchantsCount.GetValueOrDefault();
                if (count == default)
                {
                    return string.Empty;
                }

                var declension = StringsHelper.Decline(count, "OfferDetailsViewModel.Merchants");
                return $"{count} {declension}";
            }
        }

        public OfferDetailsViewModel(IOffersProvider offersProvider, IMerchantsProvider merchantsProvider, IBrandsProvider brandsProvider)
        {
            OffersProvider = offersProvider;
            MerchantsProvider = merchantsProvider;
            BrandsProvider = brandsProvider;
        }
        
        /// <summary>
        /// Requests every detail row in one call by asking for the range 0 to int.MaxValue.
        /// OfferModel.Id must have a value, otherwise Value throws. A null or empty result returns
        /// an empty list and leaves HasDetails unchanged.
        /// </summary>
        protected override async Task<IList<OfferDetailsCellElement>> LoadOnDemandItems(CancellationToken ct = default)
        {
            var items = new List<OfferDetailsCellElement>();

            var details = (await OffersProvider.GetOfferDetails(OfferModel.Id.Value, 0, int.MaxValue, ct)).Data;
            if (details != null && details.Any())
            {
                // Inside this branch the list is never empty, so HasDetails becomes true and stays
                // true on later loads.
                HasDetails = HasDetails || details.Count > 0;
                items = new List<OfferDetailsCellElement>(details.Select(x => new OfferDetailsCellElement(x)));
            }

            return items;
        }

        private async Task<IList<GeoAnnotation>> ConvertMerchants(IEnumerable<MerchantInfoModel> merchants, CancellationToken token)
        {
            ExtendedObservableCollection<GeoAnnotation> convertedItems = new ExtendedObservableCollection<GeoAnnotation>();
            // Fetches brands only when Prepare received none, then keeps them for later calls.
            if (_offersDetailsBrands == null)
            {
                _offersDetailsBrands = (await BrandsProvider.GetActualData(token)).ToList();
            }

            foreach (var merchant in merchants)
            {
                // A merchant whose BrandId matches no cached brand gets a null brand in its pin.
                var brand = _offersDetailsBrands?.FirstOrDefault(x => x.Id == merchant.BrandId);
                convertedItems.Add(GetMerchantAnnotation(merchant, brand));
            }

            return convertedItems;
        }

        private void ConvertToHtml(string description)
        {
            Description = (description ?? string.Empty).MarkdownToHtml().Trim();
             while (Description.EndsWith("</p>"))
                Description = Description.DeletedLastHtmlTag("<p>", "</p>");

            RaisePropertyChanged(() => Description);
        }

        /// <summary>
        /// Overridable so subclasses can change the pin or its view model; the pin is placed at the
        /// merchant's location.
        /// </summary>
        protected virtual GeoAnnotationElement GetMerchantAnnotation(MerchantInfoModel merchantInfoModel, BrandModel brandModel)
        {
            return new GeoAnnotationElement(merchantInfoModel.Location.ToGeoCoordinate())
            {
                DataContext = GetMerchantViewModel(merchantInfoModel, brandModel)
            };
        }

        protected virtual MerchantViewModel GetMerchantViewModel(MerchantInfoModel merchantInfoModel, BrandModel brandModel)
        {
            return new MerchantViewModel(merchantInfoModel, brandModel);
        }

        protected virtual void UpdateInstructions()
        {
            // Instructions are numbered from 1 with the total attached, so three instructions
            // become (1, x, 3), (2, x, 3) and (3, x, 3). With no instructions the list is null and
            // HasInstructions is false.
            if (OfferModel.Instructions != null)
            {
                var count = OfferModel.Instructions.Count;
                Instructions = OfferModel.Instructions.Select( (x,i) => new OfferInstructionContext(i+1, x , count)).ToList();
            }
            else
            {
                Instructions = null;
            }

            // Instructions has a plain setter, so both notifications are raised by hand.
            RaisePropertyChanged(() => HasInstructions);
            RaisePropertyChanged(() => Instructions);
        }

        protected virtual async Task DoShowOffersOnMapCommand()
        {
            // Stops when the offer has zero merchants or no pins were loaded; a null merchant
            // count does not equal 0 and passes this check.
            if (OfferModel.MerchantsCount == 0 || MapAnnotationElements == null || !MapAnnotationElements.Any())
                return;
            try
            {
                // If no module manager is registered, the command does nothing.
                if (Mvx.IoCProvider.TryResolve<Caldavex.Core.Modules.ILxModuleManager>(out var moduleManager))
                {
                    var currentModules = moduleManager.GetModuleTypes().Select(x => x.Name);

                    string path;
                    // The second map screen receives only the offer, while the other one receives
                    // the pins already built here.
                    if (currentModules.Contains("MerchantsV2Module"))
                    {
                        path = new NavigationScheme.ViewModelBuilder("OffersOnMapViewModelV2").BuildAsString();
                        // Navigation happens only when NavigationService.CanNavigate accepts the
                        // path.
                        if (await NavigationService.CanNavigate(path))
                        {
                            await this.NavigationService.Navigate(path, new MerchantsV2NavParams(OfferModel));
                        }
                    }

                    else
                    {
                        var navParameters = new MerchantsWithStocksMapNavParams()
                        {
                            Offers = new[] { OfferModel },
                            GeoAnnotations = MapAnnotationElements,
                            ShowStocks = true
                        };

                        path = new NavigationScheme.ViewModelBuilder("OffersOnMapViewModel").BuildAsString();
                        if (await NavigationService.CanNavigate(path))
                        {
                            await this.NavigationService.Navigate(path, navParameters);
                        }
                    }
                }
            }
            catch (System.Exception er)
            {
                // Failures from module lookup or navigation are passed to ReportError instead of
                // escaping the async command.
                ReportError(er.Message);
            }

        }

        public void Prepare(OfferDetailsNavParams parameter)
        {
            // Order matters: OfferModel comes first so the instructions exist, then Model, because
            // both Reward and GetBrands read Model.
            OfferModel = parameter.Offer;
            Model = new OfferCellElement(OfferModel, parameter.Brands, null, null, false);
            Reward = Model.Reward as OfferRewardCellElement;

            Brands = GetBrands();
            _title = OfferModel?.Title ?? this["OfferDetailsViewModel.Title"];
            CanShowOffersOnMap = parameter.ShowOfferOnMap;
            // A null value here makes ConvertMerchants fetch the brands itself.
            _offersDetailsBrands = parameter.ActualBrands;
        }

        private CancellationTokenSource _cancellationTokenSource;
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // The token source is kept so ViewDisappearing can dispose of it.
                _cancellationTokenSource = ApiMethodContext.CancellationTokenSourceFunc();
                // Runs the markdown conversion on a thread-pool thread and blocks until it ends. A
                // cancelled token throws OperationCanceledException, which the catch below absorbs
                // along with any load failure, leaving the earlier pins in place.
                Task.Run(() => ConvertToHtml(OfferModel?.Description)).Wait(_cancellationTokenSource.Token);
                var items = await LoadMapAnnotationElements(_cancellationTokenSource.Token);
                MapAnnotationElements = new ExtendedObservableCollection<GeoAnnotation>(items);
            }
            catch (Exception)
            {

            }
        }

        private async Task<IList<GeoAnnotation>> LoadMapAnnotationElements(CancellationToken token)
        {
            IEnumerable<MerchantInfoModel> merchants = await OffersProvider.GetMerchantsByOffer(OfferModel, token);
            // When the offer lists no merchants, every current merchant is used for the map
            // instead.
            if (!merchants.Any())
                merchants = await MerchantsProvider.GetActualData(token);
                
            // Keeps one merchant per Id, so a merchant returned twice gets a single pin.
            merchants = merchants.DistinctBy(x => x.Id).ToList();
            return await ConvertMerchants(merchants, token);
        }

        public String GetBrands()
        {

           var brandsBuilder = new StringBuilder();

            // With brands A to E, the unrolled list holds all five names on separate lines and the
            // collapsed list holds A, B and C; Trim drops the final newline.
            if (IsUnrolled)
            {
                foreach (var brand in Model.BrandModels)
                {
                    brandsBuilder.Append(brand.Name + "\n");
                }
            }
            else
            {
                // A null brand list makes the count comparison false, so the loop is skipped and
                // the result is empty.
                for (int i = 0; i < NumberOfVisibleBrands && i < Model.BrandModels?.Count ; i++)
                {
                    brandsBuilder.Append(Model.BrandModels[i]?.Name + "\n");
                }
            }
            
            return brandsBuilder?.ToString()?.Trim();
        }

        /// <summary>
        /// Any failure leaves Merchants as an empty list rather than null.
        /// </summary>
        public async void TryLoadMerchants()
        {
            try
            {
                Merchants = await OffersProvider.GetMerchantsByOffer(OfferModel, default);
            }
            catch (Exception)
            {
                Merchants = new List<MerchantInfoModel>();
            }
            
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            // Drops the token source made in Initialize; setting it to null lets a later
            // Initialize create a fresh one.
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
        }
    }
}
