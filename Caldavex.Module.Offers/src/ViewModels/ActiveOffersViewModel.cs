/*
 * Offers list that is fixed to the active state. Each time its items are replaced, it passes that
 * state and the new list to an optional callback, so an owner can react to the change.
 */
using System.Collections.Generic;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Module.Offers.Configs;
using Caldavex.Module.Offers.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Offers.ViewModels
{
    public class ActiveOffersViewModel : OffersViewModel, IActiveOffersViewModel
    {
        public ActiveOffersViewModel(IOffersProvider offersProvider, IBrandsProvider brandsProvider, IMerchantsProvider merchantsProvider, IUserProvider userProvider, IBrightnessService brightnessService, OffersConfigurator offersConfigurator) : base(offersProvider, brandsProvider, merchantsProvider, userProvider, brightnessService, offersConfigurator)
        {
        }

        public override string Title => this["ActiveOffersViewModel.Title"];
        public override OfferState State => OfferState.Active;

        public OffersStateChangingDelegate StateChangingDelegate { protected get; set; }
        /// <summary>
        /// Base storage runs first, so the callback sees the items already applied; with no
        /// callback set, the override behaves like the base.
        /// </summary>
        protected override void SetItems(IList<IOfferCellElement> newItems)
        {
            base.SetItems(newItems);
            StateChangingDelegate?.Invoke(State, newItems);
        }
    }
}
