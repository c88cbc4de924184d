namespace Calvetix.LabSolutions.IO.Insight.Utilities.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provides extension methods for the IEnumerable class
    /// </summary>
    internal static class IEnumerableExtensions
    {
        /// <summary>
        /// Returns the duplicate items out of the IEnumerable of items of type TSource. The keySelector 
        /// defines the key used to determine duplicates.
        /// </summary>
        /// <typeparam name="TSource">The type of object in the IEnumerable</typeparam>
        /// <typeparam name="TKey">The type of object defined by the keySelector function</typeparam>
        /// <param name="source">The List of objects specified to search</param>
        /// <param name="keySelector">The function that defines the key used to deteremine duplicates</param>
        /// <returns>An enumeration containing only objects in source that are duplicates</returns>
        public static IEnumerable<TSource> Duplicates<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            // Every item in a repeated group is returned, not just the extras: keys A, A, B give
            // both A items. Groups keep first-appearance order and use TKey's default equality.
            return source.GroupBy(keySelector).Where(g => g.Count() > 1).SelectMany(r => r);
        }
    }
}
