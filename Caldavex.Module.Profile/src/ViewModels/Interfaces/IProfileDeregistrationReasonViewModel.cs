/*
 * The contract for entering a deregistration reason and sending a confirmation code.
 */
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
	public interface IProfileDeregistrationReasonViewModel : IBaseViewModel
	{
		IMvxCommand SendConfirmCodeCommand { get; }

		string Reason { set; get; }
	}
}
