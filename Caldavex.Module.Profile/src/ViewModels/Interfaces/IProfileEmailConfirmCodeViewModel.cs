/*
 * The contract for confirming an email by code. It takes ConfirmCodeNavParams, returns a
 * ConfirmCodeResult, supports cancel and adds a confirmed-by-link command.
 */
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Navigation.Results;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
	public interface IProfileEmailConfirmCodeViewModel :
		IBaseConfirmCodeViewModel,
		IBaseViewModel<ConfirmCodeNavParams, ConfirmCodeResult>,
		ICancelViewModel
	{
		IMvxCommand ConfirmedByLinkCommand { get; }
	}
}
