/*
 * Contract for the basket details screen. It exposes the basket model, its metadata and observable
 * item cells. Items can be inserted by title or updated in place. Commands clear the items,
 * guarded by ClearProductsEnable, or open the basket list.
 */
using System;
using Caldavex.Core.Implements;
using Caldavex.Module.ShoppingList.Models;
using Caldavex.Module.ShoppingList.ViewModels.Elements;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.ShoppingList.ViewModels.Interfaces
{
    public interface IShoppingBasketDetailsViewModel : IBaseViewModel
    {
        string Name { get; }

        DateTimeOffset Created { get; }

        DateTimeOffset Updated { get; }

        bool IsDeleted { get; }

        void UpdateProduct(ShoppingItemCellElement product);

        bool InsertProduct(string productTitle);

        bool ClearProductsEnable { get; }

        ShoppingBasketModel Model { get; }

        ExtendedObservableCollection<ShoppingItemCellElement> Items { get; }

        IMvxCommand ClearProductsCommand { get; }

        IMvxCommand ShowBasketListCommand { get; }
    }
}
