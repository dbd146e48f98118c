/*
 * Binds the confirm-code fragment to its view model once the host activity exists. It binds the
 * shared loaders, messages and progress, the PIN input through a multi-pin-code binding, and the
 * fragment's BackCommand to the view model's. HideKeyboard is a static helper that clears a view's
 * focus and closes the soft keyboard for its window.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.SignIn.Droid.Binding;
using Caldavex.Module.SignIn.ViewModels;
using Caldavex.Module.SignIn.ViewModels.Contracts;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views.Fragments;

namespace Caldavex.Module.SignIn.Droid.Views
{
	[Register("caldavex.module.signin.droid.views.SignInConfirmCodeFragment")]
	public partial class SignInConfirmCodeFragment : MvxFragment<SignInConfirmCodeViewModel>
	{
		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);
			// Binding runs after base.OnActivityCreated, so the fragment is already attached to
			// its activity.
			InitializeBinding();
		}

		#region Binding

		protected void InitializeBinding()
		{
			var bindingSet = this.CreateBindingSet<SignInConfirmCodeFragment, SignInConfirmCodeViewModel>();

			#region Общие зависимости

			bindingSet.BindCommLoaders(this);

			#endregion

			bindingSet.BindMessages(this);
			bindingSet.BindProgress(this);
			bindingSet.Bind().For(v => v.PinInput).ToMultiPinCode<ISignInConfirmCodeVM, SignInConfirmCodeViewModel>();
			bindingSet.Bind().For(v => v.BackCommand).To(vm => vm.BackCommand);
			bindingSet.Apply();
		}

		#endregion Binding

		public static void HideKeyboard(View currentView)
		{
			// Focus is cleared first so the view stops taking keyboard input before the keyboard
			// is closed.
			currentView.ClearFocus();
			var ins = (InputMethodManager)currentView.Context.GetSystemService(Android.Content.Context.InputMethodService);
			// Flags of 0 hide the keyboard even if the user opened it explicitly, unlike NotAlways
			// in SignInFragment.
			ins.HideSoftInputFromWindow(currentView.WindowToken, 0);
		}
	}
}
