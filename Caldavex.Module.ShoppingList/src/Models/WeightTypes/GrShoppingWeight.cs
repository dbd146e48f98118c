/*
 * Weight type for Gr. It uses its own localization key for display and keeps amounts unchanged.
 */
using Caldavex.Module.ShoppingList.Models.WeightTypes.Interfaces;

namespace Caldavex.Module.ShoppingList.Models.WeightTypes
{
    public class GrShoppingWeight : ShoppingProductWeight
    {
        public override ShoppingProductWeightType WeightType => ShoppingProductWeightType.Gr;

        public GrShoppingWeight() : base("Shopping.ProductWeightType.Gr")
        {
        }
    }
}
