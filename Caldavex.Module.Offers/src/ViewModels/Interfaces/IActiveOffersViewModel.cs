namespace Caldavex.Module.Offers.ViewModels.Interfaces
{
    public interface IActiveOffersViewModel : IOffersViewModel
    {
    }
}
