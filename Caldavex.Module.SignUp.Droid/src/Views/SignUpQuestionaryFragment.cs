using Android.Runtime;
using Caldavex.Core.Droid.Views;

namespace Caldavex.Module.SignUp.Droid.Views
{
    /// <summary>
    /// Questionnaire step of the registration; all behaviour is the base questionnaire's.
    /// </summary>
    [Register("SignUpQuestionaryFragment")]
    public class SignUpQuestionaryFragment : BaseQuestionaryFragment
    {
    }
}
