/*
 * Contract for a weight type: its display text, text matching, the enum identity and amount
 * correction.
 */
using Caldavex.Module.ShoppingList.Models.WeightTypes.Interfaces;

namespace Caldavex.Module.ShoppingList.Models.WeightTypes.Interfaces
{
    public interface IShoppingProductWeight
    {
        string ToWeightString();

        bool ValidateWeightString(string weightString);

        ShoppingProductWeightType WeightType { get; }

        double CorrectionValue(double value);
    }
}
