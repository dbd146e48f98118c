/*
 * Contract for the basket list screen. It exposes refreshable basket cells and commands to create,
 * open, copy, remove and save baskets.
 */
using System.Windows.Input;
using Caldavex.Core.Implements;
using Caldavex.Module.ShoppingList.ViewModels.Elements;
using Caldavex.Core.ViewModels.Interfaces;

namespace Caldavex.Module.ShoppingList.ViewModels.Interfaces
{
    public interface IShoppingBasketsViewModel : IBaseViewModel, IRefreshableViewModel
    {
        ICommand NewBasketCommand { get; }

        ICommand ItemClickCommand { get; }

        ICommand CopyBasketCommand { get; }

        ICommand RemoveBasketCommand { get; }

        ICommand SaveBasketCommand { get; }

        ExtendedObservableCollection<ShoppingBasketCellElement> Items { get; }
    }
}
