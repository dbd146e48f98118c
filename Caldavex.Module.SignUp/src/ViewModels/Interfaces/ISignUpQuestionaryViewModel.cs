using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.ViewModels.Interfaces;

namespace Caldavex.Module.SignUp.ViewModels.Interfaces
{
    // Questionnaire step of sign-up; like every step it is opened with PhoneNavParams (SignUpProvider).
    public interface ISignUpQuestionaryViewModel : IBaseSignUpViewModel, IBaseQuestionaryViewModel, IBaseViewModel<PhoneNavParams>
    {
    }
}
