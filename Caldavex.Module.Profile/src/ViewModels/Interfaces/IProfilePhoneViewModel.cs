/*
 * The phone variant of the change-contact contract, adding phone input data, a change command and
 * a flag for whether input data is present.
 */
using Caldavex.Core.Models;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
	public interface IProfilePhoneViewModel : IBaseProfileChangeContactViewModel
	{
		PhoneInputData InputData { get; }

		IMvxCommand ChangePhoneCommand { get; }

		bool HasInputDatas { get; }
	}
}
