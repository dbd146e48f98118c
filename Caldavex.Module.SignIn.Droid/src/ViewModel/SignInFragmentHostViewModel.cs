/*
 * An empty fragment-host view model that adds nothing to its base.
 */
using Caldavex.Core.Droid.ViewModels;

namespace Caldavex.Module.SignIn.Droid.ViewModel
{
    public class SignInFragmentHostViewModel : FragmentHostViewModel
	{
		public SignInFragmentHostViewModel()
		{
		}
	}
}
