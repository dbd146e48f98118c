/*
 * Base contract for list screens: an observable item collection, a command run on item click,
 * empty-state display properties, and refresh support through IRefreshableViewModel.
 */
using Caldavex.Core.Implements;
using Caldavex.Core.ViewModels.Elements;
using MvvmCross.Commands;
using System.Windows.Input;

namespace Caldavex.Core.ViewModels.Interfaces
{
    public interface IBaseCollectionViewModel<TItem> : IBaseViewModel, IRefreshableViewModel
    {
        ExtendedObservableCollection<TItem> Items { get; }
        ICommand ItemClickCommand { get; }

        EmptyDataSetProperties EmptyDataSetProperties { get; }
    }
}
