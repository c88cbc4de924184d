// Stand-in for the native MSPPP peak picker's C++/CLI wrapper (MSPPPWrapper.dll), which cannot be had.
// Only the members that Calvetix.Converter.MassSpectrumConvertersByMSPPP calls are here; the peak picking
// is handed on to the managed Calvetix.Converter ProfileToCentroidConverter, so results differ numerically
// from the native library.
using System;
using System.Linq;
using Calvetix.Converter.Mass;
using Calvetix.Converter.MassSpectrumConverters;

namespace MSPPPWrapper
{
    /// <summary>One centroid: m/z in 10 mu units (0.01 u), intensity with the saturation flag in bit 31.</summary>
    public struct CentroidSpectrumFromMSPPP
    {
        public uint mz;
        public uint intensity;
    }

    public class MSPPPWrapper
    {
        /// <summary>
        /// Picks the centroids of a profile whose first point lies at firstMz10Mu and which holds countPerDa
        /// points per u. Writes at most outCentroids.Length centroids and returns how many were written.
        /// </summary>
        public int PeakPicking3(CentroidSpectrumFromMSPPP[] outCentroids, uint[] profile, uint firstMz10Mu, int countPerDa,
            int baseLevelAverage, int baseLevelDeviation100, byte[] saturated, uint[] outCentroidIndex, int centroidEvery10MuCount)
        {
            var param = new ProfileToCentroidConverter.ConvertParameter
            {
                BaseLevel = baseLevelAverage,
                // Points within one deviation of the base level are noise.
                ProfileThreshold = (uint)Math.Max(0, baseLevelDeviation100 / 100),
                IsDecchiage = false,
            };
            var peaks = ProfileToCentroidConverter.Convert(profile, saturated.Select(x => x != 0), param);

            int count = 0;
            foreach (var peak in peaks)
            {
                if (count >= outCentroids.Length || count >= outCentroidIndex.Length) break;
                // Center is the point index divided by the converter's division factor.
                double pointIndex = peak.Center * ProfileToCentroidConverter.MassDivisionFactorOfMz;
                outCentroids[count].mz = firstMz10Mu + (uint)Math.Round(pointIndex * centroidEvery10MuCount / countPerDa, MidpointRounding.AwayFromZero);
                outCentroids[count].intensity = (peak.Intensity & ConstValue.GMNTRAWDATA_MASK_SATURATE)
                    | (peak.IsSaturated ? ConstValue.GMNTRAWDATA_FLAG_SATURATE : ConstValue.GMNTRAWDATA_FLAG_NOSATURATE);
                outCentroidIndex[count] = peak.CenterIndex;
                count++;
            }
            return count;
        }

        /// <summary>The intensity offset of the picked peaks; the base level is already taken off, so 0.</summary>
        public int GetPeakOffset() => 0;
    }
}
