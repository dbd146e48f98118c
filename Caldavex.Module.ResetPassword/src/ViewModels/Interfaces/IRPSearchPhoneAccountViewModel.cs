/*
 * Contract for a phone search screen: the current phone input, a command to change phone settings,
 * a search command, and whether several input options exist.
 */
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.ResetPassword.ViewModels.Interfaces
{
    public interface IRPSearchPhoneAccountViewModel : IBaseViewModel,ICancelViewModel
    {
        PhoneInputData InputData { get; }

        IMvxCommand ChangePhoneCommand { get; }

        bool HasInputDatas { get; }

        IMvxCommand SearchCommand { get; }
    }
}
