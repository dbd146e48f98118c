/*
 * Filters a list of merchant view models handed in through Prepare by a free-text query and shows
 * the result in Items, offering search scopes built from the merchants configuration. SetFilter
 * always searches InitialItems as set by Prepare, so a new query never narrows the previous
 * result. Each SetFilter or Prepare call replaces Items with a new collection. Tapping an item
 * runs that merchant's own OpenDetailsCommand.
 */
using Caldavex.Core.Implements;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Merchants.Configs;
using Caldavex.Module.Merchants.Context;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Caldavex.Module.Merchants.ViewModels
{
    /// <summary>
    /// Поиск партнера.
    /// </summary>
    public class MerchantsSearchViewModel : BaseViewModel<IList<MerchantViewModel>>
    {
        /// <summary> Конфигурация </summary>
        private MerchantsConfig Config { get; set; }

        /// <summary> Сконструировать контексты поисковых границ </summary>
        private SearchScopeContext[] ScopeConstructor
        {
            get
            {
                // Scopes come in the order All, Brands, Cities, with Brands left out when the
                // configuration hides merchant brands. They are built once, on the first read of
                // ScopesContexts.
                var scopes = new List<SearchScopeContext>
                {
                    new SearchScopeContext(this["MerchantsListViewModel.Scopes.All"], SearchScope.All)
                };

                if (!Config.HideMerchantBrands)
                {
                    scopes.Add(new SearchScopeContext(this["MerchantsListViewModel.Scopes.Brands"], SearchScope.Brand));
                }

                scopes.Add(new SearchScopeContext(this["MerchantsListViewModel.Scopes.Cities"], SearchScope.City));

                return scopes.ToArray();
            }
        }

        private SearchScopeContext[] _scopesContexts;
        /// <summary> Поисковые границы </summary>
        public virtual SearchScopeContext[] ScopesContexts => _scopesContexts ?? (_scopesContexts = ScopeConstructor);

        /// <summary> Все найденные партнеры </summary>
        public virtual IList<MerchantViewModel> InitialItems { get; set; }

        private ExtendedObservableCollection<MerchantViewModel> _items;
        public virtual ExtendedObservableCollection<MerchantViewModel> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }
        /// <summary> Не отфильтрованные партнеры </summary>
        public IList<MerchantViewModel> UnfilteredItems { get; private set; }

        public override string Title => "";

        private ICommand _itemClickCommand;
        public ICommand ItemClickCommand => _itemClickCommand
            ?? (_itemClickCommand = new MvxAsyncCommand<MerchantViewModel>(DoItemClickCommand));

        /// <summary>
        /// Конструктор.
        /// </summary>
        public MerchantsSearchViewModel()
        {
            // obtain config
            Config = Mvx.IoCProvider.GetSingleton<MerchantsConfigurator>().Configuration;
        }

        /// <summary>
        /// Команда: выбор партнера из списка.
        /// </summary>
        private async Task DoItemClickCommand(MerchantViewModel item)
        {
            // MerchantViewModel's OpenDetailsCommand is an MvxAsyncCommand, which implements
            // IMvxAsyncCommand, so the navigation is awaited; any other command runs
            // synchronously.
            if (item.OpenDetailsCommand is IMvxAsyncCommand asyncCommand)
                await asyncCommand.ExecuteAsync(item);
            else item.OpenDetailsCommand?.Execute(item);
        }

        /// <summary>
        /// Установить фильтр.
        /// </summary>
        /// <param name="query">Фильтрация по запросу.</param>
        public void SetFilter(string query)
        {
            // Query must be non-null. It is lowercased and split on commas and spaces with empty
            // parts kept, so "kazan, lenina" gives "kazan", "" and "lenina"; an empty part is
            // contained in any text.
            string[] queryParts = query.ToLower().Split(new[] { ",", " " }, StringSplitOptions.None);

            var filteredItems = InitialItems?.Where(model =>
                {
                    // Every part must occur in the lowercased brand title, city, street and house
                    // joined by spaces; missing location parts become empty text.
                    string compareTarget =
                        ($"{model.BrandTitle} " +
                        $"{model.Entity.Location?.City?.Name} " +
                        $"{model.Entity.Location?.Street} " +
                        $"{model.Entity.Location?.House}")
                            .ToLower();

                    return queryParts.All(compareTarget.Contains);
                }).OrderBy(x =>
                {
                    // Merchants whose city starts with any part sort first, since false orders
                    // before true; the sort is stable, so the order is otherwise kept.
                    string modelCityName = (x.Entity?.Location?.City?.Name ?? "").ToLower();

                    return !queryParts.Any(modelCityName.StartsWith);
                }).ToList();

            // If any merchant's city equals a trimmed part, ignoring case, only those merchants
            // are shown. For example, "kazan" keeps Kazan outlets and drops a Moscow outlet whose
            // street contains "kazan". With no exact city match, all filtered items stay. With
            // InitialItems null both lists are null and Items becomes empty.
            List<MerchantViewModel> resultItems = filteredItems?.Where(item =>
                queryParts.Any(x => item.Entity.Location?.City?.Name?.ToLower()?.Trim()?.Equals(x.Trim().ToLower()) ?? false))
                .ToList();

            resultItems = resultItems?.Count == 0 ? filteredItems : resultItems;

            SetItems(resultItems);
        }

        /// <summary>
        /// Установить коллекицю.
        /// </summary>
        /// <param name="newItems">Список партнеров</param>
        protected virtual void SetItems(IList<MerchantViewModel> newItems)
        {
            Items = newItems == null
                ? new ExtendedObservableCollection<MerchantViewModel>()
                : new ExtendedObservableCollection<MerchantViewModel>(newItems);
        }

        public override void Prepare(IList<MerchantViewModel> parameter)
        {
            // Both properties hold the same list reference, and that unfiltered list is shown at
            // once.
            UnfilteredItems = parameter;
            InitialItems = parameter;
            SetItems(parameter);
        }
    }
}
