/*
 * Extension helpers for tuning data: a checked int-to-enum cast, the set of ionization modes each
 * ion source offers, Add/Remove overloads that let protobuf MapFields keyed by int take enum keys,
 * and a peak-profile lookup. The Add/Remove overloads all share one pattern: the enum is cast to
 * its int value, which becomes the map key, so an entry must be removed with the same enum value
 * it was added under. GetPeakProfile first passes the CID gas and acquisition mode pair to
 * IsValidCidAcq, and it indexes the nested tuning parameters only when that check passes.
 */
using System;
using System.Collections.Generic;

using Google.Protobuf.Collections;
using Calvetix.MIVILIA.Device;

namespace Calvetix.MIVILIA.Data.Extensions
{
    /// <summary>
    /// チューニングパラメータの拡張メソッド
    /// </summary>
    public static class TuningParameterExtension
    {
        /// <summary>
        /// Casts an int to enum T. Trace.Assert reports an int that is not a defined member, and
        /// Enum.ToObject performs the cast whether or not the assertion held. T must be an enum
        /// type, because Enum.IsDefined and Enum.ToObject reject any other type.
        /// </summary>
        static public T GetEnum<T>(this int val)
        {
            System.Diagnostics.Trace.Assert(Enum.IsDefined(typeof(T), val));
            return (T)Enum.ToObject(typeof(T), val);
        }

        /// <summary>
        /// SourceID毎のイオン化方法。
        /// </summary>
        /// <param name="ionSource">SourceID</param>
        /// <returns></returns>
        public static HashSet<IonizationMode> GetIonizationModeArray(this IonSource ionSource)
        {
            HashSet<IonizationMode> modeArray;

            // Each call builds a new set, so a caller may change the result without affecting
            // later calls.
            switch (ionSource)
            {
                case IonSource.Ei:
                    modeArray = new HashSet<IonizationMode>
                    {
                        IonizationMode.Ei,
                    };
                    break;

                case IonSource.Ci:
                    modeArray = new HashSet<IonizationMode>
                    {
                        IonizationMode.Ci,
                    };
                    break;

                // Nci is the only source here that offers three modes.
                case IonSource.Nci:
                    modeArray = new HashSet<IonizationMode>
                    {
                        IonizationMode.Sei,
                        IonizationMode.Sci,
                        IonizationMode.Nci,
                    };
                    break;

                // EiCi combines the Ei mode and the Ci mode.
                case IonSource.EiCi:
                    modeArray = new HashSet<IonizationMode>
                    {
                        IonizationMode.Ei,
                        IonizationMode.Ci,
                    };
                    break;

                default:
                    // Every value named in this condition has its own case above, so the condition
                    // is false whenever default is reached. Any other IonSource trips the
                    // assertion and then receives an empty set.
                    System.Diagnostics.Trace.Assert(ionSource == IonSource.Ei
                                                    || ionSource == IonSource.Ci
                                                    || ionSource == IonSource.Nci);
                    modeArray = new HashSet<IonizationMode>();
                    break;
            }

            return modeArray;
        }

        /// <summary>
        /// Stores the tuning for an ionization mode under the mode's int value. MapField.Add
        /// rejects a key that is already present, so an existing entry has to be removed before it
        /// is added again.
        /// </summary>
        public static void Add(this MapField<int, MIVILIATuningForIonization> thisMap,
                               IonizationMode ionizationMode,
                               MIVILIATuningForIonization tuningForIonization)
        {
            thisMap.Add((int)ionizationMode, tuningForIonization);
        }

        public static void Remove(this MapField<int, MIVILIATuningForIonization> thisMap,
                                  IonizationMode ionizationMode)
        {
            // Removing a mode that has no entry leaves the map unchanged, and the bool that
            // MapField.Remove returns is discarded.
            thisMap.Remove((int)ionizationMode);
        }

        /// <summary>
        /// Uses the same key scheme as above, with the CidGas value as the key.
        /// </summary>
        public static void Add(this MapField<int, MIVILIATuningResult> thisMap,
                              CidGas cidGas,
                              MIVILIATuningResult tuneResult)
        {
            thisMap.Add((int)cidGas, tuneResult);
        }

        public static void Remove(this MapField<int, MIVILIATuningResult> thisMap,
                                  CidGas cidGas)
        {
            thisMap.Remove((int)cidGas);
        }

        /// <summary>
        /// Measurement entries are keyed by the int value of the acquisition mode.
        /// </summary>
        public static void Add(this MapField<int, MIVILIATuningMeasurement> thisMap,
                              AcqMode acqMode,
                              MIVILIATuningMeasurement measurement)
        {
            thisMap.Add((int)acqMode, measurement);
        }

        public static void Remove(this MapField<int, MIVILIATuningMeasurement> thisMap,
                                  AcqMode acqMode)
        {
            thisMap.Remove((int)acqMode);
        }

