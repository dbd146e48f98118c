/*
 * Questionary screen for the personal-information view model. MvxViewFor links the two for
 * MvvmCross view lookup, and all behaviour comes from the base fragment.
 */
using Android.Runtime;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Profile.ViewModels;

namespace Caldavex.Module.Profile.Droid.Views
{
	[Register("ProfileQuestionaryFragment")]
    [MvxViewFor(typeof(ProfilePersonalInformViewModel))]
    public class ProfileQuestionaryFragment : BaseQuestionaryFragment
    {
    }
}
