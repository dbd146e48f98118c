/*
 * The contract for setting a new card: entered card data and commands for submitting, scanning and
 * attaching a virtual card, gated by an emission flag.
 */
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
    public interface IProfileSetNewCardViewModel : IBaseViewModel
    {
		CardInputData InputData { get; }

		IMvxCommand SubmitCommand { get; }

		IMvxCommand ScanCardCommand { get; }

        IMvxCommand AttachVirtualCardCommand { get; }

        bool IsVirtualCardEmissionAllowed { get; }
    }
}
