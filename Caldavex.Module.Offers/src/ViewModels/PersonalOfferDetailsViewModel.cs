/*
 * Shows one personal offer's details as a paged list of cells. Prepare takes the offer from the
 * navigation parameters and sets its id, a title that falls back to a localized default, and
 * whether the map may be offered. Start is empty, so loading begins on the first ViewAppearing,
 * and _isCache stops later appearances from loading again. LoadOnDemandItems asks the provider for
 * details and keeps only goods detail items, each wired to the map command. The map and
 * description commands navigate onward with the current offer model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Helpers;
using Caldavex.Core.Navigation;
using Caldavex.Core.Navigation.NavigationScheme;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Offers.ViewModels.Elements;
using Caldavex.Module.Offers.ViewModels.Goods.Models;
using Caldavex.Module.Offers.ViewModels.Interfaces;
using Caldavex.Module.Offers.Navigation;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Offers.ViewModels
{
    public class PersonalOfferDetailsViewModel
        : BasePageCollectionViewModel<PersonalOfferDetailsCellElement>,
            IMvxViewModel<OfferDetailsNavParams>, IPersonalOfferDetailsViewModel
    {
        public const string NavigationKey = "PersonalOfferDetailsViewModel";
        private bool _isCache;
        private string _title;
        private bool _hasDetails;
        private OfferModel _offerModel;
        private bool _canShowOffersOnMap;

        public PersonalOfferDetailsViewModel(IOffersProvider offersProvider)
        {
            OffersProvider = offersProvider;
        }

        public OfferModel OfferModel
        {
            get => _offerModel;
            set
            {
                // OfferMerchantsCountString is derived from the model, so it is refreshed only
                // when the model actually changes.
                if (SetProperty(ref _offerModel, value))
                {
                    RaisePropertyChanged(() => OfferMerchantsCountString);
                }
            }
        }
        protected IOffersProvider OffersProvider { get; }
        public override string Title => _title;

        #region [Commands]


        public IMvxCommand ShowOffersOnMapCommand => new MvxAsyncCommand(DoShowOffersOnMapCommand);


        public IMvxCommand ShowDescriptionCommand => new MvxAsyncCommand(DoShowDescriptionCommand);

        #endregion

        #region [Prop]
        public bool CanShowOffersOnMap
        {
            get => _canShowOffersOnMap;
            private set => SetProperty(ref _canShowOffersOnMap, value);
        }

        public bool HasDetails
        {
            get => _hasDetails;
            set => SetProperty(ref _hasDetails, value);
        }

        public virtual string OfferMerchantsCountString
        {
            get
            {
                // A null count is treated as 0 and yields an empty string. A count of 5 is
                // formatted with 5 and the noun declined for 5.
                var count = OfferModel.MerchantsCount ?? 0;
                if (count == 0)
                    return string.Empty;
                var decline = StringsHelper.Decline(count, this["PersonalOfferDetailsViewModel.Texts.Merchants"]);
                return string.Format(this["PersonalOfferDetailsViewModel.Texts.MerchantsCountStringFormat"], count, decline);
            }
        }

        public int OfferId { get; set; }

        public override int? TotalCount { get; set; }
        #endregion

        public void Prepare(OfferDetailsNavParams parameter)
        {
            OfferModel = parameter.Offer;
            // A missing id becomes 0.
            OfferId = OfferModel.Id.GetValueOrDefault();
            _title = OfferModel.Title ?? this["OfferDetailsViewModel.Title"];
            CanShowOffersOnMap = parameter.ShowOfferOnMap;
        }

        /// <summary>
        /// Overridden with an empty body, so the base Start does not run here and loading is left
        /// to ViewAppearing.
        /// </summary>
        public override void Start()
        {
        }

        public override void ViewAppearing()
        {
            base.ViewAppearing();

            if (_isCache)
                return;

            if (LoadItemsOnInitialize)
                LoadItemsInBackground();
            // The flag is set even when LoadItemsOnInitialize is false, so no later appearance of
            // this instance starts a load.
            _isCache = true;
        }

        protected virtual async Task DoShowOffersOnMapCommand()
        {
            // Only an explicit 0 returns early. A null count passes this check and still
            // navigates.
            if (OfferModel.MerchantsCount == 0)
                return;

            try
            {
                ShowLoading();

                var navViewModelBuilder = new ViewModelBuilder("OffersOnMapViewModelV2");

                await NavigationService.Navigate(navViewModelBuilder.BuildAsString(), new MerchantsV2NavParams(OfferModel));
            }
            catch (Exception ex)
            {
                ReportError(ex.Message);
            }
            finally
            {
                HideLoading();
            }
        }

        protected virtual async Task DoShowDescriptionCommand()
        {
            await NavigationService.Navigate<DetailDescriptionViewModel, OfferDetailsNavParams>(new OfferDetailsNavParams { Offer = OfferModel });
        }

        protected override async Task<IList<PersonalOfferDetailsCellElement>> LoadOnDemandItems(
           System.Threading.CancellationToken ct = new System.Threading.CancellationToken())
        {
            var items = new List<PersonalOfferDetailsCellElement>();


            // Passes CurrentCount, so a repeated load continues after the items already held, and
            // int.MaxValue in place of a page size.
            var response = await OffersProvider.GetOfferDetails(OfferModel.Id.GetValueOrDefault(), CurrentCount,
                int.MaxValue, ct);

            var detailItems = response.Data;

            if (detailItems != null && detailItems.Any())
            {
                // HasDetails only ever turns from false to true. A later empty response does not
                // reset it.
                HasDetails = HasDetails || detailItems.Count > 0;

                foreach (var detailItem in detailItems)
                {
                    // Detail items of any other type are dropped. Every kept cell shares the same
                    // map command.
                    if (detailItem is PersonalOfferGoodsDetailItemViewModel model)
                        items.Add(new PersonalOfferDetailsCellElement(model) { Command = ShowOffersOnMapCommand });
                }
            }
            // Empty when the response has no data, which leaves HasDetails unchanged.
            return items;
        }
    }
}
