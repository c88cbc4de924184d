/*
 * Turns instrument scan and SIM data into centroid spectra whose intensity, saturation and
 * decchiage values are stored as running totals, one entry per peak. Scan data is first centroided
 * by the external converter. Each peak's centre is then turned into an m/z in 10 mu units and kept
 * only if it falls inside the scan event's m/z window. Both methods also update the shared event
 * header: base peak intensity is only ever raised, and total intensity is overwritten with this
 * spectrum's sum.
 */
using System;
using System.Collections.Generic;
using Calvetix.SYLEDOR.Debugger;
using MassSpectrumConverters = Calvetix.Converter.MassSpectrumConverters;

namespace Calvetix.SYLEDOR
{
    /// <summary>プロファイルデータをセントロイド化する変換クラス（Protobuf関連）</summary>
    public static class ProtobufProfileToCentroidConverter
    {
        #region Methods
        /// <summary>
        /// Scales a peak centre, a fractional index into the profile, by the converter's m/z
        /// division factor and the default count per Da, then adds the scan's start m/z offset; a
        /// centre of 0 gives just StartMz10Mu.
        /// </summary>
        private static float GetMzValue10mu(Device.ScanData scanData, float centre)
        {
            //==================================================================================================
            // \~English	Translate index value of intensity into mz value.
            //				mz value = (index value * unit conversion coefficient) + start mass adjustment value
            //==================================================================================================
            return (centre * MassSpectrumConverters.ProfileToCentroidConverter.MassDivisionFactorOfMz *
                (float)Data.ConstValue.DefaultCountPerDa)
                + (float)scanData.StartMz10Mu;  // mz飛行時間調整値を加えて真のMzにする
        }
        
        /// <summary>Divide ProfileScanData into CentroidSpectrum(Scan iteml)</summary>
        /// <param name="scanData">Scan Data</param>
        /// <param name="scanEvent">CEとの情報を共有する情報</param>
        /// <param name="eventHeader">CEとの情報を共有する情報</param>
        /// <param name="baseLevel">Base level value.</param>
        /// <returns>Profile data which converted centroid signal.</returns>
        public static CentroidSpectrum CalculateScanCentroidSpectrum(
            Device.ScanData scanData, AcquisitionScanEvent scanEvent,
            Device.EventHeader eventHeader, float baseLevel)
        {
            // Empty intensities fail this assertion, since centroiding needs at least one profile
            // point.
            DebugLog.OutputErrorAndAssertIfFalse(0 < scanData.Intensities.Count, "Empty profile data.");

            // The converter takes an integer base level, rounded with halves away from zero, so
            // 2.5 becomes 3 and -2.5 becomes -3.
            var parameter = new MassSpectrumConverters.ProfileToCentroidConverter.ConvertParameter()
            {
                BaseLevel = (int)Math.Round(baseLevel, MidpointRounding.AwayFromZero),
                IsDecchiage = true,
            };
            // The event's threshold is applied only when the profile itself is not being kept;
            // otherwise the threshold is left as the parameter object was constructed.
            if (!scanEvent.SavesProfile)
            {
                parameter.CentroidThreshold = scanEvent.Threshold;
            }

            //==================================================================================================
            // \~English	Convert profile data obtained from the Instrument into centroid data.
            //==================================================================================================
            DebugLog.OutputTiming("--> ScanDataのセントロイド化");
            var converted = MassSpectrumConverters.ProfileToCentroidConverter.Convert(
                        scanData.Intensities, scanData.IsSaturatedList, parameter);
            DebugLog.OutputTiming("<-- ScanDataのセントロイド化");

            var result = new CentroidSpectrum();

            uint saturatedCount = 0;
            uint totalIntensity = 0;
            uint decchiaged = 0;
            // The four lists grow together, one entry per peak inside the m/z window, so they
            // always have equal length.
            var countOfDecchiageList = new List<uint>();
            var countOfSaturatedList = new List<uint>();
            var sumOfIntensityList = new List<uint>();
            var mz10MuList = new List<uint>();

            foreach (var item in converted)
            {
                var mz = GetMzValue10mu(scanData, item.Center);
                // Both limits are converted into the 10 mu unit that mz uses, and the window
                // includes both ends.
                if (MzConverter.From10000uTo10Mu(scanEvent.StartMz00001Unit) <= mz &&
                    mz <= MzConverter.From10000uTo10Mu(scanEvent.EndMz00001Unit))
                {
                    // The cast drops the fractional part, e.g. 12345.8 becomes 12345.
                    mz10MuList.Add((uint)mz);

                    var intensity = item.Intensity;
                    if (intensity > eventHeader.BasePeakIntensity)
                    {
                        eventHeader.BasePeakIntensity = intensity;
                    }
                    // Totals are cumulative: peak intensities 5, 3 and 7 give entries 5, 8 and 15,
                    // so the last entry equals the spectrum's total.
                    totalIntensity += intensity;

                    sumOfIntensityList.Add(totalIntensity);

                    if (item.IsSaturated)
                    {
                        ++saturatedCount;
                    }
                    // Saturation flags true, false, true give counts 1, 1, 2; the decchiage count
                    // below follows the same pattern.
                    countOfSaturatedList.Add(saturatedCount);

                    if (item.IsDecchiage)
                    {
                        ++decchiaged;
                    }
                    countOfDecchiageList.Add(decchiaged);
                }
            }
            // Replaces the header's total rather than adding to it, and counts only peaks kept in
            // the window.
            eventHeader.TotalIntensity = totalIntensity;

            result.Mz10MuList.AddRange(mz10MuList);
            result.AccumulatedIntensityList.AddRange(sumOfIntensityList);
            result.AccumulatedSaturatedList.AddRange(countOfSaturatedList);
            result.AccumulatedDecchiageList.AddRange(countOfDecchiageList);

            return result;
        }

