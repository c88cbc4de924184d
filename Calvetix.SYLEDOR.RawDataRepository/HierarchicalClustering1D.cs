/*
 * Groups one-dimensional clusters by sorting them on Order and pushing them onto a stack in which
 * the gap between neighbours strictly decreases, so the closest adjacent pair on the stack is
 * merged first. No pair whose gap exceeds the threshold is joined. A merged cluster is added
 * again, because merging moves its position and changes its gaps. Finished clusters collect in
 * Result, and the input clusters are changed in place by their own Merge.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    internal class HierarchicalClustering1D<TCluster, TDistance> where TCluster : ICluster<TCluster, TDistance> where TDistance : IComparable<TDistance>
    {
        private List<TCluster> _fixedClusters;
        private List<TCluster> _mergingClusters;
        /// <summary>
        /// Holds the gap between each pair of neighbouring stack entries, so it has one entry fewer
        /// than _mergingClusters. The gaps strictly decrease from bottom to top.
        /// </summary>
        private List<TDistance> _mergingDists;
        private TDistance _threshold;

        public IEnumerable<TCluster> Result => _fixedClusters;

        public HierarchicalClustering1D(IEnumerable<TCluster> values, TDistance threshold)
        {
            _fixedClusters = new List<TCluster>();
            _mergingClusters = new List<TCluster>();
            _mergingDists = new List<TDistance>();
            _threshold = threshold;
            foreach (var value in values.OrderBy(x => x.Order))
            {
                Add(value);
            }
            Fix();
        }

        private void Add(TCluster cluster)
        {
            while (true)
            {
                if (!_mergingClusters.Any())
                {
                    _mergingClusters.Add(cluster);
                    break;
                }

                var dist = _mergingClusters.Last().GetDistance(cluster);
                // A gap beyond the threshold collapses the whole stack into fixed clusters before
                // the new cluster starts a fresh stack.
                if (dist.CompareTo(_threshold) > 0)
                {
                    Fix();
                    _mergingClusters.Add(cluster);
                    break;
                }
                else if (!_mergingDists.Any() ||  _mergingDists.Last().CompareTo(dist) > 0)
                {
                    _mergingClusters.Add(cluster);
                    _mergingDists.Add(dist);
                    break;
                }
                else
                {
                    // A gap no smaller than the last one means the top pair is at least as close
                    // as the newcomer. That pair merges first, and the newcomer is then tried
                    // again against the new top.
                    Merge();
                    continue;
                }
            }
        }

        private void Fix()
        {
            // For stacked masses 100, 103 and 104 of equal intensity with threshold 5, 103 and 104
            // merge to 103.5. That lies 3.5 from 100, so it is merged again, giving about 102.33,
            // which is then fixed.
            while (_mergingClusters.Any())
            {
                Merge();
            }
        }

        private void Merge()
        {
            var num = _mergingClusters.Count();
            if (num == 0)
            {
                return;
            }
            else if (num == 1)
            {
                _fixedClusters.Add(_mergingClusters.First());
                _mergingClusters.Clear();
                return;
            }
            var merging = _mergingClusters[num - 2].Merge(_mergingClusters.Last());
            _mergingClusters = _mergingClusters.Take(num - 2).ToList();
            // Drops the gaps that touched the two removed entries, since num entries had num - 1
            // gaps.
            _mergingDists = _mergingDists.Take(Math.Max(num - 3, 0)).ToList();
            Add(merging);
        }

    }

}
