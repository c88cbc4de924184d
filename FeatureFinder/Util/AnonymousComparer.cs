using System;
using System.Collections.Generic;

namespace FeatureFinder.Util
{
    /// <summary>
    /// An IComparer made from a comparison function.
    /// </summary>
    public class AnonymousComparer<T> : IComparer<T>
    {
        private readonly Func<T, T, int> _compare;

        public AnonymousComparer(Func<T, T, int> compare)
        {
            _compare = compare;
        }

        public int Compare(T x, T y)
        {
            return _compare(x, y);
        }
    }
}
