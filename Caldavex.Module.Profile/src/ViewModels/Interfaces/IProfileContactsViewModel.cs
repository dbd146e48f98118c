/*
 * The contract for a contacts screen: an untyped item list and a command for the selected item.
 */
using System.Collections;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Profile.ViewModels.Interfaces
{
    public interface IProfileContactsViewModel : IBaseViewModel
    {
        IList Items { get; }
        
        IMvxCommand SelectedItemCommand { get; }
    }
}
