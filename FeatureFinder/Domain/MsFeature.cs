/*
 * A single-scan mass spectral feature with scan, charge, m/z, mass and intensities, plus a helper
 * that scales the theoretical intensity by the time span its scan covers between neighbouring MS1
 * scans.
 */
using System.Collections.Generic;
using FeatureFinder.Util;

namespace FeatureFinder.Domain
{
    public class MsFeature
    {
        public int Id { get; set; }
        public int FilesId { get; set; }
        public int ScanNumber { get; set; }
        public short Charge { get; set; }
        public double MonoMz { get; set; }
        public double TheoreticalIntensity { get; set; }
        public double ExperimentalIntensity { get; set; }
        public double MatchScore { get; set; }
        public double MonoMass { get; set; }


        #region scan time adjusted intensity
        /// <summary>
        /// Multiplies TheoreticalIntensity by half the time from the nearest earlier MS1 scan to
        /// the nearest later MS1 scan within 100 scan numbers. With no later one it mirrors the
        /// earlier gap, and with no earlier one it uses time 0. A scan at 10.0 with MS1 scans at
        /// 9.8 and 10.3 gives a factor of 0.25.
        /// </summary>
        public double GetAdjustedIntensity( Dictionary<int,Spectra> spectraDictionary ) {
            
            var scanTime = spectraDictionary[ScanNumber].ScanTime;
            var scanTimeOne = 0.0;
            for( var i = ScanNumber-1; i > 0; i-- ) {
                if ( spectraDictionary.ContainsKey(i)) {
                    var previousSpectra = spectraDictionary[i];
                    if ( previousSpectra.MsLevel == 1) {
                        scanTimeOne = previousSpectra.ScanTime;
                        break;
                    }
                }
            }

            var nextScanStart = 0.0;
            for( var i = ScanNumber+1; i <= ScanNumber + 100; i++ ) {
                if (spectraDictionary.ContainsKey(i)) {
                    var spectra = spectraDictionary[i];
                    if ( spectra.MsLevel == 1) {
                        nextScanStart = spectra.ScanTime;
                        break;
                    }
                }
            }

            if (nextScanStart == 0.0) {
                nextScanStart = scanTime + (scanTime - scanTimeOne);
            }

            var diff = (nextScanStart - scanTimeOne)/2;

            return TheoreticalIntensity*diff;
        }
        #endregion
    }
}
