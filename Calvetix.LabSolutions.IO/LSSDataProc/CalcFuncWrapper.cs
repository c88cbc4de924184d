/*
 * Runs chromatogram peak integration, column performance, calibration point and curve building,
 * quantitation and area/height percentage calculations by handing managed LSS objects to native
 * routines reached through MassCalcWrapStand. Each public method turns its inputs into
 * NativeStructures conversion streams. It then passes their Handle values, or the _ptrArray
 * pointer array for lists of peak tables, to a private forwarder with the native signature, and
 * casts the returned int to IoModuleResult. Outputs are read back with ConvertTo while the streams
 * are still open inside their using blocks, which dispose the native buffers on exit. The class
 * keeps no state, so calibration peaks and curves pass between methods only through arguments.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;
using Calvetix.LabSolutions.IO.FileProperty;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    /// <summary>
    /// パラメータを CalcFunc.dll から C# で直接呼出す関数
    /// </summary>
    internal static class CalcFuncWrapper
    {
        /// <summary>The Wrapper Dll name for LSS CalcFunc</summary>
        private const string LSSCalcFuncDll = "MassCalcWrapObject.dll";

        #region Native wrapper functions

        /// <summary>Calc_AutoPeakIntegration</summary>
        /// <param name="pHakei">peak integration attributes</param>
        /// <param name="calc_by">Calculation mode, 0 … normal peak integration, 1 … convert from detection limit</param>
        /// <param name="pPPProgForMethod">PP program (from method data)</param>
        /// <param name="pPPProgForData">PP program (from data)</param>
        /// <param name="pColPerform">Column Performance attributes</param>
        /// <param name="pChromData">2D chromatogram to peak integrate</param>
        /// <param name="ppPeakDataTbl">Peak Table </param>
        /// <param name="ppSliceDataTbl">Slice Table </param>
        /// <returns>process result</returns>
        private static int Calc_AutoPeakIntegration(IntPtr pHakei,
                                                           short calc_by,
                                                           IntPtr pPPProgForMethod,
                                                           IntPtr pPPProgForData,
                                                           IntPtr pColPerform,
                                                           IntPtr pChromData,
                                                           ref IntPtr ppPeakDataTbl,
                                                           ref IntPtr ppSliceDataTbl)
            => MassCalcWrapStand.Calc_AutoPeakIntegration(pHakei, calc_by, pPPProgForMethod, pPPProgForData, pColPerform, pChromData, ref ppPeakDataTbl, ref ppSliceDataTbl);

        /// <summary>Calc_GetCalibPeakInfo</summary>
        /// <param name="pSampleInfo">Sample information handle</param>
        /// <param name="pQuant">Quantitation parameter handle</param>
        /// <param name="pCompTbl">Compound Table handle</param>
        /// <param name="pGroupTbl">Grouping parameter handle</param>
        /// <param name="nPeakTblNum">total number of Peak Table data</param>
        /// <param name="pPeakTbl">Peak Table handle</param>
        /// <param name="pCalPoint">Calibration point handle</param>
        /// <param name="pCalPointGroup">Calibration point handle (for multiple group ID)</param>
        /// <returns> Return value of Calc_GetCalibPeakInfo</returns>
        private static int Calc_GetCalibPeakInfo(IntPtr pSampleInfo,
                                                        IntPtr pQuant,
                                                        IntPtr pCompTbl,
                                                        IntPtr pGroupTbl,
                                                        int nPeakTblNum,
                                                        IntPtr[] pPeakTbl,
                                                        IntPtr pCalPoint,
                                                        IntPtr pCalPointGroup)
            => MassCalcWrapStand.Calc_GetCalibPeakInfo(pSampleInfo, pQuant, pCompTbl, pGroupTbl, nPeakTblNum, pPeakTbl, pCalPoint, pCalPointGroup);

        /// <summary>Calc_CalibrationCurve</summary>
        /// <param name="pQuant">Quantitation parameter handle</param>
        /// <param name="pCompTbl">Compound Table handle</param>
        /// <param name="pGroupTbl">Grouping parameter handle</param>
        /// <param name="nCalPeakNum">Number of Calibration Peaks element</param>
        /// <param name="pCalPeak">Calibration peak handle</param>
        /// <param name="pCalCurve">Calibration curve information handle</param>
        /// <param name="nCalPeakNumGroup">Number of Calibration Peaks element (multiple group ID) </param>
        /// <param name="pCalPeakGroup">Calibration peak handle (multiple group ID)</param>
        /// <param name="pCalCurveGroup">Calibration curve information handle (multiple group ID)</param>
        /// <param name="pCalData">Buffer for calibration curve </param>
        /// <param name="pCalDataInfo">Buffer for calibration curve information</param>
        /// <returns> Return value of Calc_CalibrationCurve</returns>
        private static int Calc_CalibrationCurve(IntPtr pQuant,
                                                        IntPtr pCompTbl,
                                                        IntPtr pGroupTbl,
                                                        int nCalPeakNum,
                                                        IntPtr pCalPeak,
                                                        IntPtr pCalCurve,
                                                        int nCalPeakNumGroup,
                                                        IntPtr pCalPeakGroup,
                                                        IntPtr pCalCurveGroup,
                                                        IntPtr pCalData,
                                                        IntPtr pCalDataInfo)
            => MassCalcWrapStand.Calc_CalibrationCurve(pQuant, pCompTbl, pGroupTbl, nCalPeakNum, pCalPeak, pCalCurve, nCalPeakNumGroup, pCalPeakGroup, pCalCurveGroup, pCalData, pCalDataInfo);

        /// <summary>Calc_ColumnPerformance</summary>
        /// <param name="pColPerform">Column Performancet attributes</param>
        /// <param name="fColumnLength">Column length</param>
        /// <param name="pPeakTblIn">Input Peak Table </param>
        /// <param name="ppPeakTblOut">Output Peak Table </param>
        /// <returns> Return value of Calc_ColumnPerformance</returns>
        private static int Calc_ColumnPerformance(IntPtr pColPerform,
                                                         float fColumnLength,
                                                         IntPtr pPeakTblIn,
                                                         ref IntPtr ppPeakTblOut)
            => MassCalcWrapStand.Calc_ColumnPerformance(pColPerform, fColumnLength, pPeakTblIn, ref ppPeakTblOut);

        /// <summary>Calc_QuantitateForCSharp</summary>
        /// <param name="pSampleInfo">Sample information handle</param>
        /// <param name="pQuant">Quantitation parameter handle</param>
        /// <param name="pCompTbl">Compound Table handle</param>
        /// <param name="pGroupTbl">Grouping parameter handle</param>
        /// <param name="nCalPeakNum">Number of Calibration Peaks element</param>
        /// <param name="pCalPeak">Calibration peak handle </param>
        /// <param name="nCalPeakNumGroup">Number of Calibration Peaks element (multiple group ID)</param>
        /// <param name="pCalPeakGroup">Calibration peak handle (multiple group ID)</param>
        /// <param name="nPeakTblNum">Number of Peak Table</param>
        /// <param name="pPeakTblIn">Input  Peak Table </param>
        /// <param name="pPeakTblOut">Output Peak Table </param>
        /// <param name="ppCompResult">Quantitation result of compound handle</param>
        /// <param name="ppGroupResult">Quantitation result of group handle</param>
        /// <param name="lMode">Quantitation mode</param>
        /// <param name="pCalCurve">Calibration curve information handle</param>
        /// <param name="pCalCurveGroup">Calibration curve information handle (multiple group ID)</param>
        /// <returns> Return value of Calc_QuantitateForCSharp</returns>
        private static int Calc_QuantitateForCSharp(IntPtr pSampleInfo,
                                                           IntPtr pQuant,
                                                           IntPtr pCompTbl,
                                                           IntPtr pGroupTbl,
                                                           int nCalPeakNum,
                                                           IntPtr pCalPeak,
                                                           int nCalPeakNumGroup,
                                                           IntPtr pCalPeakGroup,
                                                           int nPeakTblNum,
                                                           IntPtr[] pPeakTblIn,
                                                           IntPtr[] pPeakTblOut,
                                                           ref IntPtr ppCompResult,
                                                           ref IntPtr ppGroupResult,
                                                           long lMode,
                                                           IntPtr pCalCurve,
                                                           IntPtr pCalCurveGroup)
            => MassCalcWrapStand.Calc_QuantitateForCSharp(pSampleInfo, pQuant, pCompTbl, pGroupTbl, nCalPeakNum, pCalPeak, nCalPeakNumGroup, pCalPeakGroup, nPeakTblNum, pPeakTblIn, pPeakTblOut, ref ppCompResult, ref ppGroupResult, lMode, pCalCurve, pCalCurveGroup);

        /// <summary>Calc_AreaHeightPercent</summary>
        /// <param name="pSampleInfo">Sample information</param>
        /// <param name="pQuant">Quantitation parameter</param>
        /// <param name="nPeakTblNum">Total number of Peak Table data</param>
        /// <param name="pPeakTblIn">Input Peak Table data </param>
        /// <param name="pPeakTblOut">Output Peak Table data </param>
        /// <returns> Return value of Calc_AreaHeightPercent</returns>
        private static int Calc_AreaHeightPercent(IntPtr pSampleInfo,
                                                         IntPtr pQuant,
                                                         int nPeakTblNum,
                                                         IntPtr[] pPeakTblIn,
                                                         IntPtr[] pPeakTblOut)
            => MassCalcWrapStand.Calc_AreaHeightPercent(pSampleInfo, pQuant, nPeakTblNum, pPeakTblIn, pPeakTblOut);
        #endregion //Native wrapper functions

        #region Func interface wrapper functions

        /// <summary>LSS Data Proclib の cs 用ラッパー Calc_AutoPeakIntegration 関数です</summary>
        /// <param name="hakeiParam">積分用パラメータ 積分パラメータ用構造体の要素をセットする</param>
        /// <param name="calc_by">0 … normal peak integration, 1 … convert from detection limit</param>
        /// <param name="methodTimeProgList">積分プログラムList(取得条件から) 積分用時間プログラム用構造体をセットする</param>
        /// <param name="dataTimeProgList">積分プログラムList(解析条件から) 積分用時間プログラム用構造体をセットする</param>
        /// <param name="colPerfomParam">Column performance情報 時間プログラム用構造体をセットする</param>
        /// <param name="chromatogram">2次元クロマトグラム(ピーク積分対象)</param>
        /// <param name="peakTable">ピーク積分結果(ピークテーブル)</param>
        /// <param name="sliceDataTable">演算結果(スライステーブル)</param>
        /// <returns>処理結果　S_OK 成功 / S_OK以外 失敗</returns>
        public static IoModuleResult Calc_AutoPeakIntegration(
            HakeiParam hakeiParam,
            short calc_by,
            TimeProgList methodTimeProgList,
            TimeProgList dataTimeProgList,
            ColPerfomParam colPerfomParam,
            LSSChromatogramObject chromatogram,
            out LSSPeakTable peakTable,
            out LSSSliceDataTable sliceDataTable)
        {

            // A null chromatogram short-circuits the method: no native call is made, and the
            // caller gets two new, empty tables with S_OK, so a missing chromatogram reads as
            // nothing to integrate rather than as an error.
            if (chromatogram == null)
            {
                peakTable = new LSSPeakTable();
                sliceDataTable = new LSSSliceDataTable();
                return IoModuleResult.S_OK;
            }
         
            // This starting value is overwritten by the native return code inside the using block,
            // and no path returns it unchanged.
            var result = IoModuleResult.E_FAIL;

            // 出力用オブジェクトの作成

            peakTable = null;
            // Both out parameters must be assigned before any return; these nulls are replaced by
            // the converted tables after the native call.
            sliceDataTable = null;
            
            // The input streams marshal each managed parameter into native layout, and the method
            // and data time programs share the S_LSS_PEAKPICKPROG converter. The peak and slice
            // streams are created empty and only receive content through the handles the native
            // side writes back. The stacked usings dispose all seven streams when the block ends.
            using (var hakeiParamStream = NativeStructures.S_LSS_HAKEI_PARAM.Converter.CreateStream(hakeiParam))
            using (var methodTimeProgListStream = NativeStructures.S_LSS_PEAKPICKPROG.Converter.CreateStream(methodTimeProgList))
            using (var dataTimeProgListStream = NativeStructures.S_LSS_PEAKPICKPROG.Converter.CreateStream(dataTimeProgList))
            using (var colPerfomParamStream = NativeStructures.S_LSS_COLPERFORM_PARAM.Converter.CreateStream(colPerfomParam))
            using (var chromatogramStream = NativeStructures.S_2DCHROM.Converter.CreateStream(chromatogram))
            using (var peakTableStream = NativeStructures.S_LSS_PEAK_TBL.Converter.CreateStream())
            using (var sliceDataTableStream = NativeStructures.S_LSS_SLICEDT_TABLE.Converter.CreateStream())
            {
                // The peak and slice handles go by ref, so the native routine can replace them
                // with the tables it produces, and the stream objects then read from whatever
                // handle it left there. calc_by is passed through without checking, with 0 for
                // normal integration and 1 for conversion from the detection limit.
                result = (IoModuleResult)Calc_AutoPeakIntegration(
                    hakeiParamStream.Handle,
                    calc_by,
                    methodTimeProgListStream.Handle,
                    dataTimeProgListStream.Handle,
                    colPerfomParamStream.Handle,
                    chromatogramStream.Handle,
                    ref peakTableStream.Handle,
                    ref sliceDataTableStream.Handle);

                // Conversion runs whatever code came back, so after a failure the caller still
                // gets tables built from the current output handles. The two tables are converted
                // with different flags, passed unchanged to ConvertTo.
                peakTable = peakTableStream.ConvertTo(true);
                sliceDataTable = sliceDataTableStream.ConvertTo(false);
            }

            // The native code is returned as cast, and this method logs nothing on either success
            // or failure.
            return result;
        }
        
        /// <summary>LSS Data Proclib の cs 用ラッパー Calc_GetCalibPeakInfo 関数です</summary>
        /// <param name="pSampleInfo">サンプル情報</param>
        /// <param name="pQuant">定量情報</param>
        /// <param name="pCompTbl">成分テーブル</param>
        /// <param name="pGroupTbl">グルーピング情報</param>
        /// <param name="nPeakTblNum">ピークテーブルの要素数</param>
        /// <param name="pPeakTbl">ピークテーブル</param>
        /// <param name="pCalPoint">成分毎のCalibration point位置情報配列, 戻り値用 </param>
        /// <param name="pCalPointGroup">成分グループ毎のCalibration point位置情報配列, 戻り値用</param>
        /// <returns>処理結果　S_OK 成功 / S_OK以外 失敗</returns>
        public static IoModuleResult Calc_GetCalibPeakInfo(SampleInfoObject pSampleInfo,
                                                            QuantitationParam pQuant,
                                                            LSSCompoundTable pCompTbl, 
                                                            LSSGroupingTableParam pGroupTbl,
                                                            int nPeakTblNum,
                                                            LSSPeakTable[] pPeakTbl, 
                                                            LSSCalibPoint[] pCalPoint,
                                                            LSSCalibPoint[] pCalPointGroup)
        {
            // This starting value is replaced by the native return code and is never returned
            // unchanged.
            var result = IoModuleResult.E_FAIL;
            
            // The sample info object is wrapped in an LSSSampleInfo before marshalling. Peak
            // tables use CreateStreamPtr, which provides the _ptrArray of per-table pointers that
            // the native signature takes as IntPtr[]. The two calibration point streams are built
            // from the caller's arrays, and those arrays' lengths later decide how many entries
            // are read back.
            using (var quant = NativeStructures.S_LSS_QUANT.Converter.CreateStream(pQuant))
            using (var compTbl = NativeStructures.S_LSS_COMPTBL_PARAM.Converter.CreateStream(pCompTbl))
            using (var groupTbl = NativeStructures.S_LSS_GROUPTBL_PARAM.Converter.CreateStream(pGroupTbl))
            using (var sampleInfo = NativeStructures.S_LSS_SAMPLE_INFO.Converter.CreateStream(new LSSSampleInfo(pSampleInfo)))
            using (var peakTbl = NativeStructures.S_LSS_PEAK_TBL.Converter.CreateStreamPtr(pPeakTbl))
            using (var calPoint = NativeStructures.S_CR_CAL_POINT.Converter.CreateStream(pCalPoint))
            using (var calPointGroup = NativeStructures.S_CR_CAL_POINT.Converter.CreateStream(pCalPointGroup))
            {
                // nPeakTblNum is passed as given rather than taken from pPeakTbl.Length, so the
                // caller must keep the two consistent. For example, three tables with nPeakTblNum
                // 2 hand the native side a three-pointer array but a count of 2.
                result = (IoModuleResult)Calc_GetCalibPeakInfo(sampleInfo.Handle,
                                                               quant.Handle,
                                                               compTbl.Handle,
                                                               groupTbl.Handle,
                                                               nPeakTblNum,
                                                               peakTbl._ptrArray,
                                                               calPoint.Handle,
                                                               calPointGroup.Handle
                                                               );
                // Calibration points are copied back only on S_OK. On any other code the caller's
                // arrays keep the values they came in with.
                if (result == IoModuleResult.S_OK)
                {
                    for (int ic = 0; ic < pCalPoint.Length; ic++)
                    {
                        // Each slot of the caller's array is replaced in place with element ic of
                        // the native buffer. For example, a four-element pCalPoint reads elements
                        // 0 to 3.
                        pCalPoint[ic] = calPoint.ConvertTo(ic);
                    }

                    for (int jc = 0; jc < pCalPointGroup.Length; jc++)
                    {
                        // Group points are read the same way, bounded by their own array's length,
                        // independent of pCalPoint.
                        pCalPointGroup[jc] = calPointGroup.ConvertTo(jc);
                    }
                }
            }

            // The native code is returned without logging, whether it succeeded or failed.
            return result;
        }

        /// <summary>LSS Data Proclib の cs 用ラッパー Calc_CalibrationCurve 関数です</summary>
        /// <param name="pQuant">定量情報</param>
        /// <param name="pCompTbl">成分テーブル</param>
        /// <param name="pGroupTbl">グルーピング情報</param>
        /// <param name="nCalPeakNum">Number of Calibration Peaks element</param>
        /// <param name="pCalPeak">Calibration peak Array</param>
        /// <param name="pCalCurve">Calibration curve information Array</param>
        /// <param name="nCalPeakNumGroup">Number of Calibration Peaks element (multiple peak group id) </param>
        /// <param name="pCalPeakGroup">Calibration peak Array(multiple peak group id)</param>
        /// <param name="pCalCurveGroup">Calibration curve information Array(multiple peak group id)</param>
        /// <param name="pCalDataBytes">Buffer for calibration curve </param>
        /// <param name="pCalDataInfoBytes">Buffer for calibration curve information</param>
        /// <returns>処理結果　S_OK 成功 / S_OK以外 失敗</returns>
        public unsafe static IoModuleResult Calc_CalibrationCurve(QuantitationParam pQuant,
                                                                  LSSCompoundTable pCompTbl,
                                                                  LSSGroupingTableParam pGroupTbl,
                                                                  int nCalPeakNum,
                                                                  LSSCalibPeak[] pCalPeak,
                                                                  LSSCalibCurve[] pCalCurve,
                                                                  int nCalPeakNumGroup,
                                                                  LSSCalibPeak[] pCalPeakGroup,
                                                                  LSSCalibCurve[] pCalCurveGroup,
                                                                  Byte[] pCalDataBytes,
                                                                  Byte[] pCalDataInfoBytes)
        {
            // This starting value is replaced by the native return code and is never returned
            // unchanged.
            var result = IoModuleResult.E_FAIL;

            // The calibration peak and curve arrays, for single and for multiple group IDs, are
            // both inputs and outputs. Their contents are marshalled to native memory here, and
            // every element is read back after the call.
            using (var quantStream = NativeStructures.S_LSS_QUANT.Converter.CreateStream(pQuant))
            using (var compTblStream = NativeStructures.S_LSS_COMPTBL_PARAM.Converter.CreateStream(pCompTbl))
            using (var groupTblStream = NativeStructures.S_LSS_GROUPTBL_PARAM.Converter.CreateStream(pGroupTbl))
            using (var calPeakStream = NativeStructures.S_LSS_CAL_PEAK.Converter.CreateStream(pCalPeak))
            using (var calCurvStream = NativeStructures.S_LSS_CAL_CURVE.Converter.CreateStream(pCalCurve))
            using (var calPeakGroupStream = NativeStructures.S_LSS_CAL_PEAK.Converter.CreateStream(pCalPeakGroup))
            using (var calCurvGroupStream = NativeStructures.S_LSS_CAL_CURVE.Converter.CreateStream(pCalCurveGroup))
            {
                // fixed pins both byte arrays so the garbage collector cannot move them while the
                // native routine works through raw pointers. The pointers are valid only inside
                // this block, which is why the call sits within it. A null or empty array yields a
                // null pointer.
                fixed (byte* pCalDataBytes_ = pCalDataBytes)
                fixed (byte* pCalDataInfoBytes_ = pCalDataInfoBytes)
                {
                    // nCalPeakNum and nCalPeakNumGroup are passed as given, separate from the
                    // array lengths that drive the read-back loops below.
                    result = (IoModuleResult)Calc_CalibrationCurve(quantStream.Handle,
                                                                   compTblStream.Handle,
                                                                   groupTblStream.Handle,
                                                                   nCalPeakNum,
                                                                   calPeakStream.Handle,
                                                                   calCurvStream.Handle,
                                                                   nCalPeakNumGroup,
                                                                   calPeakGroupStream.Handle,
                                                                   calCurvGroupStream.Handle,
                                                                   new IntPtr(pCalDataBytes_),
                                                                   new IntPtr(pCalDataInfoBytes_));
                }

                // Read-back happens without checking result, so after a failure the arrays are
                // refilled from the native buffers as they stand. Each loop is bounded by its own
                // managed array's length; for example, two peaks and five curves read back 2 and 5
                // elements.
                for (int ic = 0; ic < pCalPeak.Length; ic++)
                {
                    pCalPeak[ic] = calPeakStream.ConvertTo(ic);
                }

                for (int jc = 0; jc < pCalCurve.Length; jc++)
                {
                    pCalCurve[jc] = calCurvStream.ConvertTo(jc);
                }

                for (int ic = 0; ic < pCalPeakGroup.Length; ic++)
                {
                    pCalPeakGroup[ic] = calPeakGroupStream.ConvertTo(ic);
                }

                for (int jc = 0; jc < pCalCurveGroup.Length; jc++)
                {
                    pCalCurveGroup[jc] = calCurvGroupStream.ConvertTo(jc);
                }
            }

            // The native code is returned as cast, with no logging on failure.
            return result;
        }   

        /// <summary>LSS Data Proclib の cs 用ラッパー Calc_ColumnPerformance 関数です</summary>
        /// <param name="colPerfom">カラム性能 クロマトグラム計算用の計算パラメータ</param>
        /// <param name="columLength">Column length</param>
        /// <param name="inputPeakTable">Peak Table more than Input Peak Table value</param>
        /// <param name="lssPeakTable">Peak Table more than Output Peak Table value</param>
        /// <returns>処理結果　S_OK 成功 / S_OK以外 失敗</returns>
        public static IoModuleResult Calc_ColumnPerformance(ColPerfomParam colPerfom, float columLength, LSSPeakTable inputPeakTable, out LSSPeakTable lssPeakTable)
        {
            // S_FALSE is only a starting value, because the native call always replaces it before
            // it is returned.
            var result = IoModuleResult.S_FALSE;

            // The out parameter is then set to a fresh empty table, which shapes the output stream
            // created below.
            lssPeakTable = null;

            // 戻り値　LSSPeakTable生成
            lssPeakTable = new LSSPeakTable();

            // Any adjustment is made on this clone, and the clone rather than colPerfom is what
            // gets marshalled.
            var tempColPerfom = colPerfom.Clone();

            // 分離係数が 0, 1, 2 以外の場合, . 2 に変更する
            if ((colPerfom.CalcMethod & 512) == 512)
            {
                // Bit 512 of CalcMethod turns on the USP2 check, and the value is read from
                // colPerfom rather than from the clone. Only values above 2 are clamped: for
                // example, 3 is logged and sent as 2, while 0, 1, 2 and negative values pass
                // through unchanged.
                var temp = colPerfom.USP2ResolutionFactor;
                if (temp > 2)
                {
                    // The log records the caller's original value, not the clamped one.
                    IoModuleLogger.Error(string.Format("Incorrect specification of separation factor for USP2: {0}", colPerfom.USP2ResolutionFactor));
                    tempColPerfom.USP2ResolutionFactor = 2;
                }
            }
            
            // The output stream is built from the empty lssPeakTable, and the native routine may
            // swap its handle through the ref argument.
            using (var colFunc = NativeStructures.S_LSS_COLPERFORM_PARAM.Converter.CreateStream(tempColPerfom))
            using (var inStream = NativeStructures.S_LSS_PEAK_TBL.Converter.CreateStream(inputPeakTable))
            using (var outStream = NativeStructures.S_LSS_PEAK_TBL.Converter.CreateStream(lssPeakTable))
            
            {
                result = (IoModuleResult)Calc_ColumnPerformance(colFunc.Handle, columLength, inStream.Handle, ref outStream.Handle);
                // On any code other than S_OK, the out table is set back to null, the code is
                // logged and the method returns early. Callers can therefore detect failure from a
                // null table as well as from the code.
                if (result != IoModuleResult.S_OK)
                {
                    // 事後処理
                    lssPeakTable = null;
                    IoModuleLogger.Error(string.Format("Calc_ClumnPerfomance Failed.{0} = {1}", "result", result));
                    return result;
                }

                // On success the converted table is cloned while outStream is still open, before
                // the using block disposes it.
                lssPeakTable = outStream.ConvertTo(true).Clone();
            }
            // This return is reached only when the native call gave S_OK.
            return result;
        }

        /// <summary>LSS Data Proclib の cs 用ラッパー Calc_Quantitate 関数です</summary>
        /// <param name="sampleInfo">サンプル情報 </param>
        /// <param name="quantParam">定量情報</param>
        /// <param name="compoundTable">成分テーブル</param>
        /// <param name="groupTable">グルーピング情報</param>
        /// <param name="calPeak">Calibration peak Array</param> 
        /// <param name="groupCalPeak">Calibration peak Array(multiple group ID)</param> 
        /// <param name="inPeakTable">ピークテーブル</param>
        /// <param name="outPeakTable">ピークテーブル処理結果</param>
        /// <param name="outCompoundResults">成分計算結果</param>
        /// <param name="outGroupResults">グルーピング計算結果</param>
        /// <param name="quantitateCalcMode">定量計算モード。 0 : quantitation, 1 : Detrection limit </param>
        /// <param name="calibCurve">キャリブレーションカーブ情報</param>
        /// <param name="groupCalibCurve">グループ用キャリブレーションカーブ情報</param>
        /// <param name="concFormat">"QuantitationResultParam" class method "ConcFormat" static method argument.</param>
        /// <returns>処理結果　S_OK 成功 / S_OK以外 失敗</returns>
        public static IoModuleResult Calc_Quantitate(SampleInfoObject sampleInfo, QuantitationParam quantParam, LSSCompoundTable compoundTable, LSSGroupingTableParam groupTable, List<LSSCalibPeak> calPeak, List<LSSCalibPeak> groupCalPeak, List<LSSPeakTable> inPeakTable, out List<LSSPeakTable> outPeakTable, out LSSCompoundResultTable outCompoundResults, out LSSGroupingResultTable outGroupResults, long quantitateCalcMode, List<LSSCalibCurve> calibCurve, List<LSSCalibCurve> groupCalibCurve, string concFormat)
        {
            // 出力用オブジェクトの作成
            outPeakTable = null;
            outCompoundResults = null;
            outGroupResults = null;

            // パラメータエラー防御
            if (sampleInfo == null)
            {
                // Each guard logs the argument's type name and returns E_INVALIDARG before any
                // native memory is allocated, leaving all three outputs null.
                IoModuleLogger.Error("Invalid argument. [SampleInfoObject] is null.");
                return IoModuleResult.E_INVALIDARG;
            }
           
            if (quantParam == null)
            {
                IoModuleLogger.Error("Invalid argument. [QuantitationParam] is null.");
                return IoModuleResult.E_INVALIDARG;
            }

            if (compoundTable == null)
            {
                IoModuleLogger.Error("Invalid argument. [LSSCompoundTable] is null.");
                return IoModuleResult.E_INVALIDARG;
            }

            if (groupTable == null)
            {
                IoModuleLogger.Error("Invalid argument. [LSSGroupingTableParam] is null.");
                return IoModuleResult.E_INVALIDARG; 
            }

            // The log messages name calPeak and groupCalPeak with their own labels, not with the
            // LSSCalibPeak type name.
            if (calPeak == null)
            {
                IoModuleLogger.Error("Invalid argument. [LSSCalibPeakCurve] is null.");
                return IoModuleResult.E_INVALIDARG;
            }
            
            if (groupCalPeak == null)
            {
                IoModuleLogger.Error("Invalid argument. [LSSGroupCalibPeakCurve] is null.");
                return IoModuleResult.E_INVALIDARG;
            }

            if (inPeakTable == null)
            {
                IoModuleLogger.Error("Invalid argument. [Peak Table] is null.");
                return IoModuleResult.E_INVALIDARG;
            }

            // Calibration curves are required only for a non-zero mode; mode 0 may omit them, and
            // empty curve streams are then passed below. This check runs before the mode is
            // normalized, so for example mode 5 demands both curve lists and is then sent as 0.
            if (quantitateCalcMode != 0)
            {
                if (calibCurve == null)
                {
                    IoModuleLogger.Error("Invalid argument. [LSSCalibCurve] is null.");
                    return IoModuleResult.E_INVALIDARG;
                }

                if (groupCalibCurve == null)
                {
                    IoModuleLogger.Error("Invalid argument. [LSSCGroupCalibCurve] is null.");
                    return IoModuleResult.E_INVALIDARG;
                }
            }


            // S_FALSE is only a starting value, because the native call replaces it before either
            // return below.
            var result = IoModuleResult.S_FALSE;

            // 入力用ピークテーブル
            List<LSSPeakTable> workPeakTable = new List<LSSPeakTable>();

            // One output buffer is built per input table. Each is a clone whose rows are all
            // replaced by new LSSPeakData, so it keeps the input's row count but none of its
            // values. For example, an input table with 4 peaks yields a work table of 4 default
            // rows.
            for (int ix = 0; ix < inPeakTable.Count; ix++)
            {
                workPeakTable.Add(inPeakTable[ix].Clone());

                // 出力ピークテーブルではない場合、テーブルは削除する
                for (int jx = 0; jx < workPeakTable[ix].Table.Count; jx++)
                {
                    workPeakTable[ix].Table[jx] = new LSSPeakData();
                }

            }

            // CreateStreamPtr takes an array, so the work tables are converted to one here.
            LSSPeakTable[] outWorkPeakTable = workPeakTable.ToArray();



            // 戻り値　LSSCompoundResultTable生成
            outCompoundResults = new LSSCompoundResultTable();
            // The empty result tables give the output streams their starting shape, and the native
            // side can replace their handles through ref.
            outGroupResults = new LSSGroupingResultTable();
        

            // Any mode other than 1 is sent to native code as 0, so only 0 and 1 ever reach it.
            if (quantitateCalcMode != 1)
            {
                // 0 : quantitation
                quantitateCalcMode = 0;
            }

            // Input and output peak tables each get a CreateStreamPtr stream so that their pointer
            // arrays can be passed. The lists are turned into arrays because the converters take
            // arrays.
            using (var sampleInfoStream = NativeStructures.S_LSS_SAMPLE_INFO.Converter.CreateStream(new LSSSampleInfo(sampleInfo)))
            using (var inPeakTableStream = NativeStructures.S_LSS_PEAK_TBL.Converter.CreateStreamPtr(inPeakTable.ToArray()))
            using (var outWorkPeakTableStream = NativeStructures.S_LSS_PEAK_TBL.Converter.CreateStreamPtr(outWorkPeakTable))
            using (var compTblStream = NativeStructures.S_LSS_COMPTBL_PARAM.Converter.CreateStream(compoundTable))
            using (var quant = NativeStructures.S_LSS_QUANT.Converter.CreateStream(quantParam))
            using (var groupTblStream = NativeStructures.S_LSS_GROUPTBL_PARAM.Converter.CreateStream(groupTable))
            using (var outCompStream = NativeStructures.S_LSS_QUR_TABLE.Converter.CreateStream(outCompoundResults))
            using (var outGroupStream = NativeStructures.S_LSS_GRR_TABLE.Converter.CreateStream(outGroupResults))
            using (var calibPeakStream = NativeStructures.S_LSS_CAL_PEAK.Converter.CreateStream(calPeak.ToArray()))
            using (var groupCalibPeakStream = NativeStructures.S_LSS_CAL_PEAK.Converter.CreateStream(groupCalPeak.ToArray()))
            {
                // Each curve stream starts empty and is replaced by a populated one when its list
                // is present. These streams are not part of the using chain, so they are disposed
                // explicitly after the call.
                NativeStructures.ConversionStream<NativeStructures.S_LSS_CAL_CURVE, LSSCalibCurve> calibCurveStream = NativeStructures.S_LSS_CAL_CURVE.Converter.CreateStream();
                if (calibCurve != null)
                {
                    calibCurveStream = NativeStructures.S_LSS_CAL_CURVE.Converter.CreateStream(calibCurve.ToArray());
                }

                NativeStructures.ConversionStream<NativeStructures.S_LSS_CAL_CURVE, LSSCalibCurve> groupCalibCurveStream = NativeStructures.S_LSS_CAL_CURVE.Converter.CreateStream();
                if (groupCalibCurve != null)
                {
                    groupCalibCurveStream = NativeStructures.S_LSS_CAL_CURVE.Converter.CreateStream(groupCalibCurve.ToArray());
                }

         
                
                // The counts come from the same lists that were marshalled, so they match the
                // streams. The peak tables travel as the _ptrArray pointer arrays, and the results
                // are read back through those arrays below.
                result = (IoModuleResult)Calc_QuantitateForCSharp(sampleInfoStream.Handle,
                                                                  quant.Handle,
                                                                  compTblStream.Handle,
                                                                  groupTblStream.Handle,
                                                                  calPeak.Count,
                                                                  calibPeakStream.Handle,
                                                                  groupCalPeak.Count,
                                                                  groupCalibPeakStream.Handle,
                                                                  inPeakTable.Count,
                                                                  inPeakTableStream._ptrArray,
                                                                  outWorkPeakTableStream._ptrArray,
                                                                  ref outCompStream.Handle,
                                                                  ref outGroupStream.Handle,
                                                                  quantitateCalcMode,
                                                                  calibCurveStream.Handle,
                                                                  groupCalibCurveStream.Handle);
                
                // The curve streams are disposed only after the native call returns, because the
                // call reads them.
                groupCalibCurveStream.Dispose();
                calibCurveStream.Dispose();

                // Both result tables are converted and cloned before the using chain disposes
                // their streams. This happens whatever result came back.
                outGroupResults = outGroupStream.ConvertTo(true).Clone();
                outCompoundResults = outCompStream.ConvertTo(true).Clone();

                outPeakTable = new List<LSSPeakTable>();
                // For each table, the stream's Handle is set to the entry in _ptrArray, so
                // conversion reads from the location held there rather than from the stream's
                // earlier handle. The clone is taken while the stream is still open.
                for (int ix = 0; ix < inPeakTable.Count; ix++)
                {
                    // 別の領域にあるデータをコピーする必要がある
  
                    // IOM CLI 退避
                    outWorkPeakTableStream._streamArray[ix].Handle = outWorkPeakTableStream._ptrArray[ix];
                    LSSPeakTable outPeakTable_ix = outWorkPeakTableStream._streamArray[ix].ConvertTo(true);
                    outPeakTable.Add(outPeakTable_ix.Clone());
                }

                // By this point all outputs are filled even on failure. This branch only adds a
                // log entry and returns the same value the final return would.
                if (!Tool.Succeeded(result))
                {
                    // 事後処理
                    IoModuleLogger.Error(string.Format("Calc_Quantitate Failed.{0} = {1}", "result", result));
                    return result;
                }
            }//using

            // This return is reached when Tool.Succeeded accepts the native code.
            return result;

        }//Calc_Quantitate


        /// <summary>LSS Data Proclib の cs 用ラッパー Calc_AreaHeightPercent 関数です</summary>
        /// <param name="sampleInfo">サンプル情報</param>
        /// <param name="quantParam">定量情報</param>
        /// <param name="channelNum">チャンネルの数</param>
        /// <param name="inPeakTable">インプット ピークテーブル</param>
        /// <param name="outPeakTable">面積％、高さ％計算結果ピークテーブル</param> 
        /// <returns>処理結果　S_OK 成功 / S_OK以外 失敗</returns>
        public static IoModuleResult Calc_AreaHeightPercent(SampleInfoObject sampleInfo, QuantitationParam quantParam, int channelNum, List<LSSPeakTable> inPeakTable, out List<LSSPeakTable> outPeakTable)
        {
            // 出力用オブジェクトの作成
            outPeakTable = null;

            // パラメータエラー防御
            if (sampleInfo == null)
            {
                // Each guard logs the argument's type name and returns E_INVALIDARG before any
                // native memory is allocated, leaving outPeakTable null.
                IoModuleLogger.Error("Invalid argument. [SampleInfoObject] is null.");
                return IoModuleResult.E_INVALIDARG;
            }

            if (quantParam == null)
            {
                IoModuleLogger.Error("Invalid argument. [QuantitationParam] is null.");
                return IoModuleResult.E_INVALIDARG;
            }


            // Only sampleInfo, quantParam and inPeakTable are checked here.
            if (inPeakTable == null)
            {
                IoModuleLogger.Error("Invalid argument. [Peak Table] is null.");
                return IoModuleResult.E_INVALIDARG;
            }


            // S_FALSE is only a starting value, because the native call replaces it before either
            // return below.
            var result = IoModuleResult.S_FALSE;

            // 入力用ピークテーブル
            List<LSSPeakTable> workPeakTable = new List<LSSPeakTable>();

            // As in Calc_Quantitate, each output buffer is a clone of its input table with every
            // row replaced by a default LSSPeakData, so the row counts match but no values carry
            // over.
            for (int ix = 0; ix < inPeakTable.Count; ix++)
            {
                workPeakTable.Add(inPeakTable[ix].Clone());

                // インプット ピークテーブルではない場合、テーブルは削除する
                for (int jx = 0; jx < workPeakTable[ix].Table.Count; jx++)
                {
                    workPeakTable[ix].Table[jx] = new LSSPeakData();
                }
            }

            LSSPeakTable[] outWorkPeakTable = workPeakTable.ToArray();


            // 戻り値　LSSPeakTable生成
            outPeakTable = new List<LSSPeakTable>();


            // Input and output peak tables each use CreateStreamPtr so their pointer arrays can be
            // passed to the native routine.
            using (var sampleInfoStream = NativeStructures.S_LSS_SAMPLE_INFO.Converter.CreateStream(new LSSSampleInfo(sampleInfo)))
            using (var inPeakTableStream = NativeStructures.S_LSS_PEAK_TBL.Converter.CreateStreamPtr(inPeakTable.ToArray()))
            using (var outWorkPeakTableStream = NativeStructures.S_LSS_PEAK_TBL.Converter.CreateStreamPtr(outWorkPeakTable))
            using (var quant = NativeStructures.S_LSS_QUANT.Converter.CreateStream(quantParam))
            {
                // The table count passed is inPeakTable.Count, the same length as both pointer
                // arrays.
                result = (IoModuleResult)Calc_AreaHeightPercent(sampleInfoStream.Handle,
                                                                quant.Handle,
                                                                inPeakTable.Count,
                                                                inPeakTableStream._ptrArray,
                                                                outWorkPeakTableStream._ptrArray);


                // Each stream's Handle is set to its _ptrArray entry before conversion, so the
                // result is read from the location held there. It is cloned while the stream is
                // still open.
                for (int ix = 0; ix < inPeakTable.Count; ix++)
                {
                    // 別の領域にあるデータをコピーする必要がある

                    // IOM CLI 退避
                    outWorkPeakTableStream._streamArray[ix].Handle = outWorkPeakTableStream._ptrArray[ix];
                    LSSPeakTable outPeakTable_ix = outWorkPeakTableStream._streamArray[ix].ConvertTo(true);
                    outPeakTable.Add(outPeakTable_ix.Clone());
                }

 
                // outPeakTable is already filled when this check runs. The failure branch only
                // logs and returns the same value as the final return.
                if (!Tool.Succeeded(result))
                {
                    // 事後処理
                    IoModuleLogger.Error(string.Format("Calc_AreaHeightPercent Failed.{0} = {1}", "result", result));
                    return result;
                }
            }//using

            // This return is reached when Tool.Succeeded accepts the native code.
            return result;
        }
        #endregion //Func interface wrapper functions
    }//class CalcFuncWrapper
}//namespace Calvetix.LabSolutions.IO.LSSDataProc
