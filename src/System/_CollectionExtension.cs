/*
 * Adds a sequence to any ICollection one item at a time, in enumeration order. Reset clears the
 * collection first, so a failing sequence leaves it already emptied.
 */
using System.Collections.Generic;

namespace System
{
    public static class _CollectionExtension
    {
        public static void AddRange<T>(this ICollection<T> collec, IEnumerable<T> data)
        {
            foreach (var item in data)
            {
                collec.Add(item);
            }
        }

        public static void Reset<T>(this ICollection<T> collec, IEnumerable<T> data)
        {
            collec.Clear();
            collec.AddRange(data);
        }
    }
}
