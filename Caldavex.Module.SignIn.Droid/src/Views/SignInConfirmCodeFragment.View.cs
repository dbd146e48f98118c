using System;
using System.Windows.Input;
using Android.OS;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace Caldavex.Module.SignIn.Droid.Views
{
	/// <summary>
	/// The views of the two-factor code screen: the pin input (PinInput, two-way through PinInputChanged) and
	/// the back button (BackCommand).
	/// </summary>
	public partial class SignInConfirmCodeFragment
	{
		private EditText _pinInput;

		public event EventHandler PinInputChanged;

		public string PinInput
		{
			get => _pinInput?.Text ?? string.Empty;
			set
			{
				if (_pinInput != null && _pinInput.Text != (value ?? string.Empty))
					_pinInput.Text = value;
			}
		}

		public ICommand BackCommand { get; set; }

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			var view = this.BindingInflate(Resource.Layout.signin_confirm_code_view, container, false);
			_pinInput = view.FindViewById<EditText>(Resource.Id.signin_confirm_code_pin_input);
			_pinInput.TextChanged += (sender, args) => PinInputChanged?.Invoke(this, EventArgs.Empty);
			view.FindViewById<Button>(Resource.Id.signin_confirm_code_back_button).Click += (sender, args) =>
			{
				HideKeyboard(_pinInput);
				if (BackCommand?.CanExecute(null) == true)
					BackCommand.Execute(null);
			};
			return view;
		}
	}
}
