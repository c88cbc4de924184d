/*
 * Contract for clusters that merge with one another, report a comparable distance, and expose an
 * ordering.
 */
using System;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    interface ICluster<TCluster, TDistance> where TDistance : IComparable<TDistance>
    {
        TCluster Merge(TCluster cluster);
        TDistance GetDistance(TCluster cluster);
        IComparable Order { get; }
    }
}
