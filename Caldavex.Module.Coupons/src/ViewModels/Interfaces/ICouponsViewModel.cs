using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Coupons.ViewModels.Elements;

namespace Caldavex.Module.Coupons.ViewModels.Interfaces
{
    public interface ICouponsViewModel : IBaseCollectionViewModel<CouponCellElement>
    {
    }
}
