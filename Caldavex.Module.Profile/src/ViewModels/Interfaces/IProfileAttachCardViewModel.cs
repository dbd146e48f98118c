/*
 * The contract for attaching a card: entered card data, a password, and commands that request a
 * code or scan a card.
 */
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
	public interface IProfileAttachCardViewModel : IBaseViewModel
	{
        CardInputData InputData { get; }
        string Password { get; set; }
        IMvxCommand GetCodeCommand { get; }
        IMvxCommand ScanCardCommand { get; }
	}
}
