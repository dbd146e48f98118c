/*
 * Cycles through a fixed list of weight types for a product. The first entry is the default, and
 * each switch moves to the next entry, wrapping from the last back to the first.
 */
using Caldavex.Module.ShoppingList.Models.WeightTypes;
using Caldavex.Module.ShoppingList.Models.WeightTypes.Interfaces;
using Caldavex.Module.ShoppingList.Selectors.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Caldavex.Module.ShoppingList.Selectors
{
    public class CarouselSwitchWeightTypeSelector : IShoppingProductSwitchWeightSelector
    {
        public CarouselSwitchWeightTypeSelector(IList<IShoppingProductWeight> weights)
        {
            Weights = weights;
        }

        public IShoppingProductWeight DefaultWeight => Weights?.FirstOrDefault();

        public IList<IShoppingProductWeight> Weights { get; private set; }

        public IShoppingProductWeight GetWeightWrapper(string weightType)
            => Weights.FirstOrDefault(x => x.ValidateWeightString(weightType));

        /// <summary>
        /// A null previous type gives the default. A listed type gives the one after it, so with
        /// three weights index 2 is followed by index 0. An unmatched type has index -1 and also
        /// leads to the first weight.
        /// </summary>
        public IShoppingProductWeight SwitchToNextWeight(string previousWeightType)
        {
            var lastWeight = GetWeightWrapper(previousWeightType);

            if (previousWeightType == null)
            {
                return DefaultWeight;
            }

            var index = Weights.IndexOf(lastWeight);

            if (index == Weights.Count - 1)
            {
                return Weights.First();
            }

            index += 1;

            return Weights[index];
        }
    }
}
