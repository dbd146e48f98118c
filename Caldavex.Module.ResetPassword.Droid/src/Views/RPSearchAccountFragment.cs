/*
 * Android view for the account-search step of password reset, bound to the phone-account search
 * view model; it only names the layout to inflate and leaves the rest to BaseFragment.
 */
using Android.Runtime;
using MvvmCross.ViewModels;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.ResetPassword.ViewModels;
using Caldavex.Module.ResetPassword.ViewModels.Interfaces;

namespace Caldavex.Module.ResetPassword.Droid.Views
{
	[Register("RPSearchAccountFragment")]
	[MvxViewFor(typeof(RPSearchPhoneAccountViewModel))]
	public class RPSearchAccountFragment : BaseFragment<IRPSearchPhoneAccountViewModel>
	{
		protected override int FragmentId => Resource.Layout.reset_password_search_account_view;
	}
}
