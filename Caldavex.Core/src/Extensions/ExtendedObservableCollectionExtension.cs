/*
 * Sorts a sequence with LINQ OrderBy, using each item as its own key. The ordering comes either
 * from a Comparison delegate wrapped in the ComparisonComparer nested in
 * ExtendedObservableCollection, or from a Comparer.
 */
using System.Collections.Generic;
using System.Linq;

using Caldavex.Core.Implements;

namespace Caldavex.Core.Extensions
{
    public static class ExtendedObservableCollectionExtension
    {
        internal static IEnumerable<T> OrderBy<T>(this IEnumerable<T> list, System.Comparison<T> comparison) 
            => list.OrderBy(t => t, new ExtendedObservableCollection<T>.ComparisonComparer<T>(comparison));
        
        internal static IEnumerable<T> OrderBy<T>(this IEnumerable<T> list, System.Collections.Generic.Comparer<T> comparer) 
            => list.OrderBy(t => t, comparer);
    }
}
