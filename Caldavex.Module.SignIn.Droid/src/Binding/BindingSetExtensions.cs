using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.SignIn.Droid.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;

namespace Caldavex.Module.SignIn.Droid.Binding
{
	/// <summary>
	/// Bindings the sign-in views share.
	/// </summary>
	public static class BindingSetExtensions
	{
		/// <summary>
		/// Loaders of the view model's commands: the view models show them themselves through the dialogs
		/// service (BaseViewModel.ShowLoading), so the view binds nothing for them.
		/// </summary>
		public static MvxFluentBindingDescriptionSet<TOwner, TSource> BindCommLoaders<TOwner, TSource>(this MvxFluentBindingDescriptionSet<TOwner, TSource> set, TOwner view)
			where TOwner : class, IMvxBindingContextOwner => set;

		/// <summary>
		/// Error and info messages: reported by the view model through the dialogs service (ReportError).
		/// </summary>
		public static MvxFluentBindingDescriptionSet<TOwner, TSource> BindMessages<TOwner, TSource>(this MvxFluentBindingDescriptionSet<TOwner, TSource> set, TOwner view)
			where TOwner : class, IMvxBindingContextOwner => set;

		/// <summary>
		/// Progress of a running request: shown by the view model (ShowLoading / HideLoading).
		/// </summary>
		public static MvxFluentBindingDescriptionSet<TOwner, TSource> BindProgress<TOwner, TSource>(this MvxFluentBindingDescriptionSet<TOwner, TSource> set, TOwner view)
			where TOwner : class, IMvxBindingContextOwner => set;

		/// <summary>
		/// The code typed into the pin cells goes both ways with the contract's ConfirmCode, which submits the
		/// code once it has MaxCodeLength digits.
		/// </summary>
		public static MvxFluentBindingDescription<SignInConfirmCodeFragment, TViewModel> ToMultiPinCode<TContract, TViewModel>(this MvxFluentBindingDescription<SignInConfirmCodeFragment, TViewModel> description)
			where TContract : IBaseConfirmCodeViewModel
			where TViewModel : TContract
			=> description.To(nameof(IBaseConfirmCodeViewModel.ConfirmCode)).Mode(MvxBindingMode.TwoWay);
	}
}
