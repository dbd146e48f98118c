/*
 * Hosts the merchant list and the map as two tabs and keeps one filter for both. Each child view
 * model is built on first access through the MvvmCross view model loader and given this page's
 * title and a back reference. The same instances are returned as tab requests. SetFilter stores
 * the filter and passes it to the list, then to the map, while SetNewFilter rebuilds it with the
 * current OnlyOpen value. While the view is visible, a finished list refresh clears the filter and
 * resets the map.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Navigation;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Merchants.Configs;
using Caldavex.Module.Merchants.Models;
using Caldavex.Module.Merchants.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Merchants.ViewModels
{
    public class MerchantsPageViewModel : BaseTabsHostViewModel, IMerchantsPageViewModel
    {
        /// <summary>
        /// Установленный фильтр по мерчантам
        /// </summary>
        private MerchantFilterModel _filterMerchants;
        /// <summary>
        /// VR списка
        /// </summary>
        private IMerchantsListViewModel _listViewModel;
        /// <summary>
        /// VR списка
        /// </summary>
        protected IMerchantsListViewModel ListViewModel =>
            _listViewModel ?? (_listViewModel = CreateListViewModel());

        /// <summary>
        /// VR карты
        /// </summary>
        private IMerchantsMapViewModel _mapViewModel;

        /// <summary>
        /// Установленный фильтр
        /// </summary>
        public IMvxCommand _setNewFilter;
        /// <summary>
        /// Установть фильтр
        /// </summary>
        public IMvxCommand SetNewFilter =>
            _setNewFilter ?? (_setNewFilter = new MvxAsyncCommand(DoSetFilter));

        public override string Title => this["BaseMerchantsViewModel.Title"];

        /// <summary>
        /// Backing field for OnlyOpen; DoSetFilter reads the property when it builds a new filter.
        /// </summary>
        public bool _onlyOpen;
        /// <summary>
        /// Только открытые
        /// </summary>
        public bool OnlyOpen
        {
            get => _onlyOpen;
            set => SetProperty(ref _onlyOpen, value);
        }

        /// <summary>
        /// Включены ли фильтры
        /// </summary>
        public bool FiltersEnable { get; set; }

        public IMvxCommand<IMerchantsSubViewModel> SelectedViewModelCommand { get; set; }

        /// <summary>
        /// Команды отображения поля поиска
        /// </summary>
        public IMvxCommand ShowSearchCommand => new MvxCommand(DoShowSearchCommand);

        public IMvxCommand ShowMerchantOnMapCommand { get; set; }

        public IMerchantsMapViewModel MapViewModel => _mapViewModel ?? (_mapViewModel = CreateMapViewModel());

        /// <summary>
        /// Matches by interface, so derived list or map view models get the same localized tab
        /// titles. Other types fall back to the base method.
        /// </summary>
        public override string GetTitleByTabRequest(Type viewModelType)
        {
            if (typeof(IMerchantsListViewModel).IsAssignableFrom(viewModelType))
            {
                return this["MerchantsListViewModel.Texts.AsList"];
            }
            if (typeof(IMerchantsMapViewModel).IsAssignableFrom(viewModelType))
            {
                return this["MerchantsMapViewModel.Texts.OnMap"];
            }
            return base.GetTitleByTabRequest(viewModelType);
        }

        public MerchantsPageViewModel()
        {
            // True only when the configurator singleton and its configuration are present and the
            // FiltersEnable flag is set.
            FiltersEnable = Mvx.IoCProvider.GetSingleton<MerchantsConfigurator>()?.Configuration?.FiltersEnable == true;
        }
        /// <summary>
        /// A null Items collection counts as empty.
        /// </summary>
        public bool ListViewItemsEmpty => (ListViewModel.Items?.Count ?? 0) == 0;
        /// <summary>
        /// Переопределение жизненного цикла VR (подписка)
        /// </summary>
        public override void ViewAppeared()
        {
            base.ViewAppeared();
            // The handler is added on every appearance and removed on every disappearance. The two
            // calls must stay paired, or one refresh would reset the filter more than once.
            ListViewModel.CompleteRefresh += ResetFilter;
        }
        /// <summary>
        /// Переопределение жизненного цикла VR (отписка)
        /// </summary>
        public override void ViewDisappeared()
        {
            base.ViewDisappeared();
            ListViewModel.CompleteRefresh -= ResetFilter;
        }
        /// <summary>
        /// Сбросить установленный фильтр
        /// </summary>
        protected async void ResetFilter(object sender, EventArgs e)
        {
            // Only the map is told; the list keeps whatever state its refresh produced.
            _filterMerchants = null;
            await MapViewModel.SetFilter(_filterMerchants);
        }

        protected override IList<MvxViewModelRequest> CreateTabRequests()
        {
            // Both tabs get the same presentation values, built from this page's type.
            MvxBundle presentationBundle = NavigationHelper.CreateRequestedByPresentationBundle(GetType());
            // The lazily built instances are passed rather than types, so the tabs show the same
            // objects that SetFilter updates.
            return new List<MvxViewModelRequest>
            {
                new MvxViewModelInstanceRequest(ListViewModel) { PresentationValues = presentationBundle.Data },
                new MvxViewModelInstanceRequest(MapViewModel) { PresentationValues = presentationBundle.Data },
            };
        }

        public IList<MvxViewModelRequest> GetTabRequests()
        {
            return CreateTabRequests();
        }

        /// <summary>
        /// Создание VR списка
        /// Переопределяется там, где нужно получение нужное VR
        /// </summary>
        /// <returns>VR списка</returns>
        protected virtual IMerchantsListViewModel CreateListViewModel()
        {
            // LoadViewModel gets no parameters; the item click, title and parent link are set by
            // hand afterwards.
            MvxViewModelRequest request = MvxViewModelRequest.GetDefaultRequest(typeof(MerchantsListViewModel));

            MerchantsListViewModel result = (MerchantsListViewModel)Mvx.IoCProvider.Resolve<IMvxViewModelLoader>()
                                                                        .LoadViewModel(request, null, null);
            
            // Tapping a list item is forwarded to ShowMerchantOnMapCommand.
            result.ItemClickCommand = new MvxAsyncCommand<MerchantViewModel>(OnListItemClickExecute);

            result.SetTitle(Title);

            result.ParentViewModel = this;

            return result;
        }
        /// <summary>
        /// Создание VR карты
        /// </summary>
        /// <returns>VR карты</returns>
        protected virtual IMerchantsMapViewModel CreateMapViewModel()
        {
            // Same loading path as the list. The map's GetFilter returns an empty filter until
            // ParentViewModel is set here.
            MvxViewModelRequest request = MvxViewModelRequest.GetDefaultRequest(typeof(MerchantsMapViewModel));

            MerchantsMapViewModel result = (MerchantsMapViewModel)Mvx.IoCProvider.Resolve<IMvxViewModelLoader>()
                                                                        .LoadViewModel(request, null, null);

            result.SetTitle(Title);

            result.ParentViewModel = this;

            return result;
        }

        /// <summary>
        /// Переход на экран поиска мерчантов
        /// </summary>
        private void DoShowSearchCommand()
        {
            // Without a registered navigation service, the command does nothing.
            if(!Mvx.IoCProvider.TryResolve(out IMvxNavigationService navigationService))
                return;

            // The list's current items are passed as the parameter of the search screen.
            navigationService.Navigate<MerchantsSearchViewModel, IList<MerchantViewModel>>(ListViewModel.Items);
        }

        /// <summary>
        /// Получить установленный фильтр
        /// </summary>
        /// <returns>фильтр по мерчантам</returns>
        public MerchantFilterModel GetFilter()
        {
            return _filterMerchants;
        }

        /// <summary>
        /// Установить фильтр
        /// </summary>
        private async Task DoSetFilter()
        {
            // Keeps the city and brand already set, using empty strings when no filter exists, and
            // takes the open-only flag from OnlyOpen.
            await SetFilter(new MerchantFilterModel(_filterMerchants?.CityName ?? string.Empty, _filterMerchants?.BrandName ?? string.Empty, OnlyOpen));
        }

        /// <summary>
        /// Установить заданный фильтр
        /// </summary>
        /// <param name="filter">заданный фильтр</param>
        public async Task SetFilter(MerchantFilterModel filter)
        {
            // Stored first so the map's GetFilter sees it. The list is updated before the map, and
            // each call is awaited in turn.
            _filterMerchants = filter;
            await ListViewModel.SetFilter(filter);
            await MapViewModel.SetFilter(filter);
        }

        /// <summary>
        /// Перейти на карту с информацией о выбранном мерчанте
        /// </summary>
        /// <param name="item">выбранный мерчант</param>
        private async Task OnListItemClickExecute(MerchantViewModel item)
        {
            // Does nothing when no command is assigned; the command runs synchronously and nothing
            // here is awaited.
            ShowMerchantOnMapCommand?.Execute(item);
        }
    }
}
