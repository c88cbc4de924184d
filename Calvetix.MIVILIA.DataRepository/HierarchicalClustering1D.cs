/*
 * Groups clusters along one axis from the bottom up. Clusters arrive in ascending key order, and
 * neighbours no farther apart than the threshold are merged. A pair is merged once the gap after
 * it is no smaller than its own. A stack of open clusters and the gaps between them hold the work
 * in progress. Add, Merge and Fix call each other recursively inside the constructor, and closed
 * clusters collect in Result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.MIVILIA.DataRepository
{
    internal class HierarchicalClustering1D<TCluster> : IDisposable where TCluster : ICluster<TCluster>
    {
        private List<TCluster> _fixedClusters;
        private List<TCluster> _mergingClusters;
        /// <summary>
        /// Holds one gap per adjacent pair on the stack, so it is one entry shorter than
        /// _mergingClusters while that list is non-empty.
        /// </summary>
        private LinkedList<double> _mergingDists;
        private double _threshold;

        public List<TCluster> Result { get { return this._fixedClusters; } }

        public HierarchicalClustering1D(SortedList<double, TCluster> values, double threshold)
        {
            this._fixedClusters = new List<TCluster>();
            this._mergingClusters = new List<TCluster>();
            this._mergingDists = new LinkedList<double>();
            this._threshold = threshold;

            foreach (var value in values)
            {
                Add(value.Value);
            }
            Fix();
            _fixedClusters.Capacity = _fixedClusters.Count;
            _mergingClusters.Capacity = _mergingClusters.Count;
        }

        private void Add(TCluster cluster)
        {
            while (true)
            {
                if (!_mergingClusters.Any())
                {
                    _mergingClusters.Add(cluster);
                    return;
                }
                var dist = _mergingClusters.Last().GetDistance(cluster);
                // A gap above the threshold closes every open cluster; a gap equal to the
                // threshold still counts as close.
                if (dist.CompareTo(_threshold) > 0)
                {
                    Fix();
                    _mergingClusters.Add(cluster);
                    return;
                }
                // The new cluster is stacked only while gaps keep shrinking; otherwise the top
                // pair is at least as close, so it is merged first and the new cluster is retried.
                if (!_mergingDists.Any() || _mergingDists.Last().CompareTo(dist) > 0)
                {
                    _mergingClusters.Add(cluster);
                    _mergingDists.AddLast(dist);
                    return;
                }
                Merge();
            }
        }

        private void Fix()
        {
            while (_mergingClusters.Any())
            {
                Merge();
            }
        }


        private void Merge()
        {
            int count = _mergingClusters.Count;
            if (count == 0)
            {
                return;
            }
            if (count == 1)
            {
                _fixedClusters.Add(_mergingClusters[0]);
                _mergingClusters.Clear();
                return;
            }
            var cluster1 = _mergingClusters[count - 2];
            var cluster2 = _mergingClusters[count - 1];
            var cluster = cluster1.Merge(cluster2);
            _mergingClusters.RemoveRange(count - 2, 2);
            // Removing the top two clusters drops both gaps touching the upper one; with three or
            // fewer clusters, no gap is left.
            if (count > 3)
            {
                _mergingDists.RemoveLast();
                _mergingDists.RemoveLast();
            }
            else
            {
                _mergingDists.Clear();
            }
            // The merged cluster is re-added instead of stacked because its new position changes
            // its gap to the cluster below, possibly past the threshold.
            Add(cluster);
        }




        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                _fixedClusters = null;
                _mergingClusters = null;
                _mergingDists = null;
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
