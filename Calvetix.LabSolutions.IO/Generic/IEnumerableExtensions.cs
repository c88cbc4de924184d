/*
 * Pairs two sequences element by element into named (First, Second) tuples through LINQ Zip,
 * stopping at the end of the shorter one.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Generic
{
    internal static class IEnumerableExtensions
    {
        public static IEnumerable<(TFirst First, TSecond Second)> Zip<TFirst, TSecond>(this IEnumerable<TFirst> first, IEnumerable<TSecond> second)
           => first.Zip(second, (First, Second) => (First, Second));
    }
}
