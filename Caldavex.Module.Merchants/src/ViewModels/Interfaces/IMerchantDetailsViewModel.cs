/*
 * Declares what a merchant details screen exposes: the merchant being shown and its map
 * annotation.
 */
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Merchants.ViewModels.Elements;

namespace Caldavex.Module.Merchants.ViewModels.Interfaces
{
    public interface IMerchantDetailsViewModel : IBaseViewModel
    {
        MerchantViewModel Model { get; }
        GeoAnnotationElement GeoAnnotation { get; }
    }
}
