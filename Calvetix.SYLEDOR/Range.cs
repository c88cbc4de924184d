/*
 * Holds a mutable Start and End of any type, with no check on their order.
 */
using System;

namespace Calvetix.SYLEDOR
{
    public  class Range<T>
    {
        public T Start { get; set; }
        public T End { get; set; }
    }
}
