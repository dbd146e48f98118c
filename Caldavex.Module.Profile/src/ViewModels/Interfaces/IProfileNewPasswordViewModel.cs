/*
 * Extends the new-password contract with the old password, a change command and a submit-enabled
 * flag.
 */
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
	public interface IProfileNewPasswordViewModel : INewPasswordViewModel
	{
		string OldPasswordText { get; set; }

		IMvxCommand ChangePasswordCommand { get; }

        bool SubmitEnable { get; }
	}
}
