/*
 * Enumerates the integers from one bound to another lazily through an iterator.
 */
using System.Collections;
using System.Collections.Generic;
 
namespace Calvetix.LabSolutions.IO.Generic
{
    internal class RangeAtoB : IEnumerable<int>
    {
        private int _from;
        private int _to;
 
        public RangeAtoB(int from, int to)
        {
            this._from = from;
            this._to = to;
        }
 
        public IEnumerator<int> GetEnumerator()
        {
            // Both bounds are inclusive: RangeAtoB(2, 4) yields 2, 3 and 4, and a start above the
            // end yields nothing.
            for (int i = this._from; i <= _to; i++)
            {
                yield return i;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