        public static void Add(this MapField<int, MIVILIAResTable> thisMap,
                              Resolution resolution,
                              MIVILIAResTable resTable)
        {
            thisMap.Add((int)resolution, resTable);
        }

        public static void Remove(this MapField<int, MIVILIAResTable> thisMap,
                                  Resolution resolution)
        {
            thisMap.Remove((int)resolution);
        }

        /// <summary>
        /// Peak reports are keyed by the int value of the CI gas type.
        /// </summary>
        public static void Add(this MapField<int, MIVILIAPeakReportForCIGas> thisMap,
                               CiGasType ciGasType,
                               MIVILIAPeakReportForCIGas peakReportForCIGas)
        {
            thisMap.Add((int)ciGasType, peakReportForCIGas);
        }

        public static void Remove(this MapField<int, MIVILIAPeakReportForCIGas> thisMap,
                                  CiGasType ciGasType)
        {
            thisMap.Remove((int)ciGasType);
        }

        public static void Add(this MapField<int, MIVILIAPeakReportArray> thisMap,
                              AcqMode acqMode,
                              MIVILIAPeakReportArray peakReportArray)
        {
            thisMap.Add((int)acqMode, peakReportArray);
        }

        public static void Remove(this MapField<int, MIVILIAPeakReportArray> thisMap,
                                  AcqMode acqMode)
        {
            thisMap.Remove((int)acqMode);
        }

        public static void Add(this MapField<int, MIVILIASpecrtaReport> thisMap,
                              AcqMode acqMode,
                              MIVILIASpecrtaReport specrtaReport)
        {
            thisMap.Add((int)acqMode, specrtaReport);
        }

        public static void Remove(this MapField<int, MIVILIASpecrtaReport> thisMap,
                                  AcqMode acqMode)
        {
            thisMap.Remove((int)acqMode);
        }

        /// <summary>
        /// IonSource, CidGas, AcqModeからピークプロファイルを取得
        /// </summary>
        /// <param name="thisTuningSpectrum"></param>
        /// <param name="ionizationMode"></param>
        /// <param name="cidGas"></param>
        /// <param name="acqMode"></param>
        /// <returns>ピークプロファイル</returns>
        public static MIVILIATuningPeakProfile GetPeakProfile(this GMNTSWTuningParameters thisTuningSpectrum,
                                                           IonizationMode ionizationMode,
                                                           CidGas cidGas,
                                                           AcqMode acqMode)
        {
            // Only the receiver is asserted here. ionizationMode is not checked before it is used
            // as the first index.
            System.Diagnostics.Trace.Assert(thisTuningSpectrum != null);

            // The pair is checked before indexing. For example, (NotUse, Productionscan) fails
            // because that scan mode accepts only Use, so the lookup is skipped.
            if (IsValidCidAcq(cidGas, acqMode))
            {
                // Performs a three-level lookup by ionization mode, then CID gas, then acquisition
                // mode, and returns the peak profile of the entry it reaches.
                return thisTuningSpectrum[ionizationMode][cidGas][acqMode].PeakProfile;
            }
            else
            {
                // An invalid pair reports a failure and returns null, so callers must check the
                // result.
                System.Diagnostics.Trace.Assert(false, "引数が無効");
                return null;
            }
        }

        /// <summary>
        /// CidGasとAcqModeの組み合わせが有効かどうか判定
        /// </summary>
        /// <param name="cidGas">CiGas状態</param>
        /// <param name="acqMode">AcqMode</param>
        /// <returns>有効かどうか</returns>
        public static bool IsValidCidAcq(CidGas cidGas, AcqMode acqMode)
        {
            // Starts as false, so any AcqMode without a case below, or any CidGas that does not
            // match, is reported as invalid.
            var ret = false;

            switch (acqMode)
            {
                // Q3 scans and Q1 scans accept both Use and NotUse.
                case AcqMode.Q3Scan:
                    if ((CidGas.Use == cidGas) || (CidGas.NotUse == cidGas))
                    {
                        ret = true;
                    }
                    break;
                case AcqMode.Q1Scan:
                    if ((CidGas.Use == cidGas) || (CidGas.NotUse == cidGas))
                    {
                        ret = true;
                    }
                    break;
                // Product-ion, precursor-ion and neutral-loss scans are valid only with
                // CidGas.Use. For example, (NotUse, Neutrallossscan) leaves ret false.
                case AcqMode.Productionscan:
                    if (CidGas.Use == cidGas)
                    {
                        ret = true;
                    }
                    break;
                case AcqMode.Precursorionscan:
                    if (CidGas.Use == cidGas)
                    {
                        ret = true;
                    }
                    break;
                case AcqMode.Neutrallossscan:
                    if (CidGas.Use == cidGas)
                    {
                        ret = true;
                    }
                    break;
            }

            return ret;
        }
    }
}
