/*
 * Weight type for Kg. It uses its own localization key for display and keeps amounts unchanged.
 */
using Caldavex.Module.ShoppingList.Models.WeightTypes.Interfaces;

namespace Caldavex.Module.ShoppingList.Models.WeightTypes
{
    public class KgShoppingWeight : ShoppingProductWeight
    {
        public override ShoppingProductWeightType WeightType => ShoppingProductWeightType.Kg;

        public KgShoppingWeight() : base("Shopping.ProductWeightType.Kg")
        {
        }
    }
}
