using System.Collections.Generic;
using Calvetix.SYLEDOR.Data;
using Calvetix.SYLEDOR.Device;

namespace Calvetix.SYLEDOR.RawDataRepository
{
    /// <summary>
    /// Profile data of a scan as mass spectrum points.
    /// </summary>
    public static class ScanDataExtension
    {
        /// <summary>
        /// 質量スペクトルを生成する（Centroidではない）
        /// </summary>
        /// <remarks>
        /// The points start at StartMz10Mu and are DefaultCountPerDa to one Da apart, as the
        /// profile-to-centroid conversion reads them.
        /// </remarks>
        public static ICollection<MassSpectrumDataPoint> ToSpectrum(this ScanData scanData)
        {
            var spectrum = new List<MassSpectrumDataPoint>();
            var step10mu = 100 / ConstValue.DefaultCountPerDa;
            for (var index = 0; index < scanData.Intensities.Count; index++)
            {
                spectrum.Add(new MassSpectrumDataPoint
                {
                    Mz_0_0001u = MzConverter.From10muTo100uu(scanData.StartMz10Mu + (uint)index * step10mu),
                    Intensity = scanData.Intensities[index],
                    IsSaturate = scanData.IsSaturatedList[index],
                });
            }
            return spectrum;
        }
    }
}
