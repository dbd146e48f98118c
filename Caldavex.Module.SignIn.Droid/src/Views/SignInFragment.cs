/*
 * Binds the phone-entry fragment to SignInViewModel after the host activity is created. Widgets
 * are set up first, then the shared loaders, messages and progress are bound, the phone text to
 * PhoneValue, and the register button's click to ConfirmPhoneCommand. HideKeyboard is a static
 * helper that clears a view's focus and closes the soft keyboard.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.SignIn.Droid.Binding;
using Caldavex.Module.SignIn.Resources.Strings;
using Caldavex.Module.SignIn.ViewModels;
using Caldavex.Module.SignIn.ViewModels.Contracts;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Module.SignIn.Droid.Views
{
	[Register("caldavex.module.signin.droid.views.SignInFragment")]
	public partial class SignInFragment : MvxFragment<SignInViewModel>
	{
		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);
			// Widget setup runs before InitializeBinding, in this fixed order.
			InitializeWidgets();
			InitializeBinding();
		}

		#region Binding

		protected void InitializeBinding()
		{
			var bindingSet = this.CreateBindingSet<SignInFragment, SignInViewModel>();

			#region Общие зависимости

			bindingSet.BindCommLoaders(this);

			#endregion

			bindingSet.BindMessages(this);
			bindingSet.BindProgress(this);
			bindingSet.Bind(PhoneInput).For(t => t.Text).To(vm => vm.PhoneValue);
			bindingSet.Bind(RegisterBtn).For(t => t.Click).To(vm => vm.ConfirmPhoneCommand);
			bindingSet.Apply();
		}

		#endregion Binding

		public static void HideKeyboard(View currentView)
		{
			// Focus is cleared first so the view stops taking keyboard input before the keyboard
			// is hidden.
			currentView.ClearFocus();
			var ins = (InputMethodManager)currentView.Context.GetSystemService(Android.Content.Context.InputMethodService);
			// NotAlways hides the keyboard only if the user did not open it explicitly.
			ins.HideSoftInputFromWindow(currentView.WindowToken, HideSoftInputFlags.NotAlways);
		}
	}
}
