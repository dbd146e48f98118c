/*
 * The contract for the main profile screen: an untyped item list and a selection command.
 */
using System.Collections;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
    public interface IProfileViewModel : IBaseViewModel
    {
        IList Items { get; }

        IMvxCommand SelectedItemCommand { get; }
    }
}
