/*
 * Weight type for piece counts. Its display text comes from the Count localization key, and
 * fractional amounts are corrected to whole numbers.
 */
using Caldavex.Module.ShoppingList.Models.WeightTypes.Interfaces;

namespace Caldavex.Module.ShoppingList.Models.WeightTypes
{
    public class CountShoppingWeight : ShoppingProductWeight
    {
        public CountShoppingWeight() : base("Shopping.ProductWeightType.Count")
        {
        }

        public override ShoppingProductWeightType WeightType => ShoppingProductWeightType.Count;

        /// <summary>
        /// Casting to int truncates toward zero: 3.9 becomes 3 and -1.5 becomes -1.
        /// </summary>
        public override double CorrectionValue(double value)
        {
            return (int)value;
        }
    }
}
