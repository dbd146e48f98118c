/*
 * The contract for a card management screen: an untyped item list and a selection command.
 */
using System.Collections;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
    public interface IProfileManageCardsViewModel : IBaseViewModel
    {
        IList Items { get; }

        IMvxCommand SelectedItemCommand { get; }
    }
}
