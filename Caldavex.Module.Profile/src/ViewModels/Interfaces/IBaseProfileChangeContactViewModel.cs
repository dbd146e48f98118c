/*
 * A shared contract for screens that change a contact: editable contact text and a command that
 * requests a code.
 */
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
    public interface IBaseProfileChangeContactViewModel : IBaseViewModel
    {
        string ContactText { get; set; }

        IMvxCommand GetCodeCommand { get; }
    }
}
