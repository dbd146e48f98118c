/*
 * Identifies a weight type: Kg, Gr or Count. Each is returned by one ShoppingProductWeight
 * subclass.
 */
namespace Caldavex.Module.ShoppingList.Models.WeightTypes
{
    public enum ShoppingProductWeightType
    {
        Kg,
        Gr,
        Count
    }
}
