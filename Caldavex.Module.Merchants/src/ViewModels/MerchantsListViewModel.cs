/*
 * Loads merchants from a provider, pairs each one with its brand, can sort them by configured
 * keys, and shows them as a list that can be filtered and searched. LoadOnDemandItems and
 * SetFilter both fetch from MerchantsProvider and pass the data through ConvertMerchants, which
 * joins it with BrandsProvider data and builds items through GetMerchantViewModel. SetFilter then
 * narrows the list by city, brand and open status before handing it to SetItems. SearchBy and
 * GetAllElementsBy work over the current Items and fetch nothing. The configuration is read once
 * in the constructor and decides the sort order and whether a brand search scope is offered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Implements;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.Merchants.Configs;
using Caldavex.Module.Merchants.Context;
using Caldavex.Module.Merchants.Extensions;
using Caldavex.Module.Merchants.Models;
using Caldavex.Module.Merchants.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross;
using MvvmCross.Commands;

namespace Caldavex.Module.Merchants.ViewModels
{
    public class MerchantsListViewModel : BaseCollectionViewModel<MerchantViewModel>, IMerchantsListViewModel
    {
        /// <summary>
        /// Cache for ScopesContexts, filled on first access and never rebuilt, so it reflects the
        /// configuration at that moment.
        /// </summary>
        private SearchScopeContext[] _scopesContexts;
        private string _title;

        public MerchantsListViewModel(IMerchantsProvider merchantsProvider, IBrandsProvider brandsProvider)
        {
            BrandsProvider = brandsProvider;
            MerchantsProvider = merchantsProvider;
            // The configuration is resolved from the IoC singleton once, at construction, so later
            // changes to the configurator's Configuration are not seen here.
            MerchantsConfig = Mvx.IoCProvider.GetSingleton<MerchantsConfigurator>().Configuration;
            // Starting title from the localized text lookup; SetTitle can replace it later.
            _title = this["MerchantsListViewModel.Texts.AsList"];
        }

        private MerchantsConfig MerchantsConfig { get; set; }

        protected IBrandsProvider BrandsProvider { get; }

        protected IMerchantsProvider MerchantsProvider { get; }

        protected override string EmptyItemsTitle => this["MerchantsListViewModel.EmptyDataSet.Title"];

        public event EventHandler CompleteRefresh;

        public override string Title => _title;

        /* IMerchantsSubViewModel */

        public int Index => 0;

        /// <summary>
        /// Получение текущего фильтра от родительского контролла
        /// </summary>
        public MerchantFilterModel GetFilter => ParentViewModel.GetFilter() ?? new MerchantFilterModel("", "", false);

        /// <summary>
        /// Установка фильтра
        /// Установка фильруемых элементов списка
        /// </summary>
        public async Task SetFilter(MerchantFilterModel filterModel)
        {
            // IsRefreshing stays true for the whole operation and is reset in finally, including
            // on the early returns and after an error is reported.
            try
            {
                IsRefreshing = true;

                // A null filter means no filtering, so the list is fully reloaded through the base
                // class with a fresh cancellation token.
                if (filterModel == null)
                {
                    await ReloadItems(CreateCancellationToken());
                    return;
                }

                var merchantInfoModel = await MerchantsProvider.GetActualData();

                var currentViewModels = await ConvertMerchants(merchantInfoModel);

                // ConvertMerchants as written returns an empty collection rather than null, so
                // this exit only matters for overrides that return null; the current items are
                // then left as they were.
                if (currentViewModels == null)
                {
                    return;
                }

                // City matching is exact and case-sensitive, and merchants with no city name are
                // dropped whenever a city is given.
                if (!string.IsNullOrWhiteSpace(filterModel.CityName))
                {
                    currentViewModels = currentViewModels
                        .Where(x => !string.IsNullOrEmpty(x.Entity.Location?.City?.Name))
                        .Where(x => x.Entity.Location.City.Name == filterModel.CityName)
                        .ToList();
                }

                if (!string.IsNullOrWhiteSpace(filterModel.BrandName))
                {
                    currentViewModels = currentViewModels
                        .Where(x => x.BrandTitle == filterModel.BrandName)
                        .ToList();
                }

                // Merchants with no work time are always kept; those with a work time are kept
                // only when GetWorkTimeStatus reports true.
                if (filterModel.OnlyOpened)
                {
                    currentViewModels = currentViewModels
                        .Where(x => x.GetWorkTimeStatus() || !x.HasWorkTime)
                        .ToList();
                }

                // The three filters combine as AND, each one narrowing the result of the one
                // before.
                SetItems(currentViewModels);
            }
            catch (Exception error)
            {
                this.ReportError(error);
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        protected override async Task<IList<MerchantViewModel>> LoadOnDemandItems(CancellationToken ct = default)
        {
            // A null result from the provider flows through as null, which ConvertMerchants turns
            // into an empty list.
            var merchantInfoModel = (await MerchantsProvider.GetActualData(ct)
                )?.ToList();

            var currentViewModels = await ConvertMerchants(merchantInfoModel);

            return currentViewModels;
        }

        public void SetTitle(string newTitle)
        {
            SetProperty(ref _title, newTitle, nameof(Title));
        }

        protected override async Task DoRefreshCommand()
        {
            await base.DoRefreshCommand();

            // Raised only after the base refresh has been awaited, and not at all if it throws.
            CompleteRefresh?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Walks the brands in provider order and, for each brand, adds its merchants ordered by
        /// city name, with a missing city treated as "". Merchants whose BrandId matches no brand
        /// are dropped, and a merchant appears once for every brand that shares its Id.
        /// </summary>
        protected virtual async Task<IList<MerchantViewModel>>
            ConvertMerchants(IEnumerable<MerchantInfoModel> merchants)
        {
            var convertedItems = new ExtendedObservableCollection<MerchantViewModel>();
            if (merchants == null)
                return convertedItems;
            foreach (var brand in await BrandsProvider.GetActualData())
            {
                foreach (var merchantViewModel in merchants
                    .Where(x => x.BrandId == brand.Id)
                    .OrderBy(x => x?.Location?.City?.Name ?? "")
                    .ToList())
                {
                    convertedItems.Add(GetMerchantViewModel(merchantViewModel, brand));
                }
            }

            // When sorting is off or there is no configuration, the list keeps its grouping by
            // brand, then city.
            if (MerchantsConfig?.SortEnable ?? false)
            {
                // LastIndexOfAny with these digits gives the position of the last digit in the
                // house string, or -1 if it has none. So "B" gives -1, "9" gives 0 and "10" gives
                // 1, which puts 9 before 10, whereas comparing the strings alone would put "10"
                // first.
                var charArray = "0123456789".ToCharArray();
                // The four branches differ only in their keys: brand title comes first only when
                // brands are shown, and merchant title is the last key only when names are shown.
                if (!MerchantsConfig.HideMerchantBrands && !MerchantsConfig.HideMerchantNames)
                {
                    return convertedItems.Select(x => x)
                        .OrderBy(x => x.BrandTitle.ToLower())
                        .ThenBy(x => x.Entity?.Location?.City?.Name.ToLower())
                        .ThenBy(x => x.Entity?.Location?.Street.ToLower())
                        .ThenBy(x => x.Entity?.Location?.House.LastIndexOfAny(charArray))
                        .ThenBy(x => x.Entity?.Location?.House.ToLower())
                        .ThenBy(x => x.Entity?.Title.ToLower())
                        .ToList();
                }

                if (!MerchantsConfig.HideMerchantBrands)
                {
                    return convertedItems.Select(x => x)
                        .OrderBy(x => x.BrandTitle.ToLower())
                        .ThenBy(x => x.Entity?.Location?.City?.Name.ToLower())
                        .ThenBy(x => x.Entity?.Location?.Street.ToLower())
                        .ThenBy(x => x.Entity?.Location?.House.LastIndexOfAny(charArray))
                        .ThenBy(x => x.Entity?.Location?.House.ToLower())
                        .ToList();
                }

                if (!MerchantsConfig.HideMerchantNames)
                {
                    return convertedItems.Select(x => x)
                        .OrderBy(x => x.Entity?.Location?.City?.Name.ToLower())
                        .ThenBy(x => x.Entity?.Location?.Street.ToLower())
                        .ThenBy(x => x.Entity?.Location?.House.LastIndexOfAny(charArray))
                        .ThenBy(x => x.Entity?.Location?.House.ToLower())
                        .ThenBy(x => x.Entity?.Title.ToLower())
                        .ToList();
                }

                return convertedItems.Select(x => x)
                    .OrderBy(x => x.Entity?.Location?.City?.Name.ToLower())
                    .ThenBy(x => x.Entity?.Location?.Street.ToLower())
                    .ThenBy(x => x.Entity?.Location?.House.LastIndexOfAny(charArray))
                    .ThenBy(x => x.Entity?.Location?.House.ToLower())
                    .ToList();
            }

            return convertedItems;
        }

        /// <summary>
        /// Factory hook for the item view models, which subclasses can override.
        /// </summary>
        protected virtual MerchantViewModel
            GetMerchantViewModel(MerchantInfoModel merchantInfoModel, BrandModel brandModel)
        {
            return new MerchantViewModel(merchantInfoModel, brandModel);
        }

        protected override async Task DoItemClickCommand(MerchantViewModel item)
        {
            // An async command is awaited; any other command is run synchronously if it is set.
            if (item.OpenDetailsCommand is IMvxAsyncCommand asyncCommand)
                await asyncCommand.ExecuteAsync(item);
            else
                item.OpenDetailsCommand?.Execute(item);
        }

        private SearchScopeContext[] ScopeContextConstructor
        {
            get
            {
                // "All" is always first and "Cities" is always last; "Brands" sits between them
                // only when brands are not hidden.
                var contexts = new List<SearchScopeContext>
                {
                    new SearchScopeContext(this["MerchantsListViewModel.Scopes.All"], SearchScope.All)
                };

                if (!MerchantsConfig.HideMerchantBrands)
                {
                    contexts.Add(new SearchScopeContext(this["MerchantsListViewModel.Scopes.Brands"], SearchScope.Brand));
                }

                contexts.Add(new SearchScopeContext(this["MerchantsListViewModel.Scopes.Cities"], SearchScope.City));

                return contexts.ToArray();
            }
        }

        public virtual SearchScopeContext[] ScopesContexts => _scopesContexts ?? (_scopesContexts = ScopeContextConstructor);

        public MerchantsPageViewModel ParentViewModel { get; set; }

        public ICollection<MerchantViewModel> SearchBy(string searchText, SearchScope scope)
        {
            ICollection<MerchantViewModel> results = null;
            // City and Brand scopes use case-insensitive substring matches. Any other scope, such
            // as Fetch, leaves results null.
            switch (scope)
            {
                case SearchScope.City:
                    results = Items?.Where(x => SearchContainsCity(x, searchText)).ToList();
                    break;
                case SearchScope.Brand:
                    results = Items?.Where(x => SearchContainsBrandTitle(x, searchText)).ToList();
                    break;
                case SearchScope.All:
                    results = SearchByAll(searchText);
                    break;
            }

            // Callers never get null back: a null or empty result becomes a new empty list.
            if (results == null || !results.Any())
            {
                ICollection<MerchantViewModel> resultViewModels = new List<MerchantViewModel>();
                return resultViewModels;
            }

            return results;
        }

        public ICollection<CellElement> GetAllElementsBy(SearchScope scope)
        {
            // returns all current page elements from list items to autoComplete list
            ICollection<CellElement> elements;
            switch (scope)
            {
                case SearchScope.City:
                    elements = GetAllCitiesElements();
                    break;
                case SearchScope.Brand:
                    elements = GetAllBrandsElements();
                    break;
                // Scopes other than City and Brand have no autocomplete source and give null.
                default:
                    elements = null;
                    break;
            }

            return elements;
        }

        public bool СanMakeSearchBy(string searchText, SearchScope scope)
        {
            // The double negation cancels out. The result is true only when searchText is null or
            // empty and the scope is not Fetch: for example, ("", All) gives true and ("abc", All)
            // gives false.
            return !(!(string.IsNullOrEmpty(searchText) && scope != SearchScope.Fetch));
        }

        private bool SearchContainsBrandTitle(MerchantViewModel model, string searchText)
        {
            if (model?.BrandTitle == null)
            {
                return false;
            }

            // ToLower on both sides makes the match case-insensitive under the current culture.
            return model.BrandTitle.ToLower().Contains(searchText.ToLower());
        }

        private bool SearchContainsCity(MerchantViewModel model, string searchText)
        {
            if (model?.Entity?.Location?.City == null)
            {
                return false;
            }

            return model.Entity.Location.City.Name.ToLower().Contains(searchText.ToLower());
        }

        private ICollection<CellElement> GetAllBrandsElements()
        {
            var elements =
                Items?.Select(x => x.BrandTitle).Where(x => !string.IsNullOrEmpty(x))
                    .Distinct();
            // Brands are sorted alphabetically unless SortByOrder is true, and also when there is
            // no configuration. Otherwise Distinct keeps them in their first-seen order in Items.
            // Trim runs after Distinct, so names that differ only in outer spaces remain separate
            // entries.
            if (!MerchantsConfig?.SortByOrder ?? true)
            {
                return elements.OrderBy(x => x)
                    .Select(x => new CellElement {Text = x.Trim()}).ToList();
            }

            return elements.Select(x => new CellElement {Text = x.Trim()})
                .ToList();
        }

        private ICollection<CellElement> GetAllCitiesElements()
        {
            var elements =
                Items?.Select(x => x.Entity?.Location?.City?.Name).Where(x => !string.IsNullOrEmpty(x))
                    .Distinct();
            // City names are always sorted alphabetically; a null Items gives null.
            return elements?.OrderBy(x => x)
                .Select(x => new CellElement {Text = x.Trim()}).ToList();
        }

        private ICollection<MerchantViewModel> SearchByAll(string searchText)
        {
            // StringSplitOptions.None keeps empty parts: "main, 5" splits into "main", "" and "5".
            // An empty part is contained in every text, so it never excludes a merchant.
            var queryParts = searchText.ToLower().Split(new[] {",", " "}, StringSplitOptions.None);
            // A merchant matches only when every query part occurs in the lowercased text made of
            // brand, city, street and house joined by spaces.
            var result = Items?.Where(model =>
                {
                    var fullText = (model.BrandTitle + " " + model.Entity.Location?.City?.Name + " " +
                                    model.Entity.Location?.Street + " " + model.Entity.Location?.House).ToLower();
                    return queryParts.All(fullText.Contains);
                })
                .OrderBy(x => !queryParts.Any((x.Entity?.Location?.City?.Name ?? "").ToLower().StartsWith))
                .ToList();
            // If some query part, once trimmed, equals a merchant's trimmed city name ignoring
            // case, only those merchants are kept. For example, "paris cafe" narrows the results
            // to Paris merchants. When no part equals a city name, the full result is returned.
            var filteredResult = result.Where(item =>
                queryParts.Any(x => item.Entity.Location?.City?.Name?.ToLower()?.Trim()?.Equals(x.Trim().ToLower()) == true)).ToList();
            result = filteredResult.Count() == 0 ? result : filteredResult;
            return result;
        }
    }
}
