/*
 * Detail screen for one merchant. Prepare stores the navigation parameters, and Initialize then
 * takes the merchant from them into Model. It also builds a map annotation from the merchant's
 * location, with the merchant as its data context.
 */
using Caldavex.Core.Extensions;
using Caldavex.Module.Merchants.Navigation;
using Caldavex.Module.Merchants.ViewModels.Elements;
using Caldavex.Module.Merchants.ViewModels.Interfaces;
using MvvmCross.ViewModels;
using System.Threading.Tasks;

namespace Caldavex.Module.Merchants.ViewModels
{
    public class MerchantDetailsViewModel : BaseMerchantsViewModel, IMvxViewModel<MerchantDetailsNavParams>, IMerchantDetailsViewModel
    {
        private MerchantDetailsNavParams _navParams;
        public GeoAnnotationElement GeoAnnotation
        {
            get => _geoAnnotation;
            private set => SetProperty(ref _geoAnnotation, value);
        }

        public MerchantViewModel Model
        {
            get => _model;
            private set => SetProperty(ref _model, value);
        }
        /// <summary>
        /// Replaces the base title with an empty string.
        /// </summary>
        public override string Title => "";

        private MerchantViewModel _model;
        private GeoAnnotationElement _geoAnnotation;

        public void Prepare(MerchantDetailsNavParams parameter)
        {
            _navParams = parameter;
        }

        public override Task Initialize()
        {
            // If no parameters were passed, Model is null and the annotation gets a null
            // coordinate.
            Model = _navParams?.Merchant;
            GeoAnnotation = new GeoAnnotationElement(Model?.Entity.Location.ToGeoCoordinate()) { DataContext = Model };
            // Nothing here is awaited, so an already completed task is returned.
            return Task.FromResult(true);
        }
    }
}
