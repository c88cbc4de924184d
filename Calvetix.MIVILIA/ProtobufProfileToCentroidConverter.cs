/*
 * Turns one acquired profile scan, or one set of SIM channel readings, into a CentroidSpectrum of
 * m/z values with running totals. For scans, the profile intensities and saturation flags go to
 * the MSPPP peak converter. Only peaks whose m/z lies within the scan event's start and end limits
 * are kept. SIM channels are all taken as they are. Both methods also write BasePeakIntensity,
 * TotalIntensity and IsSaturated into the EventHeader passed in, so the header figures match the
 * returned spectrum.
 */
using System.Collections.Generic;
using System.Linq;

using Calvetix.Converter.MassSpectrumConvertersByMSPPP;
using Calvetix.MIVILIA.Device;
using Calvetix.MIVILIA.Debugger;


namespace Calvetix.MIVILIA
{
    /// <summary>
    /// PBのProfileをCentroidに変換するメソッドクラス
    /// </summary>
    public static class ProtobufProfileToCentroidConverter
    {
        /// <summary>
        /// Maps a peak centre from the converter to an absolute m/z in 10 mu units by scaling it by
        /// 100 and adding the profile's start m/z; for example, centre 2.5 with StartMz10Mu 5000
        /// gives 5250.
        /// </summary>
        private static float GetMzValue10mu(ScanData scanData, float centre)
        {
            return centre * 100f + scanData.StartMz10Mu;
        }

        /// <summary>
        /// ProfileをCentroidに変換する
        /// 変換してCentroidSpectrumを作りつつEventHeaderのBasePeakIntensity、TotalIntensity、IsSaturatedを設定する
        /// </summary>
        public static CentroidSpectrum CalculateScanCentroidSpectrum(ScanData scanData, AcquisitionEventMIVILIA acqEvent,
                                                                     EventHeader eventHeader, BaseLevelData baseLevel, 
                                                                     uint threshold)
        {
            // ベースレベルとしきい値を指定してセントロイド化
            DebugLog.OutputErrorAndAssertIfFalse(0 < scanData.Intensities.Count, "Empty profile data.");

            AcquisitionEventMIVILIA.ScanCalculationParameters scanParameters = acqEvent.CalculateScanParameters();

            // The base level average is rounded half away from zero, so 12.5 becomes 13 and -12.5
            // becomes -13; NeedAdjustSpectra is true only when the scan speed is 30000 or more.
            var convertParam = new ProfileToCentroidConverterByMSPPP.ConvertParameter()
            {
                BaseLevelAverage = (int)System.Math.Round(baseLevel.BaseLevelAverage, System.MidpointRounding.AwayFromZero),
                BaseLevelDeviation = baseLevel.BaseLevelDeviation,
                FirstMz = scanData.StartMz10Mu,
                EndMz = scanData.EndMz10Mu,
                CountPerDa = scanData.CountPerDa,
                NeedAdjustSpectra = 30000 <= scanParameters.ScanSpeedUpers,
                CentroidThreshold = threshold
            };

            DebugLog.OutputTiming("--> ScanDataのセントロイド化");
            var peaks = ProfileToCentroidConverterByMSPPP.Convert(scanData.Intensities, scanData.IsSaturatedList, convertParam);
            DebugLog.OutputTiming("<-- ScanDataのセントロイド化");

            // 算出したセントロイドの情報から、データポイントを作成しながら
            // EventHeaderにTotalIntensity、BasePeakIntensity、IsSaturatedも入れておく
            uint satCount = 0;
            uint filteredIntensity = 0;
            uint deceleraiton = 0;
            List<uint> mz10muList = new List<uint>();
            List<uint> accIntensityList = new List<uint>();
            List<uint> accSaturatedList = new List<uint>();
            List<uint> accDecceraiton = new List<uint>();

            foreach (PeakResultMSPPP peak in peaks)
            {
                // Peaks outside the event's start and end m/z are dropped and count toward none of
                // the totals below; both limits are converted to 10 mu units and both ends are
                // inclusive.
                float mzValue = GetMzValue10mu(scanData, peak.Center);

                // centroidの結果が、開始・終了マスの範囲内である場合のみカウントする
                if (MzConverter.From10000uTo10Mu(acqEvent.ScanEvent.StartMz00001Unit) <= mzValue
                    && mzValue <= MzConverter.From10000uTo10Mu(acqEvent.ScanEvent.EndMz00001Unit))
                {
                    // The cast drops the fractional part, so 5250.7 is stored as 5250.
                    mz10muList.Add((uint)mzValue);

                    uint intensity = peak.Intensity;

                    // The header value is not reset here, so the base peak ends as the larger of
                    // its prior value and the strongest kept peak.
                    if (intensity > eventHeader.BasePeakIntensity)
                    {
                        eventHeader.BasePeakIntensity = intensity;
                    }

                    filteredIntensity += intensity;
                    // Each accumulated list holds the running total through the current peak, so
                    // intensities 10, 20 and 5 are stored as 10, 30 and 35, and the value for one
                    // peak is the difference between neighbouring entries.
                    accIntensityList.Add(filteredIntensity);

                    if (peak.IsSaturated)
                        ++satCount;
                    accSaturatedList.Add(satCount);

                    if (peak.IsDecchiage)
                        ++deceleraiton;
                    accDecceraiton.Add(deceleraiton);
                }
            }

            eventHeader.TotalIntensity = filteredIntensity;
            // The last saturation entry equals the total saturated count, so any saturated peak
            // sets the flag; with no kept peaks, LastOrDefault returns 0 and the flag is false.
            eventHeader.IsSaturated = accSaturatedList.LastOrDefault() != 0;

            // Each initializer calls Add on the spectrum's existing collection property with the
            // whole local list rather than assigning a new collection.
            return new CentroidSpectrum()
            {               
                Mz10MuList = { mz10muList },
                AccumulatedIntensityList = { accIntensityList },
                AccumulatedSaturatedList = { accSaturatedList },
                AccumulatedDecchiageList = { accDecceraiton }
            };
        }

