using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Core.ViewModels.Interfaces;

namespace Caldavex.Module.SignUp.Droid.Views
{
    /// <summary>
    /// The offer and the privacy policy opened from the phone screen: one document viewer for both.
    /// </summary>
    [Register("SignUpReadFileFragment")]
    public class SignUpReadFileFragment : BaseReadFileFragment<IBaseReadFileViewModel>
    {
        protected override int FragmentId => Resource.Layout.signup_offer_view;
        protected override int ContentView => Resource.Id.signup_offer_content;
    }
}
