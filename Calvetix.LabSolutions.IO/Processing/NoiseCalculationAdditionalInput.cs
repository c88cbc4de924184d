/*
 * Bundles the chromatogram and peak list that noise calculation reads, and builds them from the
 * channel's noise data source setting. The PDA builder works from a channel and a PDA raw data
 * object, and the 2D builder from explicit parameters and an LSS raw data object. Both follow the
 * same rule: the current chromatogram and the background chromatogram come with an empty peak
 * list, while the order source reads both chromatogram and peaks from the given file. Any other
 * source kind throws ArgumentException.
 */
#region Using

using System.Collections.Generic;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.LSSDataProc;
using Calvetix.LabSolutions.IO.LSSRawData;

#endregion

namespace Calvetix.LabSolutions.IO.Processing
{
    public class NoiseCalculationAdditionalInput
    {
        /// <summary>
        /// Stores both values as given; neither is checked for null here.
        /// </summary>
        public NoiseCalculationAdditionalInput(LSSChromatogramObject chromatogramForNoiseCalc, IReadOnlyList<LSSPeakData> peaksForNoiseCalc)
        {
            ChromatogramForNoiseCalc = chromatogramForNoiseCalc;
            PeaksForNoiseCalc = peaksForNoiseCalc;
        }

        public LSSChromatogramObject ChromatogramForNoiseCalc { get; set; }

        public IReadOnlyList<LSSPeakData> PeaksForNoiseCalc { get; set; }
    }

    internal static class NoiseCalculationAdditionInputHelper
    {
        /// <summary>
        /// Extension method on a channel. It throws ArgumentException when the channel's detector
        /// is not PDA, before the noise source is examined.
        /// </summary>
        public static NoiseCalculationAdditionalInput GetNoiseCalculationAdditionalInputForPda(this LSSDataProcObject.Channel channel, string filePath, PDARawDataObject rawDataObject)
        {
            if (!channel.Detector.IsPDA)
            {
                throw new System.ArgumentException("Channel's detector is not PDA.");
            }

            switch (channel.HakeiParam.NoiseDataFileKind)
            {
                case HakeiNoiseData.Current:
                    {
                        short chNo = (short)channel.No;
                        // A channel number of 17 is passed to the raw data reader as 0; every
                        // other number is passed through unchanged.
                        if (17 == chNo) { chNo = 0; }

                        rawDataObject.GetPDAChromatogramData(out LSSChromatogramObject currentChromatogram, chNo, PDAChromatogramBranchType.WithZeroDet, PDAChromatogramFlag.Auto);
                        // Only the chromatogram is needed for this source, so an empty list is
                        // supplied for the peaks.
                        return new NoiseCalculationAdditionalInput(currentChromatogram, new List<LSSPeakData>());
                    }
                case HakeiNoiseData.Background:
                    {
                        NoiseDriftCalcTool.GetPDAChromData(channel.PDAMultiCRTableData, rawDataObject, out var backgroundChromato, PDAChromatogramFlag.Background);
                        return new NoiseCalculationAdditionalInput(backgroundChromato, new List<LSSPeakData>());
                    }
                case HakeiNoiseData.Order:
                    {
                        channel.LSSDataProc.GetLSSDetChInfo(out var lSSDetChInfo);
                        // Detector.No is used as a one-based index into the detector channel
                        // table, so detector 1 reads Table[0]. The channel number is passed with a
                        // fixed 0 as the following argument.
                        NoiseDriftCalcTool.GetChromAndPeakTablefromSpecifiedData(filePath, channel.HakeiParam, lSSDetChInfo.Table[channel.Detector.No - 1].DetectorCorrespondingID, (short)channel.No, 0, out var chromatogramForNoiseCalc, out var peaksForNoiseCalc, channel.PDAMultiCRTableData);
                        // A null peak list from the file read is replaced with an empty one.
                        return new NoiseCalculationAdditionalInput(chromatogramForNoiseCalc, peaksForNoiseCalc ?? new List<LSSPeakData>());
                    }
                default:
                    throw new System.ArgumentException("Invalid NoiseDataFileKind");
            }
        }

        /// <summary>
        /// 2D counterpart that takes the channel IDs directly instead of deriving them from a
        /// channel. For the order source, rawDataChannelNo is passed in both channel positions and
        /// no PDA table is supplied.
        /// </summary>
        public static NoiseCalculationAdditionalInput GetNoiseCalculationAdditionalInputFor2D(HakeiParam hakeiParam, string filePath, LSSRawDataObject rawDataObject, short conventionalChannelID, short detectorCorrespondingID, short rawDataChannelNo)
        {
            switch (hakeiParam.NoiseDataFileKind)
            {
                case HakeiNoiseData.Current:
                    {
                        rawDataObject.GetLSSChromatoByConventionalChannelID(out var currentChromatogram, conventionalChannelID);
                        return new NoiseCalculationAdditionalInput(currentChromatogram, new List<LSSPeakData>());
                    }
                case HakeiNoiseData.Background:
                    {
                        rawDataObject.GetBackGroundChromato(conventionalChannelID, out var backgroundChromato);
                        return new NoiseCalculationAdditionalInput(backgroundChromato, new List<LSSPeakData>());
                    }
                case HakeiNoiseData.Order:
                    {
                        NoiseDriftCalcTool.GetChromAndPeakTablefromSpecifiedData(filePath, hakeiParam, detectorCorrespondingID, rawDataChannelNo, rawDataChannelNo, out var chromatogramForNoiseCalc, out var peaksForNoiseCalc, null);
                        return new NoiseCalculationAdditionalInput(chromatogramForNoiseCalc, peaksForNoiseCalc);
                    }
                default:
                    throw new System.ArgumentException("Invalid NoiseDataFileKind");
            }
        }
    }
}