        /// <summary>Divide ProfileScanData into CentroidSpectrum(Sim iteml)</summary>
        /// <param name="simData"></param>
        /// <param name="baseLevelIntensity"></param>
        /// <param name="eventHeader">CEとの情報を共有する情報</param>
        /// <returns>Profile data which converted centroid signal.</returns>
        public static CentroidSpectrum CalculateSIMCentroidSpectrum(Device.SimData simData, float baseLevelIntensity, Device.EventHeader eventHeader)
        {
            DebugLog.OutputErrorAndAssertIfFalse(0 < simData.ChannelDataList.Count, "Empty sim profile data");

            var result = new CentroidSpectrum();

            uint saturatedCount = 0;
            uint totalIntensity = 0;
            var decchiaged = new List<uint>();
            var countOfSaturatedList = new List<uint>();
            var sumOfIntensityList = new List<uint>();
            var mz10MuList = new List<uint>();

            foreach (var item in simData.ChannelDataList)
            {
                // SIM channels already carry their m/z, so there is no centroiding or window
                // check, and every channel produces one entry.
                mz10MuList.Add(item.Q1Mz10Mu);

                // Negative channel intensities are clamped to zero, e.g. -4 counts as 0 in both
                // the base peak check and the running total.
                var intensity = (uint)(item.Intensity >= 0 ? item.Intensity : 0);
                if (intensity > eventHeader.BasePeakIntensity)
                {
                    eventHeader.BasePeakIntensity = intensity;
                }
                totalIntensity += intensity;

                sumOfIntensityList.Add(totalIntensity);

                if (item.IsSaturated)
                {
                    ++saturatedCount;
                }
                countOfSaturatedList.Add(saturatedCount);

                // SIM data carries no decchiage information, so a zero per channel keeps this list
                // the same length as the others.
                decchiaged.Add(0);
            }
            eventHeader.TotalIntensity = totalIntensity;

            result.Mz10MuList.AddRange(mz10MuList);
            result.AccumulatedIntensityList.AddRange(sumOfIntensityList);
            result.AccumulatedSaturatedList.AddRange(countOfSaturatedList);
            result.AccumulatedDecchiageList.AddRange(decchiaged);

            return result;
        }
        #endregion
    }
}
