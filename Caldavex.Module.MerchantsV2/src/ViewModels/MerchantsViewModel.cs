/*
 * Lists merchants as a searchable, filterable collection, each wrapped with its brand in a
 * MerchantViewModel. Prepare stores navigation parameters that steer LoadOnDemandItems, which
 * takes merchants from an offer, from one location or from the full list. Assigning Items sorts
 * them, drops brandless ones and marks loading done. DisplayItems is recomputed on every read from
 * SearchQuery, Filters and Items, so each setter that changes these raises notifications for
 * DisplayItems and SearchError. Search and sort rules come from the MerchantsV2Config read in the
 * constructor.
 */
using Caldavex.Core.Exceptions;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Implements;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.MerchantsV2.Configs;
using Caldavex.Module.MerchantsV2.Models;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Module.MerchantsV2.ViewModels
{
    public class MerchantsViewModel : BaseCollectionViewModel<MerchantViewModel>, IMvxViewModel<MerchantsV2NavParams>
    {
        /// <summary>
        /// Both keys form the navigation URI routes registered at assembly level for this view
        /// model.
        /// </summary>
        public const string OffersOnMapNavigationKey = "OffersOnMapViewModelV2";

        public const string PurchaseHistoryOnMapNavigationKey = "PurchaseHistoryOnMapViewModelV2";

        #region Config

        private MerchantsV2Config MerchantsConfig { get; }

        #endregion

        #region Params

        public MerchantsV2NavParams NavigationParams { get; set; }

        #endregion

        #region Filters

        /// <summary>
        /// Active filters; Filter only reacts to FilterScope.Open.
        /// </summary>
        private List<FilterScope> _filters = new List<FilterScope>();

        private List<FilterScope> Filters 
        {
            get => _filters;
            set
            {
                // DisplayItems and SearchError are computed from Filters, so they are announced
                // after each change.
                SetProperty(ref _filters, value);
                RaisePropertyChanged(() => DisplayItems);
                RaisePropertyChanged(() => SearchError);
            }
        } 

        #endregion

        #region SearchQuery

        private string _searchQuery;

        public string SearchQuery
        {
            get => _searchQuery;

            set
            {
                SetProperty(ref _searchQuery, value);
                RaisePropertyChanged(() => DisplayItems);
                RaisePropertyChanged(() => SearchError);
            }
        } 

        #endregion

        #region Properties

        /// <summary>
        /// Not cached: every read runs a full search and filter over Items.
        /// </summary>
        public List<MerchantViewModel> DisplayItems => Search(SearchQuery);

        public bool OnlyOneMerchant => Items.Count == 1;

        public bool MerchantsLoaded { get; set; }

        /// <summary>
        /// True only after loading, when nothing matches the current query and filters and the
        /// scope is All; other scopes never report an error.
        /// </summary>
        public bool SearchError => MerchantsLoaded && DisplayItems.Count == 0 && SearchScope == SearchScope.All;

        public override ExtendedObservableCollection<MerchantViewModel> Items
        {
            get => base.Items;
            set
            {
                // Items are re-sorted into a new collection, so merchants without a Brand are
                // dropped here and the caller's collection is not kept.
                base.Items = new ExtendedObservableCollection<MerchantViewModel>(Sorted(value));                
                // Any assignment, even of an empty collection, counts as loaded; the plain setter
                // raises nothing, so it is announced below.
                MerchantsLoaded = true;
                RaisePropertyChanged(() => DisplayItems);
                RaisePropertyChanged(() => OnlyOneMerchant);
                RaisePropertyChanged(() => MerchantsLoaded);
                RaisePropertyChanged(() => SearchError);
            }
        }

        private SearchScope _searchScope = SearchScope.All;

        public SearchScope SearchScope
        {
            get => _searchScope;
            set
            {
                // SearchScope only feeds SearchError, not DisplayItems.
                SetProperty(ref _searchScope, value);
                RaisePropertyChanged(() => SearchError);
            }
        } 
        #endregion

        #region Providers

        private IOffersProvider OffersProvider { get; }

        private IBrandsProvider BrandsProvider { get; }

        private IMerchantsProvider MerchantsProvider { get; }

        private ISideMenuHelper SideMenuHelper { get; }
        #endregion

        #region ctor

        public MerchantsViewModel(
            IOffersProvider offersProvider,
            IMerchantsProvider merchantsProvider,
            IBrandsProvider brandsProvider,
            ISideMenuHelper sideMenuHelper)

        {
            OffersProvider = offersProvider;

            BrandsProvider = brandsProvider;

            MerchantsProvider = merchantsProvider;

            SideMenuHelper = sideMenuHelper;

            // Needs the configurator registered by MerchantsV2Module.Load.
            MerchantsConfig = Mvx.IoCProvider.GetSingleton<MerchantsV2Configurator>().Configuration;
        }

        #endregion

        #region LoadOnDemandItems

        /// <summary>
        /// Загрузка торговых точек
        /// </summary>
        /// <param name="ct">CancellationToken</param>
        /// <returns>Список торговых точек</returns>

        protected override async Task<IList<MerchantViewModel>> LoadOnDemandItems(CancellationToken ct = default)
        {
            IEnumerable<MerchantInfoModel> merchants = null;

            // For offer navigation, merchants come from the offer itself.
            if (NavigationParams?.Type == MerchantsV2NavParams.MerchantType.Offer)
            {
                merchants = await OffersProvider.GetMerchantsByOffer(NavigationParams.Offer);
            }


            // A missing or empty offer result falls back to the full merchant list.
            if (merchants == null || !merchants.Any())
            {
                merchants = await MerchantsProvider.GetActualData(ct);


                // Brand navigation with a location narrows to merchants at that location;
                // Guid.Empty applies no location filter.
                if (NavigationParams?.Type == MerchantsV2NavParams.MerchantType.Brand && NavigationParams.LocationId != Guid.Empty)
                {
                    merchants = merchants.Where(x => x.Location?.LocationId == NavigationParams.LocationId);
                }
            }


            var brands = await BrandsProvider.GetActualData(ct);


            var list = new List<MerchantViewModel>();


            foreach (var merchant in merchants)
            {
                // Brand stays null when no brand has a matching Id; such merchants are still added
                // here.
                var brand = brands.FirstOrDefault(x => x.Id == merchant.BrandId);

                list.Add(new MerchantViewModel(merchant, brand));
            }


            // Only merchants with a Location are returned; ListFromSearchScope reads Location.City
            // without null checks.
            return list.Where(x => x.Merchant.Location != null).ToList();
        }

        #endregion


        public void Prepare(MerchantsV2NavParams parameter)
        {
            NavigationParams = parameter;
        }

        #region Navigation

        public List<string> ListFromSearchScope(SearchScope scope)
        {
            // City scope gives each distinct city name of the loaded merchants, brand scope each
            // distinct brand name; any other scope gives an empty list.
            if (scope.Equals(SearchScope.City))
            {
                return Items.Select(x => x.Merchant.Location.City.Name).Distinct().ToList();
            }

            if (scope.Equals(SearchScope.Brand))
            {
                return Items.Select(x => x.Brand.Name).Distinct().ToList();
            }

            return new List<string> { };
        }

        #endregion


        #region Search
        private List<MerchantViewModel> Search(string query)
        {
            // A null or empty query applies only the filters; before loading, Items is null and
            // the result is null unless the Open filter turns it into an empty list.
            if (string.IsNullOrEmpty(query))
            {
                return Filter(Items?.ToList());
            }

            // For example "Kazan Lenina" becomes ["kazan", "lenina"]; StringSplitOptions.None
            // keeps empty parts from runs such as ", ", and an empty part is contained in every
            // text.
            var queryParts = query.ToLower().Split(new[] { ",", " " }, StringSplitOptions.None);

            // Every part must occur in the item text (brand plus named location, or the location
            // alone when brands are hidden); matches whose city starts with any part sort first,
            // since false orders before true.
            var varCity = Items.Where(model =>
            {
                var itemText = MerchantsConfig.HideMerchantBrands
                    ? model.NamedLocationText.ToLower()
                    : $"{model.Brand.Name} {model.NamedLocationText}".ToLower();

                return queryParts.All(itemText.Contains);

            }).OrderBy(x => !queryParts.Any((x.Merchant?.Location?.City?.Name ?? "").ToLower().StartsWith)).ToList();

            // If any match has a city equal to a part, ignoring case and outer spaces, only those
            // are kept and matches found through other text are dropped; otherwise all matches
            // stay.
            var nextmap = varCity.Where(item => queryParts.Any(x => item.Merchant.Location?.City?.Name?.ToLower().Trim().Equals(x.Trim().ToLower()) == true)).ToList();

            varCity = nextmap.Any() ? nextmap : varCity;

            varCity = Filter(varCity);

            return varCity;
        }

        private List<MerchantViewModel> Filter(List<MerchantViewModel> items)
        {
            // The Open filter keeps merchants for which GetWorkTimeStatus is true and turns a null
            // input into an empty list; without it null passes through.
            if (Filters.Contains(FilterScope.Open))
            {
                items = items?.Where(x => x.GetWorkTimeStatus())?.ToList() ?? new List<MerchantViewModel>();
            }

            return items;
        }

        private IEnumerable<MerchantViewModel> Sorted(IEnumerable<MerchantViewModel> items)
        {
            // Brandless merchants are removed even when sorting is disabled.
            items = items.Where(x => x.Brand != null);

            if (!MerchantsConfig.SortEnable)
            {
                return items;
            }

            var charArray = "0123456789".ToCharArray();

            // Keys: brand unless brands are hidden, then city, street, the index of the house
            // number's last digit, the house text, and the title unless names are hidden.
            var varSort = MerchantsConfig.HideMerchantBrands
                ? items.OrderBy(x => x.Merchant?.Location?.City?.Name.ToLower())
                : items.OrderBy(x => x.Brand.Name.ToLower()).ThenBy(x => x.Merchant?.Location?.City?.Name.ToLower());

            // House example: "5" has its last digit at index 0 and "12" at 1, so "5" sorts before
            // "12" though "12" is lower as text; "12" and "12a" tie at 1 and fall back to text.
            varSort = varSort.ThenBy(x => x.Merchant?.Location?.Street.ToLower())
                             .ThenBy(x => x.Merchant?.Location?.House.LastIndexOfAny(charArray)).ThenBy(x => x.Merchant?.Location?.House.ToLower());

            if (!MerchantsConfig.HideMerchantNames)
            {
                varSort = varSort.ThenBy(x => x.Merchant?.Title.ToLower());
            }

            // ToList fixes the order once, so later enumeration does not sort again.
            return varSort.ToList();
        }

        #endregion


        #region Методы слоя ViewModel

        public void AddFilter(FilterScope filter)
        {
            // Append then Distinct keeps each filter once, and assigning a new list goes through
            // the setter that raises the notifications.
            Filters = Filters.Append(filter).Distinct().ToList();
        }

        public void RemoveFilter(FilterScope filter)
        {
            // Removes in place without the setter, so the dependent notifications are raised by
            // hand.
            Filters.Remove(filter);
            RaisePropertyChanged(() => DisplayItems);
            RaisePropertyChanged(() => SearchError);
        }

        public void ToggleMenu() => Mvx.IoCProvider.Resolve<ISideMenuHelper>().ToggleMenu();
        

        #endregion
    }
}
