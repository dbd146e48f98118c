using Caldavex.Core.ViewModels.Interfaces;

namespace Caldavex.Module.Offers.ViewModels.Interfaces
{
    public interface IOffersPageViewModel : IBaseTabsHostViewModel, IBaseOffersViewModel
    {
    }
}
