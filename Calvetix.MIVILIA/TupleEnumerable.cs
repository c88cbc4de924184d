/*
 * Adds an Indexed extension that pairs each element of a sequence with its zero-based position as
 * (item, index).
 */
using System;
using System.Collections.Generic;

namespace Calvetix.MIVILIA
{
    /// <summary>
    /// TupleによるEnumerableクラス
    /// </summary>
    public static class TupleEnumerable
    {
        /// <summary>
        /// Tupleによるインデックスを作成
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static IEnumerable<(T, int)> Indexed<T>(this IEnumerable<T> source)
        {
            // Checked here rather than in the iterator, because an iterator body only runs on
            // first enumeration; this way a null source throws at the call itself.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            return IndexedIterator(source);
        }

        private static IEnumerable<(T, int)> IndexedIterator<T>(IEnumerable<T> source)
        {
            int i = 0;
            foreach (T item in source)
            {
                yield return (item, i);
                i++;
            }
        }
    }
}
