/*
 * A soon-state variant of the offers list. It fixes State to Soon and, whenever the base class
 * stores new items, reports the state and items through StateChangingDelegate, which the hosting
 * tab page sets to follow the selected tab.
 */
using System.Collections.Generic;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Module.Offers.Configs;
using Caldavex.Module.Offers.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Offers.ViewModels
{
    public class SoonOffersViewModel : OffersViewModel, ISoonOffersViewModel, IOfferStateChanging
    {
        public SoonOffersViewModel(IOffersProvider offersProvider, IBrandsProvider brandsProvider, IMerchantsProvider merchantsProvider, IUserProvider userProvider, IBrightnessService brightnessService, OffersConfigurator offersConfigurator)
            : base(offersProvider, brandsProvider, merchantsProvider, userProvider, brightnessService, offersConfigurator)
        {
        }

        public override string Title => this["SoonOffersViewModel.Title"];

        public override OfferState State => OfferState.Soon;
        /// <summary>
        /// The setter is public but the getter is protected, so outside code can assign the
        /// delegate and only this class or its subclasses can call it.
        /// </summary>
        public OffersStateChangingDelegate StateChangingDelegate { protected get; set; }
        protected override void SetItems(IList<IOfferCellElement> newItems)
        {
            base.SetItems(newItems);

            // Invoked after base.SetItems, so the listener sees items that are already applied.
            // When no delegate is set, the call is skipped.
            StateChangingDelegate?.Invoke(State, newItems);
        }
    }
}
