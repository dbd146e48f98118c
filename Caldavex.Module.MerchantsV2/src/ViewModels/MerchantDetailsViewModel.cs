/*
 * Wraps a MerchantViewModel for a merchant details screen, forwarding its commands and display
 * properties, and starts loading the merchant's offers as soon as it is constructed. Offers arrive
 * asynchronously, so the offer-related properties are announced again once loading ends and bound
 * views refresh.
 */
using Caldavex.Core.Implements;
using Caldavex.Core.ViewModels.Base;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;



namespace Caldavex.Module.MerchantsV2.ViewModels
{
    public class MerchantDetailsViewModel : BaseViewModel
    {


        public MerchantViewModel Entity { get; }

        #region Commands
        public IMvxCommand MapDirectionCommand => Entity.MapDirectionCommand;

        public IMvxCommand SendPhoneCommand => Entity.SendPhoneCommand;

        public IMvxCommand OfferClickCommand => Entity.OfferClickCommand;
        #endregion
                
        #region Properties

        public string Name => Entity.Name;

        public string WorkUntil => Entity.WorkUntil;

        public bool HasContacts => Entity.HasContacts;

        public string LocationText => Entity.LocationText;

        public string WorkTimeOrEverydayText => Entity.WorkTimeOrEverydayString;

        /// <summary>
        /// Evaluated on every read by calling GetWorkTimeStatus rather than cached.
        /// </summary>
        public bool WorkTimeStatus => Entity.GetWorkTimeStatus();

        public string Contacts => Entity.Contacts;

        public bool ShowAllOffers => Entity.ShowAllOffers;

        public bool OffersLoaded => Entity.OffersLoaded;

        public bool NoOffers => Entity.NoOffers;

        public ExtendedObservableCollection<OfferModel> Offers => Entity.Offers;

        public string HtmlDescription => Entity.HtmlDescription;
        
        public string TextDescription => Entity.Merchant.Description;

        public bool OnlyOneMerchant { get; }

        #endregion

        #region ctor

        public MerchantDetailsViewModel(MerchantViewModel model, bool onlyOneMerchant = false)
        {
            this.Entity = model;

            this.OnlyOneMerchant = onlyOneMerchant;

            // The constructor does not wait for this; offers and their flags fill in later.
            LoadOffers();
        }

        private async void LoadOffers()
        {
            await Entity.LoadOffers();

            // These four properties only forward to Entity, so without these notifications a view
            // would keep the values it read before loading finished.
            await this.RaisePropertyChanged(() => Offers);

            await this.RaisePropertyChanged(() => NoOffers);

            await this.RaisePropertyChanged(() => OffersLoaded);

            await this.RaisePropertyChanged(() => ShowAllOffers);
        }

        #endregion

        #region Convertors

        /// <summary>
        /// Lets a MerchantViewModel be used where a details view model is expected; onlyOneMerchant
        /// stays false, and each conversion starts a new offers load.
        /// </summary>
        public static implicit operator MerchantDetailsViewModel(MerchantViewModel model) => new MerchantDetailsViewModel(model);

        #endregion
    }
}
