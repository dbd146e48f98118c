/*
 * Hosts two tabs, active offers and soon offers, whose child view models are created lazily
 * through the MvvmCross loader and passed to the tab host as instance requests. Each child gets a
 * callback that reports its state and items. The page applies a report only when it comes from the
 * selected tab, or from the first tab before any selection, and the report updates CurrentState
 * and HasMerchants. HasMerchants gates the command that opens the offers map by a string key.
 * Children copy OfferType only when first created, so a later OfferType is not passed to them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caldavex.Core.Navigation.NavigationScheme;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Offers.Navigation;
using Caldavex.Module.Offers.ViewModels.Interfaces;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.PublicApi.SDK;
using Caldavex.Core.Navigation;
using Caldavex.Core.Navigation.NavParams;

namespace Caldavex.Module.Offers.ViewModels
{
    public class OffersPageViewModel : BaseTabsHostViewModel, IMvxViewModel<OffersNavParams>,
        IOffersPageViewModel
    {
        private bool _hasMerchants;
        private IActiveOffersViewModel _activeOffersViewModel;
        private ISoonOffersViewModel _soonOffersViewModel;
        private Type _selectedTabType;

        public OffersPageViewModel(IOffersProvider offersProvider)
        {
            OffersProvider = offersProvider;
        }

        protected IOffersProvider OffersProvider { get; }
        public OfferCategoryFilterType? CategoryFilterType { get; set; }
        public List<string> CategoryLogicalNames { get; set; }
        public int PageSize { get; set; }
        /// <summary>
        /// Lazy creation keeps one instance per page. The tab requests and the type checks in
        /// OnTabRequestSelected therefore refer to the same objects.
        /// </summary>
        protected IActiveOffersViewModel ActiveOffersViewModel =>
            _activeOffersViewModel ?? (_activeOffersViewModel = CreateActiveOffersViewModel());
        protected ISoonOffersViewModel SoonOffersViewModel =>
            _soonOffersViewModel ?? (_soonOffersViewModel = CreateSoonOffersViewModel());

        public override string Title =>
            OfferType == CommunicationOfferType.Personal ? this["OffersPageViewModel.Title"] : this["OffersViewModel.Title"];

        public OfferState CurrentState { get; set; }

        public bool HasMerchants
        {
            get => _hasMerchants;
            set => SetProperty(ref _hasMerchants, value);
        }

        public IMvxCommand ShowOffersOnMapCommand => new MvxAsyncCommand(DoShowOffersOnMapCommand);

        public OfferState State { get; }
        public CommunicationOfferType? OfferType { get; set; }
        /// <summary>
        /// A state given here is applied without items, so HasMerchants is false until a tab
        /// reports. PageSize falls back to 5 when none is given.
        /// </summary>
        public void Prepare(OffersNavParams parameter)
        {
            if (parameter.OfferState.HasValue)
                ChangeCurrentState(parameter.OfferState.Value);
            CategoryFilterType = parameter.CategoryFilterType;
            CategoryLogicalNames = parameter.CategoryLogicalNames;
            PageSize = parameter.PageSize ?? 5;
            OfferType = parameter.OfferType;
        }

        /// <summary>
        /// Known tab types map to their localized titles. Any other type is left to the base class.
        /// </summary>
        public override string GetTitleByTabRequest(Type viewModelType)
        {
            if (viewModelType == typeof(ActiveOffersViewModel))
            {
                return this["ActiveOffersViewModel.Title"];
            }

            if (viewModelType == typeof(SoonOffersViewModel))
            {
                return this["SoonOffersViewModel.Title"];
            }

            return base.GetTitleByTabRequest(viewModelType);
        }

        public override void OnTabRequestSelected(Type viewModelType)
        {
            // The selection is stored first, so callbacks that arrive later are filtered against
            // the new tab.
            _selectedTabType = viewModelType;
            base.OnTabRequestSelected(viewModelType);
            // Pulls the chosen child's current state and items right away, instead of waiting for
            // that child's next SetItems callback. Reading these properties creates the child if
            // it does not exist yet.
            if (viewModelType == ActiveOffersViewModel.GetType())
            {
                ChangeCurrentState(ActiveOffersViewModel.State, ActiveOffersViewModel.Items);
            }
            else if (viewModelType == SoonOffersViewModel.GetType())
            {
                ChangeCurrentState(SoonOffersViewModel.State, SoonOffersViewModel.Items);
            }
        }

        protected override IList<MvxViewModelRequest> CreateTabRequests()
        {
            // The active tab comes first, and ChangeStateIfSelected treats the first request as
            // selected until the user picks a tab.
            return new List<MvxViewModelRequest>
            {
                new MvxViewModelInstanceRequest(ActiveOffersViewModel),
                new MvxViewModelInstanceRequest(SoonOffersViewModel)
            };
        }

        protected virtual IActiveOffersViewModel CreateActiveOffersViewModel()
        {
            var viewModel = (ActiveOffersViewModel)Mvx.IoCProvider
                .Resolve<IMvxViewModelLoader>()
                .LoadViewModel(new MvxViewModelRequest(typeof(ActiveOffersViewModel)), null);
            // The child calls back with its state and items after every item change, which keeps
            // HasMerchants current for the selected tab without polling.
            viewModel.StateChangingDelegate = (state, items) => ChangeStateIfSelected(viewModel, state, items);
            // OfferType is copied once at creation, so the value set in Prepare must already be in
            // place.
            viewModel.OfferType = OfferType;
            return viewModel;
        }

        protected virtual ISoonOffersViewModel CreateSoonOffersViewModel()
        {
            var viewModel = (SoonOffersViewModel)Mvx.IoCProvider
                .Resolve<IMvxViewModelLoader>()
                .LoadViewModel(new MvxViewModelRequest(typeof(SoonOffersViewModel)), null);
            // Uses the same filtering callback as the active tab, so reports from an unselected
            // tab are ignored.
            viewModel.StateChangingDelegate = (state, items) => ChangeStateIfSelected(viewModel, state, items);
            viewModel.OfferType = OfferType;
            return viewModel;
        }

        protected virtual async Task DoShowOffersOnMapCommand()
        {
            // Without merchants in the selected tab's items there is nothing to show on the map.
            if (!HasMerchants)
            {
                return;
            }

            try
            {
                ShowLoading();

                var navParam = new MerchantsWithStocksMapNavParams
                {
                    ShowStocks = true
                };

                var navViewModelBuilder = new ViewModelBuilder("OffersOnMapViewModel");

                await NavigationService.Navigate<MerchantsWithStocksMapNavParams>(navViewModelBuilder.BuildAsString(),
                    navParam);
            }
            catch (Exception ex)
            {
                ReportError(ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the loading indicator never stays up after a
                // failed navigation.
                HideLoading();
            }
        }

        private void ChangeStateIfSelected(object tab, OfferState state, IList<IOfferCellElement> items)
        {
            // Until the user picks a tab, the first one is shown.
            if ((_selectedTabType ?? TabRequests.First().ViewModelType) == tab.GetType())
                ChangeCurrentState(state, items);
        }

        private void ChangeCurrentState(OfferState state, IList<IOfferCellElement> items = null)
        {
            CurrentState = state;
            // An example of the rule: a null list, as passed from Prepare, gives false, and one
            // item with HasMerchants set among many gives true.
            HasMerchants = items != null && items.Any(x => x.HasMerchants);
        }
    }
}
