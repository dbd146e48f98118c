/*
 * Applies a chosen weight type to a list cell. The cell first takes the weight's display text,
 * then its count is passed through that weight's correction.
 */
using Caldavex.Module.ShoppingList.Models.WeightTypes.Interfaces;
using Caldavex.Module.ShoppingList.ViewModels.Elements;

namespace Caldavex.Module.ShoppingList.Extensions
{
    public static class ShoppingItemCellElementExtension
    {
        public static void UpdateWeightType(this ShoppingItemCellElement cell, IShoppingProductWeight weightTypeWrapper)
        {
            cell.WeightString = weightTypeWrapper.ToWeightString();
            // With the count weight, 2.7 becomes 2. The gram and kilogram weights return the value
            // unchanged.
            cell.Count = weightTypeWrapper.CorrectionValue(cell.Count);
        }
    }
}
