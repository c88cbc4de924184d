/*
 * Computes QC concentration figures for each compound row and each group row of one sample: Conc
 * Accuracy (measured over expected, as a percent), percent deviation and, for compounds, absolute
 * deviation. Tool_CalcConcAccuracyAll and Tool_CalcGroupConcAccuracyAll walk the table rows by
 * index, pair each table row with the result row at the same index, and call the matching per-row
 * helper. The helper rules out unsupported analysis methods, Function values 7 and 8, sample types
 * with no expected amount and, for compounds, failed quantitation. It then derives the expected
 * and measured concentrations and the figures from them. A ruled-out row is stored as
 * double.MaxValue, so each output list holds one entry per row.
 */
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.SYLEDOR.Data;

// ----------------------------------------------------------------------
// CLASS NAME
//
// LSSDataProcObject TCH03
/// <summary>
/// <para> summary     : LSSDataProcObject 定量演算に関わるプロパティ、処理を定義します。</para>
/// </summary>
// ----------------------------------------------------------------------
namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    partial class LSSDataProcObject
    {
        public partial class Detector
        {
            /// <summary>
            /// Conc Accuracy計算
            /// </summary>
            /// <param name="sampleInfo"></param>
            /// <param name="compoundTableParam"></param>
            /// <param name="compoundResult"></param>
            /// <param name="accuracyValue">Conc Accuracy</param>
            /// <returns></returns>
            internal static IoModuleResult Tool_CalcConcAccuracyAll(
                SampleInfoObject sampleInfo,
                QuantitationParam quantParam,
                LSSCompoundTable compoundTableParam,
                LSSCompoundResultTable compoundResult,
                QCCheckParam qcCheckParam,
                out List<double> accuracyValue,
                out List<double> perDevValue,
                out List<double> deviation,
                out List<bool> accuracy,
                out List<bool> perDev)
            {
                // All five outputs stay null when the null check below fails, so a caller must
                // test for E_INVALIDARG before reading them.
                accuracyValue = null;
                perDevValue = null;
                deviation = null;
                accuracy = null;
                perDev = null;

                if (sampleInfo == null || quantParam == null || compoundTableParam == null || compoundResult == null)
                {
                    IoModuleLogger.Error("[Failed: Tool_CalcConcAccuracyAll] InvalidArgument.");
                    return IoModuleResult.E_INVALIDARG;
                }

                accuracyValue = new List<double>();
                perDevValue = new List<double>();
                deviation = new List<double>();
                accuracy = new List<bool>();
                perDev = new List<bool>();
                // Rows are matched by position: compoundResult.Rows needs an entry for every index
                // of compoundTableParam.Rows, and the i-th entry of each output list belongs to
                // table row i.
                for (int i = 0; i < compoundTableParam.Rows.Count; i++)
                {
                    double accu = 0.0;
                    double per_dev = 0.0;
                    double dev = 0.0;
                    // accu, per_dev and dev are read only when the helper returns true; on false
                    // the sentinel double.MaxValue is stored in their place.
                    if (Tool_CalcConcAccuracy(sampleInfo, quantParam, compoundTableParam.Rows[i], compoundResult.Rows[i], out accu, out per_dev, out dev))
                    {
                        accuracyValue.Add(accu);
                        perDevValue.Add(per_dev);
                        deviation.Add(dev);
                        accuracy.Add(true);
                        perDev.Add(true);
                    }
                    else
                    {
                        // double.MaxValue marks a row with no result. It differs from 0.0, which
                        // the helper gives for a valid row whose expected concentration is not
                        // positive.
                        accuracyValue.Add(double.MaxValue);
                        perDevValue.Add(double.MaxValue);
                        deviation.Add(double.MaxValue);
                        // The bool lists grow by one for every row, skipped or not, so they can be
                        // indexed by row.
                        accuracy.Add(true);
                        perDev.Add(true);
                    }
                }
                // S_OK is returned even when every row was ruled out; such rows show up only as
                // MaxValue entries.
                return IoModuleResult.S_OK;
            }
            /// <summary>
            /// Conc Accuracy計算
            /// </summary>
            /// <param name="sampleInfo"></param>
            /// <param name="compoundTableParam"></param>
            /// <param name="compoundResult"></param>
            /// <param name="accuracyValue">Conc Accuracy</param>
            /// <returns></returns>
            private static bool Tool_CalcConcAccuracy(
                SampleInfoObject sampleInfo, 
                QuantitationParam quantParam, 
                LSSCompoundTable.Row compoundTableParam,
                LSSCompoundResultTable.Row compoundResult,
                out double accuracyValue,
                out double perDevValue,
                out double deviation)
            {
                // All three outputs start at double.MaxValue, so each early false return leaves
                // the same sentinel the caller stores for a ruled-out row.
                accuracyValue = double.MaxValue;

                perDevValue = double.MaxValue;
                deviation = double.MaxValue;
                //GCMSライブラリ、テーブルからの計算はスキップ
                if (quantParam.Method == LabSolutionsConst.LQT_ANALYSIS_METHOD_KIND.LQT_METHOD_GC_MASS_SPECTRA
                    || quantParam.Method == LabSolutionsConst.LQT_ANALYSIS_METHOD_KIND.LQT_METHOD_LIBRARY
                    || quantParam.Method == LabSolutionsConst.LQT_ANALYSIS_METHOD_KIND.LQT_METHOD_TABLE)
                {
                    return false;
                }

                // Function values 7 and 8 end the calculation with false, as the unsupported
                // methods above do.
                if (quantParam.Function == 7)
                {
                    return false;
                }

                if (quantParam.Function == 8)
                {
                    return false;
                }



                double sample_conc = 0.0;
                // Standard or Control or Unknown System か？
                if (
                    sampleInfo.SampleTypeID == SampleTypeKind.Standard
                    || sampleInfo.SampleTypeID == SampleTypeKind.Control
                    || sampleInfo.SampleTypeID == SampleTypeKind.UnknownSystem
                    )
                {
                    // Level is 1-based and at most 64, so conc is indexed 0..63 and must hold that
                    // many entries. Example: Level 3, conc[2] = 5.0 and factor_k = 2.0 give
                    // sample_conc = 10.0. Level 0 or above 64 returns false.
                    if (0 < sampleInfo.Level && sampleInfo.Level <= 64)
                    {
                        // サンプル濃度 = レベル濃度 × 希釈倍率
                        sample_conc = compoundTableParam.conc[sampleInfo.Level - 1] * compoundTableParam.factor_k;
                    }
                    else
                    {
                        return false;
                    }
                    // Spiked か？
                }
                else if (sampleInfo.SampleTypeID == SampleTypeKind.Spiked)
                {
                    // サンプル濃度 = 添加物濃度
                    sample_conc = compoundTableParam.additive;
                }
                else
                {
                    // 該当無しなら、 QC チェック対象外とみなす。
                    return false;
                }

                // 定量計算でエラーが発生していればスキップ
                if ((compoundResult.qu_error & (int)LSQT_ERR_CODE.LQT_ERR_COMP_CALC) == (int)LSQT_ERR_CODE.LQT_ERR_COMP_CALC)
                {
                    // Every bit of LQT_ERR_COMP_CALC must be set in qu_error for the row to be
                    // ruled out; other error bits alone do not stop it.
                    return false;
                }

                // calc_conc is the measured concentration; both branches below replace this first
                // value.
                double calc_conc = compoundResult.conc;
                // Example with the flag ON: conc 4.4, SampleAmount 250 and DilutionFactor 100 give
                // 4.4 * 250 / 100 = 11.0. With the flag off, the divisor is the fixed 100.0, so
                // conc 4.4 and SampleAmount 250 also give 11.0 whatever DilutionFactor holds.
                if (quantParam.UseDilfactor == (int)LabSolutionsDef.Flag.ON)
                {
                    // 希釈を使います true
                    // 注入機器対筋度 = 定量計算で出た濃度(注入量当たりの濃度) * 試料注入量[ul] / 希釈倍率
                    calc_conc = compoundResult.conc * sampleInfo.SampleAmount / sampleInfo.DilutionFactor;

                }
                else
                {
                    // 希釈を使わない false
                    // 試料を抜いて希釈されていない場合 Unknown サンプルは計算値に何もファクタを乗算しない
                    // するとサンプル量で注入量当たりの濃度に直した分も戻してしまうので、sampleAmount/100 を乗算する
                    calc_conc = compoundResult.conc * sampleInfo.SampleAmount / 100.0;
                }



                // Conc.Accuracy計算
                accuracyValue = 0.0;
                // When the expected concentration is not positive, all three outputs stay 0.0 and
                // the method still returns true. Example: calc_conc 11.0 and sample_conc 10.0 give
                // accuracy 110, per deviation 10 and deviation 1.0.
                if (sample_conc > 0.0)
                {
                    accuracyValue = calc_conc / sample_conc * 100;
                }

                // Conc.Per Deviation 計算
                perDevValue = 0.0;
                if (sample_conc > 0.0)
                {
                    perDevValue = (calc_conc - sample_conc) / sample_conc * 100;
                }

                // Conc.Deviation
                deviation = 0.0;
                if (sample_conc > 0.0)
                {
                    deviation = (calc_conc - sample_conc);
                }

                // true means the three outputs hold computed values, including the 0.0 case above.
                return true;
            }


            private bool Tool_CheckConcAccuracy(double accuracy, QCCheckSample qcCheckSample)
            {
                return true;
            }

            private bool Tool_CheckConcPerDev(double perDev, QCCheckSample qcCheckSample)
            {
                return true;
            }

            /// <summary>
            /// Conc Accuracy計算
            /// </summary>
            /// <param name="sampleInfo"></param>
            /// <param name="compoundTableParam"></param>
            /// <param name="compoundResult"></param>
            /// <param name="accuracyValue">Conc Accuracy</param>
            /// <returns></returns>
            internal static IoModuleResult Tool_CalcGroupConcAccuracyAll(
                SampleInfoObject sampleInfo,
                QuantitationParam quantParam,
                LSSGroupingTableParam groupTableParam,
                LSSGroupingResultTable groupResult,
                QCCheckParam qcCheckParam,
                out List<double> accuracyValue,
                out List<double> perDevValue,
                out List<bool> accuracy,
                out List<bool> perDev)
            {
                // As in the compound version, the outputs stay null on invalid arguments and
                // E_INVALIDARG is returned.
                accuracy = null;
                perDev = null;
                accuracyValue = null;
                perDevValue = null;

                if (sampleInfo == null || quantParam == null || groupTableParam == null || groupResult == null)
                {
                    IoModuleLogger.Error("[Failed: Tool_CalcGroupConcAccuracyAll] InvalidArgument.");
                    return IoModuleResult.E_INVALIDARG;
                }

                accuracy = new List<bool>();
                perDev = new List<bool>();
                accuracyValue = new List<double>();
                perDevValue = new List<double>();

                // The loop bound is gr_max, not a row count, so groupTableParam.Rows and
                // groupResult.Rows each need an entry for every index below gr_max.
                for (int i = 0; i < groupTableParam.gr_max; i++)
                {
                    double accu = 0.0;
                    double per_dev = 0.0;
                    // There is no absolute deviation output for groups; only accuracy and per
                    // deviation are produced.
                    if (Tool_CalcGroupConcAccuracy(sampleInfo, quantParam, groupTableParam.Rows[i], groupResult.Rows[i], out accu, out per_dev))
                    {
                        accuracyValue.Add(accu);
                        perDevValue.Add(per_dev);
                        accuracy.Add(true);
                        perDev.Add(true);
                    }
                    else
                    {
                        // A ruled-out group gets double.MaxValue, as a ruled-out compound does.
                        accuracyValue.Add(double.MaxValue);
                        perDevValue.Add(double.MaxValue);
                        accuracy.Add(true);
                        perDev.Add(true);
                    }
                }
                return IoModuleResult.S_OK;
            }
            /// <summary>
            /// Conc Accuracy計算
            /// </summary>
            /// <param name="sampleInfo"></param>
            /// <param name="compoundTableParam"></param>
            /// <param name="compoundResult"></param>
            /// <param name="accuracyValue">Conc Accuracy</param>
            /// <returns></returns>
            private static bool Tool_CalcGroupConcAccuracy(SampleInfoObject sampleInfo, QuantitationParam quantParam, LSSGroupingTableParam.Row groupTableParam, LSSGroupingResultTable.Row groupResult, out double accuracy, out double perDev)
            {
                accuracy = double.MaxValue;
                perDev = double.MaxValue;

                if (quantParam.Method == LabSolutionsConst.LQT_ANALYSIS_METHOD_KIND.LQT_METHOD_GC_MASS_SPECTRA
                    || quantParam.Method == LabSolutionsConst.LQT_ANALYSIS_METHOD_KIND.LQT_METHOD_LIBRARY
                    || quantParam.Method == LabSolutionsConst.LQT_ANALYSIS_METHOD_KIND.LQT_METHOD_TABLE)
                {
                    // GCMSライブラリ、テーブルからの計算はスキップ
                    return false;
                }

                if (quantParam.Function == 7
                    || quantParam.Function == 8)
                {
                    return false;
                }
                // Only Standard, Control and UnknownSystem samples are evaluated here. A Spiked
                // sample, which the compound version handles through additive, falls to the else
                // branch and returns false.
                double sample_conc = 0.0;
                // Standard or Control or Unknown System か？
                if (
                    sampleInfo.SampleTypeID == SampleTypeKind.Standard
                    || sampleInfo.SampleTypeID == SampleTypeKind.Control
                    || sampleInfo.SampleTypeID == SampleTypeKind.UnknownSystem)
                {
                    // Example: Level 2 with conc[1] = 8.0 gives sample_conc 8.0. No factor is
                    // applied to group levels, unlike compound levels.
                    if (0 < sampleInfo.Level && sampleInfo.Level <= 64)
                    {
                        // サンプル濃度 = レベル濃度
                        sample_conc = groupTableParam.conc[sampleInfo.Level - 1];
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // 該当無しなら、 QC チェック対象外とみなす。
                    return false;
                }

                // 定量計算結果の計算値
                double calc_conc = groupResult.total_conc;
                // The group's total_conc is scaled as a compound concentration is. With the flag
                // ON, total_conc 2.0, SampleAmount 100 and DilutionFactor 50 give 4.0. With it
                // off, 2.0 * 100 / 100.0 gives 2.0. No qu_error check is made for groups.
                if (quantParam.UseDilfactor == (int)LabSolutionsDef.Flag.ON)
                {
                    // 希釈を使います true
                    // 注入機器対筋度 = 定量計算で出た濃度(注入量当たりの濃度) * 試料注入量[ul] / 希釈倍率
                    calc_conc = (groupResult.total_conc * sampleInfo.SampleAmount) / sampleInfo.DilutionFactor;

                }
                else
                {
                    // 希釈を使わない false
                    // 試料を抜いて希釈されていない場合 Unknown サンプルは計算値に何もファクタを乗算しない
                    // するとサンプル量で注入量当たりの濃度に直した分も戻してしまうので、sampleAmount/100 を乗算する
                    calc_conc = (groupResult.total_conc * sampleInfo.SampleAmount) / 100.0;
                }

                // Conc.Accuracy計算
                accuracy = 0.0;
                // As for compounds, an expected concentration that is not positive leaves both
                // outputs at 0.0, and the method still returns true.
                if (sample_conc > 0.0)
                {
                    accuracy = (calc_conc / sample_conc) * 100;
                }

                // Conc.Per Deviation 計算
                perDev = 0.0;
                if (sample_conc > 0.0)
                {
                    perDev = (calc_conc - sample_conc) / sample_conc * 100;
                }
                return true;
            }
        }
    }
}
