using Caldavex.Core.ViewModels.Interfaces;

namespace Caldavex.Module.SignUp.ViewModels.Interfaces
{
    // Offer text shown from the sign-up screen.
    public interface ISignUpOfferViewModel : IBaseReadFileViewModel
    {
    }
}
