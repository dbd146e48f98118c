/*
 * Contract for cycling an item through the available weight types. It gives the next weight after
 * a stored weight-type string, a default weight, and a lookup from a string to its wrapper.
 */
using System.Collections.Generic;
using Caldavex.Module.ShoppingList.Models.WeightTypes.Interfaces;

namespace Caldavex.Module.ShoppingList.Selectors.Interfaces
{
    public interface IShoppingProductSwitchWeightSelector
    {
        IList<IShoppingProductWeight> Weights { get; }
        IShoppingProductWeight DefaultWeight { get; }

        IShoppingProductWeight SwitchToNextWeight(string previousWeightType);

        IShoppingProductWeight GetWeightWrapper(string weightType);
    }
}
