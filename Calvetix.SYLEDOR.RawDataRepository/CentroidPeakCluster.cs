/*
 * Represents a group of centroid peaks as one peak. Its intensity is the signed sum of its
 * members' intensities, and its mass is their mean weighted by absolute intensity.
 * HierarchicalClustering1D uses it to sort clusters by mass, measure the gaps between them and
 * merge neighbours in place.
 */
using System;
using Calvetix.SYLEDOR;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    internal class CentroidPeakCluster : ICluster<CentroidPeakCluster, double>
    {
        private double _mass;
        protected double _intSum;
        private double _absIntSum;
        private double _massAbsIntSum;
        private Boolean _isSaturate;
        private Boolean _isDecchiage;

        public CentroidPeakCluster(MassSpectrumDataPoint point, Boolean isBackground = false)
        {
            _mass = point.Mz_0_0001u;
            // Background points carry negative intensity, so merging them with foreground peaks
            // subtracts. The mass weights below still use the absolute value.
            _intSum = isBackground ? -point.Intensity : point.Intensity;
            _absIntSum = Math.Abs(_intSum);
            _massAbsIntSum = _absIntSum * _mass;
            _isSaturate = point.IsSaturate;
            _isDecchiage = point.IsDecchiage;
        }

        public MassSpectrumDataPoint ToMassSpectrumDataPoint()
        {
            return new MassSpectrumDataPoint
            {
                Intensity = DoubleToUint(_intSum),
                Mz_0_0001u = DoubleToUint(Math.Round(_mass, MidpointRounding.AwayFromZero)),
                IsSaturate = _isSaturate,
                IsDecchiage = _isDecchiage
            };
        }

        public CentroidPeakCluster Merge(CentroidPeakCluster cluster)
        {
            _intSum += cluster._intSum;
            _absIntSum += cluster._absIntSum;
            _massAbsIntSum += cluster._massAbsIntSum;
            _isSaturate |= cluster._isSaturate;
            // Saturation is set if any member has it, while the other flag stays set only if every
            // member has it.
            _isDecchiage &= cluster._isDecchiage;

            if (_mass != cluster._mass)
            {
                // The absolute sum is zero only when every member had zero intensity. The plain
                // midpoint is used then because the weighted mean would divide by zero.
                if (_absIntSum == 0)
                {
                    _mass = (_mass + cluster._mass) / 2;

                }
                else
                {
                    _mass = _massAbsIntSum / _absIntSum;
                }

            }
            return this;
        }

        public double GetDistance(CentroidPeakCluster cluster)
        {
            return Math.Abs(_mass - cluster._mass);
        }

        public IComparable Order => _mass;

        private uint DoubleToUint(double value)
        {
            // Negative sums, left when background outweighs foreground, become 0. Fractions are
            // truncated, so 2.9 becomes 2.
            if (value >= uint.MaxValue) 
            { 
                return uint.MaxValue; 
            }
            else if (value <= 0) 
            { 
                return 0; 
            }
            else 
            { 
                return (uint)value; 
            }
        }

    }

}
