/*
 * Shared base for weight types. It resolves its localization key to display text once, lazily.
 * Subclasses provide only the enum identity, and optionally an amount correction.
 */
using Caldavex.Core;
using Caldavex.Module.ShoppingList.Models.WeightTypes.Interfaces;

namespace Caldavex.Module.ShoppingList.Models.WeightTypes
{
    public abstract class ShoppingProductWeight : IShoppingProductWeight
    {
        private readonly string localizationWeightKey;
        private string weightString;

        /// <summary>
        /// The first access localizes the key and caches the result, so later calls skip the
        /// lookup.
        /// </summary>
        protected string WeightString => weightString ?? (weightString = Localize.GetText(localizationWeightKey));

        protected ShoppingProductWeight(string localizationWeightKey)
        {
            this.localizationWeightKey = localizationWeightKey;
        }

        public abstract ShoppingProductWeightType WeightType { get; }

        public virtual string ToWeightString()
        {
            return WeightString;
        }

        public virtual double CorrectionValue(double value)
        {
            return value;
        }

        public bool ValidateWeightString(string weightString)
        {
            // Matches either exactly or after all periods are removed, so "kg." matches "kg". A
            // null argument matches only if the localized text is also null.
            return WeightString == weightString || WeightString == weightString?.Replace(".", string.Empty);
        }
    }
}
