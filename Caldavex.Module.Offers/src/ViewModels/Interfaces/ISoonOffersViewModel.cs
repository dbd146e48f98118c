namespace Caldavex.Module.Offers.ViewModels.Interfaces
{
    public interface ISoonOffersViewModel : IOffersViewModel
    {
    }
}
