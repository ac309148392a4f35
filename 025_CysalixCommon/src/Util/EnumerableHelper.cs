using System;
using System.Collections;
using System.Collections.Generic;

namespace Cysalix.Common.Util
{
    /// <summary>
    /// Counting and lookups over any sequence, typed or not (validation messages, XPO collections,
    /// imported tables). A null sequence counts as empty.
    /// </summary>
    public static class EnumerableHelper
    {
        public static int Count(IEnumerable enumerable)
        {
            if (enumerable == null)
            {
                return 0;
            }

            ICollection collection = enumerable as ICollection;
            if (collection != null)
            {
                return collection.Count;
            }

            int count = 0;
            IEnumerator enumerator = enumerable.GetEnumerator();
            while (enumerator.MoveNext())
            {
                count++;
            }
            return count;
        }

        public static bool IsEmpty(this IEnumerable enumerable)
        {
            if (enumerable == null)
            {
                return true;
            }
            return !enumerable.GetEnumerator().MoveNext();
        }

        /// <summary>
        /// Returns the item at the index, or throws an ArgumentOutOfRangeException when the
        /// sequence is shorter.
        /// </summary>
        public static T ElementAt<T>(IEnumerable<T> enumerable, int index)
        {
            if (index >= 0)
            {
                int position = 0;
                foreach (T item in enumerable)
                {
                    if (position == index)
                    {
                        return item;
                    }
                    position++;
                }
            }
            throw new ArgumentOutOfRangeException("index");
        }

        public static bool Contains<T>(IEnumerable<T> enumerable, T value)
        {
            if (enumerable == null)
            {
                return false;
            }

            EqualityComparer<T> comparer = EqualityComparer<T>.Default;
            foreach (T item in enumerable)
            {
                if (comparer.Equals(item, value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first item that already came earlier in the sequence, or null when every
        /// item is unique.
        /// </summary>
        public static object FindFirstDuplicate(this IEnumerable enumerable)
        {
            if (enumerable == null)
            {
                return null;
            }

            ArrayList seen = new ArrayList();
            foreach (object item in enumerable)
            {
                if (seen.Contains(item))
                {
                    return item;
                }
                seen.Add(item);
            }
            return null;
        }
    }
}
