/*
 * Gathers centroid peaks into one cluster whose position is the mean m/z weighted by absolute
 * intensity and whose intensity is a signed sum, so negated background peaks can cancel foreground
 * ones. Order and GetDistance expose that position for sorting and clustering, Merge folds another
 * cluster in place, and ToMassSpectrumDataPoint turns the result back into a point.
 */
using System;

namespace Calvetix.MIVILIA.DataRepository
{
    internal class CentroidPeakCluster : ICluster<CentroidPeakCluster>
    {
        private double _mass;
        protected double _intSum;
        private double _absIntSum;
        private double _massAbsIntSum;

        public CentroidPeakCluster(MassSpectrumDataPoint point, bool isBackground = false)
        {
            this._mass = point.Mz_0_0001u;
            // Background points are negated so merging subtracts them, while _absIntSum stays
            // positive so they still weigh on the mass.
            this._intSum = isBackground ? -point.Intensity : point.Intensity;
            this._absIntSum = Math.Abs(this._intSum);
            this._massAbsIntSum = this._absIntSum * this._mass;
            this._isSaturate = point.IsSaturate;
            this._isDecchiage = point.IsDecchiage;
        }

        public MassSpectrumDataPoint ToMassSpectrumDataPoint()
        {
            return new MassSpectrumDataPoint()
            {
                Intensity = DoubleToUint(_intSum),
                Mz_0_0001u = DoubleToUint(Math.Round(_mass, MidpointRounding.AwayFromZero)),
                IsSaturate = _isSaturate,
                IsDecchiage = _isDecchiage
                // CentroidMassListは不要なのでつめない
            };
        }

        public CentroidPeakCluster Merge(CentroidPeakCluster cluster)
        {
            this._intSum += cluster._intSum;
            this._absIntSum += cluster._absIntSum;
            this._massAbsIntSum += cluster._massAbsIntSum;
            _isSaturate |= cluster._isSaturate;
            // Saturation spreads if any merged point is saturated; IsDecchiage survives only if
            // every merged point has it.
            _isDecchiage &= cluster._isDecchiage;

            if (this._mass != cluster._mass)
            {
                if (this._absIntSum == 0)
                {
                    this._mass = (this._mass + cluster._mass) / 2;
                }
                else
                {
                    // Example: mass 1000000 at intensity 100 merged with 1000100 at intensity 300
                    // gives (100·1000000 + 300·1000100) / 400 = 1000075.
                    this._mass = this._massAbsIntSum / this._absIntSum;
                }
            }
            return this;
        }

        public double GetDistance(CentroidPeakCluster cluster)
        {
            return Math.Abs(this._mass - cluster._mass);
        }

        private bool _isSaturate;
        private bool _isDecchiage;


        public double Order => _mass;

        private uint DoubleToUint(double value)
        {
            // Clamps into uint: zero or negative gives 0, at or above uint.MaxValue gives
            // uint.MaxValue, and fractions are truncated.
            return value < uint.MaxValue ? (value > uint.MinValue ? (uint)value : 0) : uint.MaxValue;
        }
    }
}