        /// <summary>
        /// ProfileをCentroidに変換する
        /// 変換してCentroidSpectrumを作りつつEventHeaderのBasePeakIntensity、TotalIntensity、IsSaturatedを設定する
        /// </summary>
        /// <param name="simData">SimCalculationにデータを指定した波形データから引っ張ってきたもの</param>
        public static CentroidSpectrum CalculateSIMCentroidSpectrum(SimData simData, float baseLevelIntensity,
                                                                    EventHeader eventHeader)
        {
            DebugLog.OutputErrorAndAssertIfFalse(0 < simData.ChannelDataList.Count, "Empty sim profile data");

            // 算出したセントロイドの情報から、データポイントを作成しながら
            // EventHeaderにTotalIntensity、BasePeakIntensity、IsSaturatedも入れておく
            uint filteredIntensity = 0;
            uint satCount = 0;
            List<uint> mz10muList = new List<uint>();
            List<uint> accIntensityList = new List<uint>();
            List<uint> accSaturatedList = new List<uint>();
            List<uint> accDecceraiton = new List<uint>();

            // Unlike the scan path, every channel is kept with no m/z range check, in
            // ChannelDataList order.
            foreach (SimCh simResult in simData.ChannelDataList)
            {
                mz10muList.Add(simResult.Q1Mz10Mu);

                uint intensity = simResult.Intensity < 0 ? 0 : simResult.Intensity;
                
                if (intensity > eventHeader.BasePeakIntensity)
                {
                    eventHeader.BasePeakIntensity = intensity;
                }

                filteredIntensity += intensity;
                accIntensityList.Add(filteredIntensity);

                if (simResult.IsSaturated) ++satCount;
                accSaturatedList.Add(satCount);

                // SIM channels carry no decchiage flag, so zeros are added here only to keep this
                // list the same length as the others.
                accDecceraiton.Add(0);
            }

            eventHeader.TotalIntensity = filteredIntensity;
            eventHeader.IsSaturated = accSaturatedList.LastOrDefault() != 0;

            return new CentroidSpectrum()
            {
                Mz10MuList = { mz10muList },
                AccumulatedIntensityList = { accIntensityList },
                AccumulatedSaturatedList = { accSaturatedList },
                AccumulatedDecchiageList = { accDecceraiton}
            };
        }
    }
}
