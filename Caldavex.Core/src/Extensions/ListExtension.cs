/*
 * Small helpers over IList, ICollection and IEnumerable. Replace builds on FindIndex; the others
 * stand alone, and several of them return quietly on null input.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Caldavex.Core.Extensions
{
    public static class ListExtension
    {
        public static int FindIndex<T>(this IList<T> source, Predicate<T> match, int startIndex = 0)
        {
            if (source == null)
                return -1;

            if (match == null)
                return -1;

            // Scans forward from startIndex and returns the first matching index, or -1 when
            // nothing matches or startIndex is at or past Count.
            for (var i = startIndex; i < source.Count; i++)
                if (match(source[i]))
                    return i;

            return -1;
        }
        
        public static void Replace<T>(this IList<T> list, Predicate<T> oldItemSelector, T newItem)
        {
            var oldItemIndex = list.FindIndex(oldItemSelector);

            // When nothing matches, the new item is appended: replacing in [a, b] with no match
            // gives [a, b, new].
            if (oldItemIndex >= 0)
                list[oldItemIndex] = newItem;
            else
                list.Add(newItem);
        }
        
        public static bool RemoveWhere<T>(this IList<T> list, Func<T, bool> match) where T : class
        {
            // Only the first match is removed; returns false when nothing matches.
            var existedItem = list.FirstOrDefault(match);
            return existedItem != null && list.Remove(existedItem);
        }
        
        public static void AddRange<T>(this ICollection<T> target, IEnumerable<T> source)
        {
            if (target == null || source == null)
                return;

            foreach (var element in source)
                target.Add(element);
        }
        
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            // Lazily yields each element whose key has not been seen yet, keeping the first
            // element per key: keys 1, 2, 1 yield only the first two elements.
            var seenKeys = new HashSet<TKey>();

            foreach (var element in source)
                if (seenKeys.Add(keySelector(element)))
                    yield return element;
        }
    }
}
