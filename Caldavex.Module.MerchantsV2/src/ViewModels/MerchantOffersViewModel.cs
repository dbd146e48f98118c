/*
 * Exposes a MerchantViewModel's brand name, location text, offers and offer-click command for an
 * offers list; unlike the details wrapper it starts no loading, so Offers holds whatever the
 * entity already has.
 */
using Caldavex.Core.Implements;
using Caldavex.Core.ViewModels.Base;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;


namespace Caldavex.Module.MerchantsV2.ViewModels
{
    public class MerchantOffersViewModel : BaseViewModel
    {


        public MerchantViewModel Entity { get; }


        #region Properties

        public string Name => Entity.Brand.Name;

        public string LocationText => Entity.LocationText;

        public ExtendedObservableCollection<OfferModel> Offers => Entity.Offers;


        #endregion


        #region Command

        public IMvxCommand OfferClickCommand => Entity.OfferClickCommand;

        #endregion


        #region ctor

        public MerchantOffersViewModel(MerchantViewModel model)
        {
            this.Entity = model;
        }

        public static implicit operator MerchantOffersViewModel(MerchantViewModel model) => new MerchantOffersViewModel(model);

        #endregion
    }
}
