/*
 * Gives a detector access to its calibration streams and builds per-level, per-trial calibration
 * point data from them. Each Initialize method creates a serializer for one named stream and
 * passes it to RegisterStreamSerializer. The calibration properties always go through
 * GetDetectorProc, so the serializers that are read and written are those of that detector.
 * Getters call Load before returning the serializer's data. Setters mark a serializer modified
 * only when the content changes. The curve lookups chain IsExistCalcurve, IsValidateCalCurve and
 * GetCalibCurve into TryGetCalibCurve, and GetCalibPoint uses it to take the blank offset from the
 * curve.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.LSS;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    public partial class LSSDataProcObject
    {
        /// <summary>
        /// ディテクタに紐づくデータファイルのストリームデータを含むクラス
        /// </summary>
        public partial class Detector : IStreamNameResolver
        {
            #region ------------字校正データ_定数/変数/プロパティ-----------

            // ストリーム名
            private const string STMN_LSS_QUANTITATIONPARAM = "Quantitation Parameter";
            /// <summary>
            /// Stream names given to the serializer constructors in the Initialize methods, so each
            /// serializer is bound to exactly one stream of the detector's data.
            /// </summary>
            private const string STMN_LSS_COMPOUNDTABLE = "Compound Table";
            private const string STMN_LSS_GROUPINGTABLE = "Grouping Table";
            private const string STMN_LSS_COMPOUNDRESULTS = "Compound Results";
            private const string STMN_LSS_GROUPINGRESULTS = "Grouping Results";
            private const string STMN_LSS_COLPERFORMPARAM = "Column Performance Param";
            private const string STMN_LSS_CALIBDATAFILE = "Calib Data File";
            private const string STMN_LSS_CALIBDATAINFO = "Calib Data Info";
            private const string STMN_LSS_COMPCALCURVEINFO = "Compound Calib Curve Info";
            private const string STMN_LSS_COMPCALPEAKINFO = "Compound Calib Peak Info";
            private const string STMN_LSS_GROUPCALCURVEINFO = "Grouping Calib Curve Info";
            private const string STMN_LSS_GROUPCALPEAKINFO = "Grouping Calib Peak Info";
            private const string STMN_PDAPURITYPARAM = "Purity Parameter";
            private const string STMN_LSS_RETENTIONINDEXPARAM = "Retention Index Param";
            private const string STMN_LSS_RETENTIONINDEXPARAM_ALT = "RIP";

            private LSSDetChInfoData _detChInfoData = null;
            /// <summary>
            /// Each serializer holds the data of one stream. The properties below reach these
            /// fields through the detector returned by GetDetectorProc, which may be another
            /// instance than this one.
            /// </summary>
            private CalibDataFileSerializer _CalibDataFileSerializer;
            private CalibCurveSerializer _compCalibCurveSerializer;
            private CalibPeakSerializer _compCalibPeakSerializer;
            private CalibCurveSerializer _groupCalibCurveSerializer;
            private CalibPeakSerializer _groupCalibPeakSerializer;
            private CalibDataInfoSerializer _CalibDataInfoSerializer;

            private List<Channel> _channels; //physStrmMem.lss.DetectorProcInfo
            private List<StreamSerializerBase> _streamSerializers;
            private const short ID_NOT_DELETE_CALIBDATAFILE = -100;

            /// <summary>
            /// 試料データファイル内の標準試料ファイルのみを読み込んだ場合はフラグを立てる。
            /// 又、該当フラグがtrueの場合はList save()直前に試料ファイルの自動削除はされない
            /// </summary>
            private bool m_bModCurve = false;

            #endregion ------------字校正データ_定数/変数/プロパティ-----------

            #region ------------下位定数/変数/プロパティ-----------

            /// <summary>
            /// Composite format with two placeholders; for example, formatting with 3 and 2 yields
            /// "....3.CH#2".
            /// </summary>
            private const string DefaultChannelParameterIdFormat = @"....{0}.CH#{1}";

            #region CompoundTable
            private CompoundTableSerializer _compoundTableSerializer;
            #endregion

            #region GroupTable
            private GroupTableSerializer _groupTableSerializer;
            #endregion

            #region CompoundResultsTable
            private CompoundResultsSerializer _compoundResultsSerializer;
            #endregion

            #region GroupResultsTable
            private GroupResultsSerializer _groupResultsSerializer;
            #endregion

            #region Quantitation Parameter
            private QuantitationParamSerializer _quantitationParamSerializer;
            #endregion

            #region ColPerform Parameter
            private ColPerformParamSerializer _colPerformParamSerializer;
            #endregion

            #region RetentionIndexParam

            private RetentionIndexParamSerializer _retentionIndexParamSerializer;
            #endregion

            #region PDA
            private PDADeconvolutionParamSerializer _pdaDeconvolutionTableSerializer;
            private PDAStandardSpectrumSerializer _pdaStandardSpectrumSerializer;
            #endregion

            #endregion ------------下位定数/変数/プロパティ-----------

            #region ------------Finalizer-----------

            #region Calibration Data File
            /// <summary>
            /// Null when GetDetectorProc finds no detector; in that case the setter does nothing,
            /// so an assignment is dropped without an error.
            /// </summary>
            public LSSCalibDataFile CalibDataFile
            {
                get
                {
                    return GetDetectorProc()?._CalibDataFileSerializer.CalibDataFile;
                }
                internal set
                {
                    var detector = GetDetectorProc();
                    if (detector is null)
                        return;
                    detector._CalibDataFileSerializer.CalibDataFile = value;
                }
            }

            private void InitializeCalibDataFileSerializer()
            {
                // Binds the serializer to the "Calib Data File" stream and registers it, so that
                // the stream takes part in the detector's stream handling.
                _CalibDataFileSerializer = new CalibDataFileSerializer(this, Detector.STMN_LSS_CALIBDATAFILE);
                RegisterStreamSerializer(_CalibDataFileSerializer);
            }

            /// <summary>
            /// 字校正データ振分け処理
            /// </summary>
            internal static byte[] SerializeCalibDataFile(
                ref NativeStructures.S_LSS_CAL_DATA_FILE.S_LSS_CAL_DATA_CORE calDataCore,
                LSSCalibDataFile calibDataFile,
                LSSCalibDataInfoDictionary calibDataInfo)
            {
                // Static pass-through; calDataCore goes by ref so that changes the serializer
                // makes to it are seen by the caller.
                return CalibDataFileSerializer.Serialize(ref calDataCore, calibDataFile, calibDataInfo);
            }

            /// <summary>
            /// 保存用LssObjファイナライザ
            /// </summary>
            /// <param name="calDataCore">校正データ先頭ストレージのストリーム</param>
            /// <param name="calibDataInfoDict">校正値ストリーム(servise用)</param>
            /// <returns>calibrationCurveIdsに保存されているガスID, 変更されたストリーム</returns>
            internal static (int[] calibrationCurveIds, byte[] stream) SerializeCalibDataInfo(
                NativeStructures.S_LSS_CAL_DATA_FILE.S_LSS_CAL_DATA_CORE calDataCore,
                LSSCalibDataInfoDictionary calibDataInfoDict)
            {
                // Unlike SerializeCalibDataFile, calDataCore is passed without ref here, and the
                // tuple from the serializer is returned unchanged.
                return CalibDataInfoSerializer.Serialize(calDataCore, calibDataInfoDict);
            }
            #endregion

            #region CalibDataInfo
            /// <summary>
            /// 用具体値
            /// </summary>
            internal LSSCalibDataInfoDictionary CalibDataInfo
            {
                get
                {
                    // Same redirection as CalibDataFile: null without a detector, and the setter
                    // does nothing in that case.
                    return GetDetectorProc()?._CalibDataInfoSerializer.CalibDataInfoDict;
                }
                set
                {
                    var detector = GetDetectorProc();
                    if (detector is null)
                        return;
                    detector._CalibDataInfoSerializer.CalibDataInfoDict = value;
                }
            }

            internal void SetCalibDataInfo(IEnumerable<LSSCalibDataInfo> calibDataInfoList)
            {
                // Keys are one-based (level, repetition) pairs built from zero-based indexes;
                // LevelIndex 0 with RepetitionIndex 2 becomes key (1, 3). Two entries with the
                // same pair make ToDictionary throw ArgumentException, and a null list throws
                // ArgumentNullException.
                CalibDataInfo = new LSSCalibDataInfoDictionary(calibDataInfoList.ToDictionary(info => (info.LevelIndex + 1, info.RepetitionIndex + 1)));
            }

            private void InitializeCalibDataInfoSerializer()
            {
                _CalibDataInfoSerializer = new CalibDataInfoSerializer(this, Detector.STMN_LSS_CALIBDATAINFO);
                RegisterStreamSerializer(_CalibDataInfoSerializer);
            }
            #endregion

            #region CalibCurve
            internal List<LSSCalibCurve> CalibCurves
            {
                get
                {
                    // An empty new list is returned when there is no detector or no compound curve
                    // serializer, so callers can always count or index-check the result.
                    var result = new List<LSSCalibCurve>();
                    var detector = GetDetectorProc();
                    if (detector?._compCalibCurveSerializer is null)
                    {
                        return result;
                    }
                    // Loads with true for the compound serializer, while the group properties load
                    // with false. Every read of this property runs Load again.
                    detector._compCalibCurveSerializer.Load(true);
                    result = detector._compCalibCurveSerializer.CalibCurves;
                    return result;
                }
                set
                {
                    var detector = GetDetectorProc();
                    if (detector?._compCalibCurveSerializer is null)
                    {
                        return;
                    }
                    // Loads before comparing so that the check is made against the stored curves
                    // rather than against data not yet read.
                    detector._compCalibCurveSerializer.Load(true);
                    // A null value skips SequenceEqual, which would throw on a null argument, and
                    // is always stored. Otherwise the curves are compared element by element with
                    // Equals.
                    if (value is null || Enumerable.SequenceEqual(detector._compCalibCurveSerializer.CalibCurves, value) is false)
                    {
                        detector._compCalibCurveSerializer.CalibCurves = value;
                        // Set only when the content differs, so assigning an equal list leaves the
                        // stream marked as unchanged.
                        detector._compCalibCurveSerializer.IsModified = true;
                    }
                }
            }

            private void InitializeCalibCurveSerializer()
            {
                // The third constructor argument is false for the compound serializers and true
                // for the group serializers.
                _compCalibCurveSerializer = new CalibCurveSerializer(this, Detector.STMN_LSS_COMPCALCURVEINFO, false);
                RegisterStreamSerializer(_compCalibCurveSerializer);
            }
            #endregion

            #region CalibPeak
            internal List<LSSCalibPeak> CalibPeaks
            {
                get
                {
                    // Same pattern as CalibCurves, applied to the compound calibration peaks: an
                    // empty list when unavailable, and Load(true) before every read.
                    var result = new List<LSSCalibPeak>();
                    var detector = GetDetectorProc();
                    if (detector?._compCalibPeakSerializer is null)
                    {
                        return result;
                    }
                    detector._compCalibPeakSerializer.Load(true);
                    result = detector._compCalibPeakSerializer.CalibPeaks;
                    return result;
                }
                set
                {
                    var detector = GetDetectorProc();
                    if (detector?._compCalibPeakSerializer is null)
                    {
                        return;
                    }
                    detector._compCalibPeakSerializer.Load(true);
                    // Null short-circuits the comparison and is stored. IsModified is raised only
                    // for a changed list.
                    if (value is null || Enumerable.SequenceEqual(detector._compCalibPeakSerializer.CalibPeaks, value) is false)
                    {
                        detector._compCalibPeakSerializer.CalibPeaks = value;
                        detector._compCalibPeakSerializer.IsModified = true;
                    }
                }
            }

            private void InitializeCalibPeakSerializer()
            {
                _compCalibPeakSerializer = new CalibPeakSerializer(this, Detector.STMN_LSS_COMPCALPEAKINFO, false);
                RegisterStreamSerializer(_compCalibPeakSerializer);
            }

            /// <summary>
            /// Group counterpart of CalibCurves. It reads the group curve serializer and calls Load
            /// with false.
            /// </summary>
            internal List<LSSCalibCurve> GroupCalibCurves
            {
                get
                {
                    List<LSSCalibCurve> result = new List<LSSCalibCurve>();
                    Detector detector = this.GetDetectorProc();
                    if (detector?._groupCalibCurveSerializer is null)
                    {
                        return result;
                    }
                    detector._groupCalibCurveSerializer.Load(false);
                    result = detector._groupCalibCurveSerializer.CalibCurves;
                    return result;
                }
                set
                {
                    Detector detector = this.GetDetectorProc();
                    if (detector?._groupCalibCurveSerializer is null)
                    {
                        return;
                    }
                    detector._groupCalibCurveSerializer.Load(false);
                    // Same change detection as the compound setter: only a null or a differing
                    // list replaces the stored curves and sets IsModified.
                    if (value is null || Enumerable.SequenceEqual(detector._groupCalibCurveSerializer.CalibCurves, value) is false)
                    {
                        detector._groupCalibCurveSerializer.CalibCurves = value;
                        detector._groupCalibCurveSerializer.IsModified = true;
                    }
                }
            }

            private void InitializeGroupCalibCurveSerializer()
            {
                _groupCalibCurveSerializer = new CalibCurveSerializer(this, Detector.STMN_LSS_GROUPCALCURVEINFO, true);
                RegisterStreamSerializer(_groupCalibCurveSerializer);
            }
            #endregion

            #region GroupCalibPeak
            /// <summary>
            /// Group counterpart of CalibPeaks, loading with false before each read and each
            /// comparison.
            /// </summary>
            internal List<LSSCalibPeak> GroupCalibPeaks
            {
                get
                {
                    List<LSSCalibPeak> result = new List<LSSCalibPeak>();
                    Detector detector = this.GetDetectorProc();
                    if (detector?._groupCalibPeakSerializer is null)
                    {
                        return result;
                    }
                    detector._groupCalibPeakSerializer.Load(false);
                    result = detector._groupCalibPeakSerializer.CalibPeaks;
                    return result;
                }
                set
                {
                    Detector detector = this.GetDetectorProc();
                    if (detector?._groupCalibPeakSerializer is null)
                    {
                        return;
                    }
                    detector._groupCalibPeakSerializer.Load(false);
                    if (value is null || Enumerable.SequenceEqual(detector._groupCalibPeakSerializer.CalibPeaks, value) is false)
                    {
                        detector._groupCalibPeakSerializer.CalibPeaks = value;
                        detector._groupCalibPeakSerializer.IsModified = true;
                    }
                }
            }

            private void InitializeGroupCalibPeakSerializer()
            {
                // Bound to the "Grouping Calib Peak Info" stream with true as the third argument,
                // like the group curve serializer.
                _groupCalibPeakSerializer = new CalibPeakSerializer(this, Detector.STMN_LSS_GROUPCALPEAKINFO, true);
                RegisterStreamSerializer(_groupCalibPeakSerializer);
            }
            #endregion

            #endregion ------------Finalizer-----------

            #region ------------精校正データ解析-----------
            /// <summary>
            /// 精校正データの検出 ＋ 指標を算出
            /// 2020/10/01
            /// </summary>
            /// <param name="calibPointInfoDic">レベルNoごとの校正点情報</param>
            /// <param name="compId">化合物ID</param>
            public IoModuleResult GetCalibPoint(out Dictionary<short, CalibPointInfo> calibPointInfoDic, short compId)
            {
                // The curve may be null when none exists or is valid. Its blank_offset then counts
                // as 0 in the static overload.
                LSSCalibCurve calibCurve = TryGetCalibCurve(compId);
                // When GetCalInfo fails for this compound, an empty peak list is used instead. The
                // static overload then returns an empty dictionary, with S_OK if compId passes its
                // check.
                if (Tool.Failed(GetCalInfo(-1, compId, out var calibPeaks)))
                {
                    calibPeaks = new List<LSSCalibPeak>();
                }
                // The method file name is passed so that the data file of each trial can be looked
                // up next to the method file.
                return GetCalibPoint(out calibPointInfoDic, compId, CompoundTable, CalibDataFile, calibCurve, calibPeaks, QuantitationParam, this.LSSDataProc.ParamProc._fileObj.FileName);
            }

            internal static IoModuleResult GetCalibPoint(
                out Dictionary<short, CalibPointInfo> calibPointInfoDic,
                short compId,
                LSSCompoundTable compoundTable,
                LSSCalibDataFile calibDataFile,
                LSSCalibCurve calibCurve,
                List<LSSCalibPeak> calibPeaks,
                QuantitationParam quantitationParam,
                string methodFilePath)
            {
                // Assigned before any check, so the out dictionary is non-null even when
                // E_INVALIDARG is returned.
                calibPointInfoDic = new Dictionary<short, CalibPointInfo>();
                // compId is one-based and indexes Rows[compId - 1]. -1 and any id above the row
                // count are rejected.
                if (-1 == compId || compoundTable.Rows.Count < compId)
                {
                    return IoModuleResult.E_INVALIDARG;
                }
                // A duplicate id_no among the rows makes ToDictionary throw ArgumentException.
                var rows = compoundTable.Rows.ToDictionary(row => row.id_no);
                // A positive nStd_id redirects to the row whose id_no equals it. That row then
                // supplies Type and factor_k. For example, compound 3 with nStd_id 1 uses row
                // id_no 1. A missing id_no throws KeyNotFoundException.
                var tableRow = compoundTable.Rows[compId - 1].nStd_id > 0
                    ? rows[compoundTable.Rows[compId - 1].nStd_id]
                    : null;
                tableRow ??= compoundTable.Rows[compId - 1]; // 標準試料を共有しない場合nStd_idは参照のみに利用し間接参照しない

                calibPeaks ??= new List<LSSCalibPeak>();
                // Area ratios and conc_std divisions apply only when the mode is internal standard
                // and the resolved row is not itself an internal standard. In every other case,
                // raw areas and plain concentrations are used.
                bool useInternalStandard = quantitationParam.Mode == QuantitationMode.InternalStandard;
                bool isInternalStandard = tableRow.Type.IsInternalStandard();
                bool isWithInternalStandardCalibLine = useInternalStandard && !isInternalStandard;
                bool useOffsetCorrection = quantitationParam.UseOffsetCorrect == 1;
                // With no curve the offset is 0, so offset correction has no effect.
                double blankOffiset = calibCurve is null ? 0 : calibCurve.blank_offset;
                bool useDilutionFactor = quantitationParam.UseDilfactor == 1;
                bool isExternalStandardFormula = quantitationParam.Mode == QuantitationMode.ExternalStandard;
                // Concentrations are scaled by sample amount only in external standard mode with
                // UseDilfactor other than 1.
                bool useDilutionFactorRowInfo = !useDilutionFactor && isExternalStandardFormula;
                var result = IoModuleResult.S_OK;
                for (int calLevel = 0; calLevel < calibPeaks.Count; calLevel++)
                {
                    var peak = calibPeaks[calLevel];
                    // av_times is indexed by the one-based level_no. It gives the number of trials
                    // read for this level, which also bounds the inner loop.
                    var trialCount = calibDataFile.av_times[peak.level_no - 1];
                    // Example: av_area_ratio 0.8 with blank_offset 0.1 and offset correction on
                    // gives a response of 0.7.
                    double areaHeightOrAreaHeightRatio = (useInternalStandard && !isInternalStandard) ? peak.av_area_ratio : peak.av_area_raw;
                    if (useOffsetCorrection)
                    {
                        areaHeightOrAreaHeightRatio -= blankOffiset;
                    }
                    bool isLevelEnable = peak.de_flag == 0;
                    // An enabled level (de_flag 0) uses the stored average. A disabled level
                    // averages the first trialCount sample amounts; for example, amounts 100, 98
                    // and 102 with trialCount 2 give 99.
                    float sampleAmount = isLevelEnable
                        ? peak.av_smpl_amount
                        : peak.smpl_amount.Take(trialCount).Average();
                    // Example: conc 10 with sampleAmount 99 gives 9.9. The factor_k of 2 on the
                    // next line then makes it 19.8.
                    double avConc = useDilutionFactorRowInfo
                        ? peak.conc * sampleAmount / 100d
                        : peak.conc;
                    avConc *= tableRow.factor_k;
                    // AreaHeightAverage keeps the uncorrected average, whereas
                    // CalibrationCurveAverageResponse has the offset subtracted. AvAreaRF is the
                    // corrected response divided by conc. In the internal standard case the
                    // concentration is divided by conc_std; for example, 19.8 with conc_std 4
                    // gives 4.95.
                    CalibPointInfo infoLevel = new CalibPointInfo()
                    {
                        AreaHeightAverage = (useInternalStandard && !isInternalStandard) ? peak.av_area_ratio : peak.av_area_raw,
                        AvAreaRatio = peak.av_area_ratio,
                        AvAreaRaw = peak.av_area_raw,
                        AvAreaRF = (float)(areaHeightOrAreaHeightRatio / peak.conc),
                        CalibrationCurveAverageConcentration = (useInternalStandard && !isInternalStandard)
                            ? (avConc / peak.conc_std)
                            : avConc,
                        CalibrationCurveAverageResponse = areaHeightOrAreaHeightRatio,
                        Conc = peak.conc_calculated,
                        ConcRatio = (useInternalStandard && !isInternalStandard) ? (peak.conc / peak.conc_std) : peak.conc,
                        ConcStd = peak.conc,
                        LevelNo = peak.level_no,
                        Enable = isLevelEnable,
                    };

                    // Trials are one-based, and every per-trial array is read at trial - 1.
                    for (short trial = 1; trial <= trialCount; trial++)
                    {
                        string dataPath = string.Empty;
                        // result is overwritten on each trial, so the method returns the outcome
                        // of the last GetFileName call. A failed lookup only leaves DataPath empty
                        // and does not stop the loop.
                        result = calibDataFile.GetFileName(peak.level_no, trial, out string calibDataPath, out string calibDataName);
                        if (Tool.Succeeded(result))
                        {
                            // TrimEnd removes trailing backslashes so that GetFileName yields the
                            // last path segment; "cal\std1.lcd\" gives "std1.lcd".
                            GenerateSafeFileName(out dataPath, calibDataPath, Path.GetFileName(calibDataPath.TrimEnd('\\')), methodFilePath, false);
                        }
                        // The response here is computed as area_raw / area_is, while the
                        // AreaHeight field below takes the stored area_ratio. Only this computed
                        // value has the offset subtracted.
                        double areaHeight = (useInternalStandard && !isInternalStandard) ? peak.area_raw[trial - 1] / peak.area_is[trial - 1] : peak.area_raw[trial - 1];
                        if (useOffsetCorrection)
                        {
                            areaHeight -= blankOffiset;
                        }
                        // Uses this trial's own sample amount rather than the level average; for
                        // example, amount 98 with conc 10 gives 9.8, before factor_k is applied.
                        double conc = useDilutionFactorRowInfo ? peak.smpl_amount[trial - 1] / 100d * peak.conc : peak.conc;
                        conc *= tableRow.factor_k;
                        var calibPoint = new CalibPoint()
                        {
                            AreaHeight = (useInternalStandard && !isInternalStandard) ? peak.area_ratio[trial - 1] : peak.area_raw[trial - 1],
                            AreaIs = peak.area_is[trial - 1],
                            AreaRatio = peak.area_ratio[trial - 1],
                            AreaRaw = peak.area_raw[trial - 1],
                            Enable = peak.IsEnable(trial),
                            RF = infoLevel.ConcRatio != 0 ? peak.area_ratio[trial - 1] / infoLevel.ConcRatio : 0,
                            CalibrationCurveResponse = areaHeight,
                            CalibrationCurveConcentration = (useInternalStandard && !isInternalStandard) ? conc / peak.conc_std : conc,
                            DataPath = dataPath,
                        };
                        infoLevel.CalibPointList.Add(calibPoint);
                    }
                    // Keyed by level_no, so a later peak with the same level number replaces the
                    // earlier entry.
                    calibPointInfoDic[peak.level_no] = infoLevel;
                }
                return result;
            }

            public IoModuleResult GetCalibPointGroup(out Dictionary<short, CalibPointInfo> calibPointInfoDic, short groupId)
            {
                // Group counterpart of the compound GetCalibPoint: a null curve gives a zero
                // offset, and a failed GetGroupCalInfo gives an empty peak list.
                LSSCalibCurve calibCurve = TryGetGroupCalibCurve(groupId);
                if (Tool.Failed(GetGroupCalInfo(-1, groupId, out var calibPeaks)))
                {
                    calibPeaks = new List<LSSCalibPeak>();
                }
                return GetCalibPointGroup(out calibPointInfoDic, groupId, GroupingTableParam, CalibDataFile, calibCurve, calibPeaks, QuantitationParam, this.LSSDataProc.ParamProc._fileObj.FileName);
            }

            internal static IoModuleResult GetCalibPointGroup(
                out Dictionary<short, CalibPointInfo> calibPointInfoDic,
                short groupId,
                LSSGroupingTableParam groupingTableParam,
                LSSCalibDataFile calibDataFile,
                LSSCalibCurve calibCurve,
                List<LSSCalibPeak> calibPeaks,
                QuantitationParam quantitationParam,
                string methodFilePath)
            {
                // Same steps as GetCalibPoint, with three differences. Rows are resolved through
                // is_grno and group_no. The checks compare the numeric codes Method 3 and 4 and
                // row types 2 and 4 where the compound version uses QuantitationMode values and
                // IsInternalStandard. No factor_k scaling is applied.
                calibPointInfoDic = new Dictionary<short, CalibPointInfo>();
                if (-1 == groupId || groupingTableParam.Rows.Count < groupId)
                {
                    return IoModuleResult.E_INVALIDARG;
                }
                var rows = groupingTableParam.Rows.ToDictionary(row => row.group_no);
                // A positive is_grno redirects to the row with that group_no. A missing group_no
                // throws KeyNotFoundException.
                var tableRow = groupingTableParam.Rows[groupId - 1].is_grno > 0
                    ? rows[groupingTableParam.Rows[groupId - 1].is_grno]
                    : null;
                tableRow ??= groupingTableParam.Rows[groupId - 1];// 標準試料を共有しない場合nStd_idは参照のみに利用し間接参照しない
                calibPeaks ??= new List<LSSCalibPeak>();
                bool useInternalStandard = quantitationParam.Method == 3;
                bool isInternalStandard = tableRow.type == 2 || tableRow.type == 4;
                bool useOffsetCorrection = quantitationParam.UseOffsetCorrect == 1;
                double blankOffiset = calibCurve is null ? 0 : calibCurve.blank_offset;
                bool useDilutionFactor = quantitationParam.UseDilfactor == 1;
                bool isExternalStandardFormula = quantitationParam.Method == 4;
                bool useDilutionFactorRowInfo = !useDilutionFactor && isExternalStandardFormula;
                var result = IoModuleResult.S_OK;
                for (int calLevel = 0; calLevel < calibPeaks.Count; calLevel++)
                {
                    var peak = calibPeaks[calLevel];
                    var trialCount = calibDataFile.av_times[peak.level_no - 1];
                    double areaHeightOrAreaHeightRatio = (useInternalStandard && !isInternalStandard) ? peak.av_area_ratio : peak.av_area_raw;
                    if (useOffsetCorrection)
                    {
                        areaHeightOrAreaHeightRatio -= blankOffiset;
                    }
                    bool isLevelEnable = peak.de_flag == 0;
                    float sampleAmount = isLevelEnable
                        ? peak.av_smpl_amount
                        : peak.smpl_amount.Take(trialCount).Average();
                    // Unlike the compound version, avConc is not multiplied by a row factor, so it
                    // stays as conc or as conc × sample amount / 100.
                    double avConc = useDilutionFactorRowInfo
                        ? peak.conc * sampleAmount / 100d
                        : peak.conc;
                    CalibPointInfo infoLevel = new CalibPointInfo()
                    {
                        AreaHeightAverage = (useInternalStandard && !isInternalStandard) ? peak.av_area_ratio : peak.av_area_raw,
                        AvAreaRatio = peak.av_area_ratio,
                        AvAreaRaw = peak.av_area_raw,
                        AvAreaRF = (float)(areaHeightOrAreaHeightRatio / peak.conc),
                        CalibrationCurveAverageConcentration = (useInternalStandard && !isInternalStandard)
                            ? (avConc / peak.conc_std)
                            : avConc,
                        CalibrationCurveAverageResponse = areaHeightOrAreaHeightRatio,
                        Conc = peak.conc_calculated,
                        ConcRatio = (useInternalStandard && !isInternalStandard) ? (peak.conc / peak.conc_std) : peak.conc,
                        ConcStd = peak.conc,
                        LevelNo = peak.level_no,
                        Enable = isLevelEnable,
                    };

                    for (short trial = 1; trial <= trialCount; trial++)
                    {
                        string dataPath = string.Empty;
                        // As in the compound version, the last trial's GetFileName outcome becomes
                        // the returned result.
                        result = calibDataFile.GetFileName(peak.level_no, trial, out string calibDataPath, out string calibDataName);
                        if (Tool.Succeeded(result))
                        {
                            GenerateSafeFileName(out dataPath, calibDataPath, Path.GetFileName(calibDataPath.TrimEnd('\\')), methodFilePath, false);
                        }
                        double areaHeight = (useInternalStandard && !isInternalStandard) ? peak.area_raw[trial - 1] / peak.area_is[trial - 1] : peak.area_raw[trial - 1];
                        if (useOffsetCorrection)
                        {
                            areaHeight -= blankOffiset;
                        }
                        // Per-trial concentration without factor_k; for example, sample amount 98
                        // with conc 10 gives 9.8.
                        double conc = useDilutionFactorRowInfo ? peak.smpl_amount[trial - 1] / 100d * peak.conc : peak.conc;
                        var calibPoint = new CalibPoint()
                        {
                            AreaHeight = (useInternalStandard && !isInternalStandard) ? peak.area_ratio[trial - 1] : peak.area_raw[trial - 1],
                            AreaIs = peak.area_is[trial - 1],
                            AreaRatio = peak.area_ratio[trial - 1],
                            AreaRaw = peak.area_raw[trial - 1],
                            Enable = peak.IsEnable(trial),
                            RF = infoLevel.ConcRatio != 0 ? peak.area_ratio[trial - 1] / infoLevel.ConcRatio : 0,
                            CalibrationCurveResponse = areaHeight,
                            CalibrationCurveConcentration = (useInternalStandard && !isInternalStandard) ? conc / peak.conc_std : conc,
                            DataPath = dataPath,
                        };
                        infoLevel.CalibPointList.Add(calibPoint);
                    }
                    calibPointInfoDic[peak.level_no] = infoLevel;
                }
                return result;
            }

            /// <summary>
            /// 標準試料データファイルのパスを決定する
            /// </summary>
            /// <param name="dataPath">Data file name to be return.</param>
            /// <param name="calibDataPath">CALIB DATA FILE NAME in LSS_CAL_DATA_FILE</param>
            /// <param name="calibDataName">CALIB DATA NAME in LSS_CAL_DATA_FILE</param>
            /// <param name="methodPath">Method path name</param>
            /// <param name="alwaysReturnLogicalFilePath">true to return DataInfo.calibration_filename(calibDataPath), false to return the same directory as method file.</param>
            internal static void GenerateSafeFileName(out string dataPath, string calibDataPath, string calibDataName, string methodPath, bool alwaysReturnLogicalFilePath)
            {
                // The stored calibration path is the default, and it is kept whenever no existing
                // file is found next to the method file.
                dataPath = calibDataPath;
                bool isFileExist = false;
                if (!string.IsNullOrEmpty(methodPath))
                {
                    // The candidate is the method file's directory joined with the data file name;
                    // "proj\m1.lcm" with "std1.lcd" gives "proj\std1.lcd".
                    dataPath = Path.GetDirectoryName(methodPath);
                    dataPath = Path.Combine(dataPath, calibDataName);
                    // File.Exists returns false rather than throwing for a path that cannot be
                    // checked. The existence probe runs even when alwaysReturnLogicalFilePath is
                    // true.
                    isFileExist = File.Exists(dataPath);
                }
                // The candidate survives only when it exists and the caller did not ask for the
                // stored path.
                if (alwaysReturnLogicalFilePath || !isFileExist)
                {
                    dataPath = calibDataPath;
                }
            }
            #endregion

            #region ------------外郎条件近似用校正データ解析-----------
            /// <summary>
            /// 近似パラメータを保持するオブジェクトを返す
            /// </summary>
            /// <param name="id">ガスID</param>
            public (IoModuleResult, LSSCalibCurve) GetCalCurve(short id)
            {
                IoModuleResult result = IoModuleResult.E_FAIL;
                LSSCalibCurve pcalCurve = null;
                // id is one-based and must be within both id_max and the loaded curve count. Each
                // CalibCurves access here runs Load(true) again.
                if (id <= 0 || CalibDataFile.id_max < id || CalibCurves.Count < id)
                {
                    result = IoModuleResult.E_INVALIDARG;
                }
                else
                {
                    // Returns the list element without Clone, whereas GetCalibCurve hands back a
                    // copy made by Clone.
                    pcalCurve = CalibCurves[id - 1];
                    result = IoModuleResult.S_OK;
                }
                return (result, pcalCurve);
            }

            /// <summary>
            /// 検量線が作成済みかを返す
            /// </summary>
            public IoModuleResult IsExistCalcurve()
            {
                IoModuleResult result = IoModuleResult.S_FALSE;
                // S_FALSE when there is no calibration data file, or when compounds exist but
                // make_calib_curve is 0, or when groups exist but make_calib_curve_group is 0.
                // With id_max and gr_max both 0, a present data file gives S_OK.
                if (CalibDataFile == null
                    || (CompoundTable.id_max != 0 && CalibDataFile.make_calib_curve == 0)
                    || (GroupingTableParam.gr_max != 0 && CalibDataFile.make_calib_curve_group == 0))
                {
                    result = IoModuleResult.S_FALSE;
                }
                else
                {
                    result = IoModuleResult.S_OK;
                }
                return result;
            }

            /// <summary>
            /// 化合物の検量線が有効かを返す。idが0のときはいずれかが有効かを返す
            /// </summary>
            public IoModuleResult IsValidateCalCurve(short id)
            {
                // These checks come before the argument check, so with no curves even an
                // out-of-range id returns S_FALSE rather than E_INVALIDARG.
                if (CalibDataFile.id_max <= 0 || CalibCurves.Count == 0)
                {
                    return IoModuleResult.S_FALSE;
                }
                if (CalibDataFile.id_max < id || id < 0)
                {
                    return IoModuleResult.E_INVALIDARG;
                }
                IoModuleResult result = IoModuleResult.S_FALSE;
                // A curve counts as valid when its id_no is nonzero; for example, id 2 with
                // CalibCurves[1].id_no 0 gives S_FALSE.
                if (id > 0)
                {
                    if (CalibCurves[id - 1].id_no != 0)
                    {
                        result = IoModuleResult.S_OK;
                    }
                }
                else
                {
                    // With id 0, the first id_max curves are scanned and the scan stops at the
                    // first valid one. The getter, and so Load(true), runs on each iteration.
                    for (int i = 0; i < CalibDataFile.id_max; i++)
                    {
                        if (CalibCurves[i].id_no != 0)
                        {
                            result = IoModuleResult.S_OK;
                            break;
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// グループの検量線が有効かを返す。groupが0のときはいずれかが有効かを返す
            /// </summary>
            public IoModuleResult IsValidateCalCurve_Group(short group)
            {
                // Group version of IsValidateCalCurve, bounded by group_max and using
                // GroupCalibCurves, which loads with false.
                if (CalibDataFile.group_max <= 0 || GroupCalibCurves.Count == 0)
                {
                    return IoModuleResult.S_FALSE;
                }
                if (CalibDataFile.group_max < group || group < 0)
                {
                    return IoModuleResult.E_INVALIDARG;
                }
                IoModuleResult result = IoModuleResult.S_FALSE;
                if (group > 0)
                {
                    if (GroupCalibCurves[group - 1].id_no != 0)
                    {
                        result = IoModuleResult.S_OK;
                    }
                }
                else
                {
                    // With group 0, S_OK is returned as soon as any of the first group_max group
                    // curves has a nonzero id_no.
                    for (int i = 0; i < CalibDataFile.group_max; i++)
                    {
                        if (GroupCalibCurves[i].id_no != 0)
                        {
                            result = IoModuleResult.S_OK;
                            break;
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// 化合物の検量線の複製を返す
            /// </summary>
            public (IoModuleResult, LSSCalibCurve) GetCalibCurve(short id)
            {
                IoModuleResult result = IoModuleResult.E_FAIL;
                LSSCalibCurve calibCurve = null;
                // Same one-based bounds as GetCalCurve, checked against id_max and the curve
                // count.
                if (CalibDataFile.id_max < id || id <= 0 || CalibCurves.Count < id)
                {
                    result = IoModuleResult.E_INVALIDARG;
                }
                else
                {
                    // Clone is used so that the caller gets a copy rather than the stored list
                    // element.
                    calibCurve = CalibCurves[id - 1].Clone();
                    result = IoModuleResult.S_OK;
                }
                return (result, calibCurve);
            }

            public LSSCalibCurve TryGetCalibCurve(short id)
            {
                // The three checks run in order, and any result other than S_OK gives null.
                // GetCalibPoint relies on this null to treat the blank offset as 0.
                if (IsExistCalcurve() != IoModuleResult.S_OK)
                {
                    return null;
                }
                if (IsValidateCalCurve(id) != IoModuleResult.S_OK)
                {
                    return null;
                }
                var (result, calibCurve) = GetCalibCurve(id);
                if (result != IoModuleResult.S_OK)
                {
                    return null;
                }
                return calibCurve;
            }

            /// <summary>
            /// グループの検量線の複製を返す
            /// </summary>
            public (IoModuleResult, LSSCalibCurve) GetGroupCalibCurve(short group)
            {
                IoModuleResult result = IoModuleResult.E_FAIL;
                LSSCalibCurve calibCurve = null;
                // Same one-based bounds as GetCalibCurve, checked against group_max and the group
                // curve count.
                if (CalibDataFile.group_max < group || group <= 0 || GroupCalibCurves.Count < group)
                {
                    result = IoModuleResult.E_INVALIDARG;
                }
                else
                {
                    calibCurve = GroupCalibCurves[group - 1].Clone();
                    result = IoModuleResult.S_OK;
                }
                return (result, calibCurve);
            }

            public LSSCalibCurve TryGetGroupCalibCurve(short group)
            {
                // Needs the calibration curves to exist and the group curve to be valid before
                // GetGroupCalibCurve copies it. Any other outcome gives null, which
                // GetCalibPointGroup treats as a zero offset.
                if (IsExistCalcurve() != IoModuleResult.S_OK)
                {
                    return null;
                }
                if (IsValidateCalCurve_Group(group) != IoModuleResult.S_OK)
                {
                    return null;
                }
                var (result, calibCurve) = GetGroupCalibCurve(group);
                if (result != IoModuleResult.S_OK)
                {
                    return null;
                }
                return calibCurve;
            }
            #endregion
        }
    }
}
