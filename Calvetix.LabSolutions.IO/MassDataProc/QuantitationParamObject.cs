/*
 * Holds one set of quantitation parameters and moves it between memory and two binary layouts kept
 * in compound-file storage. The LCMS path reads and writes a QuantitationParam directly, field by
 * field. The GCMS path goes through S_QUANT: LoadS_QUANT or InitS_QUANT fill the record,
 * ConvertFromS_QUANT turns it into a QuantitationParam_forGCMS, and ConvertToS_QUANT plus
 * SaveS_QUANT make the reverse trip. Both load paths overwrite or replace the single _quantParam
 * field, and both force the identify priority and contamination limit to fixed defaults. Defaults
 * depend on the mass type, so it must be set before a load or GetQuantParamRef builds them.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal partial class QuantitationParamObject
    {
        /// <summary>
        /// Changed only by SetModifiedFlag and ClearModifiedFlag. Loading, SetQuantParam, CopyFrom
        /// and edits made through GetQuantParamRef leave it as it was, so callers must set it
        /// themselves after a change.
        /// </summary>
        public bool IsModified { get; private set; }
        /// <summary>
        /// True as soon as a parameter object exists, whether it came from a stream, from defaults
        /// or from SetQuantParam. DeleteQuantParam resets values but keeps the object, so nothing
        /// in this class turns this back to false.
        /// </summary>
        public bool IsLoading
        {
            get
            {
                if (_quantParam == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// The mass type chosen here decides the DefaultProcTimeRt that SetInitialData_QuantParam
        /// writes. No parameter object is created until a load, set or copy call.
        /// </summary>
        internal QuantitationParamObject(MassType massType)
        {
            _massType = massType;
        }

        /// <summary>
        /// Affects only defaults built afterwards; a parameter object already held keeps its
        /// DefaultProcTimeRt.
        /// </summary>
        internal void SetMassType(MassType massType)
        {
            _massType = massType;
        }

        internal void SetModifiedFlag()
        {
            IsModified = true;
        }

        internal void ClearModifiedFlag()
        {
            IsModified = false;
        }

        /// <summary>
        /// Whatever the mass type, this entry reads the LCMS layout. The GCMS record is read by
        /// LoadQuantParam_forGCMS, which takes a storage object instead of a stream.
        /// </summary>
        internal IoModuleResult LoadQuantParam(IStream stream)
        {
            return LoadQuantParam_forLCMS(stream);
        }

        /// <summary>
        /// Name of the stream inside the storage that LoadQuantParam_forGCMS reads and SaveS_QUANT
        /// writes.
        /// </summary>
        private const string STMN_QUANTITATIONPARAM = "Quantitation Param";

        /// <summary>
        /// These two replace whatever identify priority and maximum contamination a file holds:
        /// both loaders and both initializers put 9 and 20 there.
        /// </summary>
        private const int DEF_IDENT_PRIORITY = 9;
        private const int DEF_IDENT_TENTPEAKMAX = 20;

        /// <summary>
        /// Codes of the make_group_calib field in the GCMS record. On load, any other stored value
        /// is turned into MAKECALCURVE_GROUP_ON.
        /// </summary>
        private const int MAKECALCURVE_GROUP_OFF = 1;
        private const int MAKECALCURVE_GROUP_ON = 2;
        private const int DEFAULT_REFION_BAND = 30;
        private const int USE_GROUPING = 2;
        private const int DEF_CHANGEDILUTIONFACTOR = 1;


        /// <summary>
        /// Dilution-factor codes. InitS_QUANT uses USE_DILFACTOR_TO_CONC for a record built from
        /// scratch, while SetInitialData_QuantParam uses DEF_CHANGEDILUTIONFACTOR, which has the
        /// same value 1.
        /// </summary>
        private const int USE_DILFACTOR_TO_CONC = 1;
        private const int USE_DILFACTOR_NOTUSE = 2;
        private const int USE_DILFACTOR_TO_CURVE_AREA = 10;
        private const int USE_DILFACTOR_TO_CURVE_CONC = 11;

        /// <summary>
        /// Default codes shared by InitS_QUANT and SetInitialData_QuantParam, so a fresh GCMS
        /// record and a fresh in-memory object start with the same method, calculation basis,
        /// curve, weighting and window type.
        /// </summary>
        private const int METHOD_EXTERNAL_STD = 4;
        private const int CALC_BY_AREA = 1;
        private const int WEIGHTED_REG_NONE = 1;
        private const int ZERO_THROUGH_NO = 1;
        private const int WB_FLAG_WINDOW = 1;
        private const int USE_REFIONS = 1;
        private const int NOUSE_SINDEX = 2;
        private const int IDENT_MODE_ABSOLUTE = 1;
        private const int LIBSEARCH_FORWARD = 0;
        private const int IDENTIFY_MODE_NOCHANGE = 0;
        private const int IPROC_MODE_NOCHANGE = 0;
        private const int IREFP_MODE_NOCHANGE = 0;
        private const int CONC_DECIMAL_NUMBER = 1;
        private const int NOUSE_GROUPING = 1;

        /// <summary>
        /// Calibration curve codes. In the GCMS record a spline curve is stored as CURVE_AVE_RFF
        /// (6) and read back as 5, while codes 0 to 4 pass through unchanged.
        /// </summary>
        private const short SEARCHMODE_REVERSE = 1;
        private const short CURVE_DEFAULT = 0;
        private const short CURVE_SQUERE = 1;
        private const short CURVE_MULTI = 2;
        private const short CURVE_2NDORDER = 3;
        private const short CURVE_3RDORDER = 4;
        private const short CURVE_SPLINE = 5;
        private const short CURVE_AVE_RFF = 6;
        private const short CURVE_EPA_CLP = 16;

        /// <summary>
        /// The one parameter object; null until a load, SetQuantParam or CopyFrom from a loaded
        /// source. After a GCMS load it holds a QuantitationParam_forGCMS.
        /// </summary>
        private QuantitationParam _quantParam;
        private MassType _massType;

        /// <summary>
        /// Mirror of the binary GCMS record. LoadS_QUANT and SaveS_QUANT move the fields in a fixed
        /// order, and that call order, not the declaration order here, defines the format. As read,
        /// the record is 362 bytes: nine shorts, 14 reserved bytes, an 8-byte unit, 64 floats, four
        /// shorts, one int, twenty shorts and 14 reserved bytes.
        /// </summary>
        private class S_QUANT
        {
            public short method;
            public short calc_by;
            public short function;
            public short weighted_regression;
            public short zero_through;
            public short level_max;
            public short yaxis_type;
            public short make_group_calib;
            public short use_dilfactor;

            //14 bytes reserved
            public string unit; //8 bytes
            /// <summary>
            /// Holds 64 entries once LoadS_QUANT, InitS_QUANT or ConvertToS_QUANT has filled it.
            /// </summary>
            public float[] conc;
            public short wb_flag;
            public short ref_window;
            public short targ_window;
            public short identify_priority;
            public int default_band;
            public short use_refions;
            public short use_sindex;
            public short default_ar_mode;
            public short min_si;            //new 2005.12.08  MergeSpecCmp

            public short rt_replace_mode;
            public short proct_replace_mode;
            public short ionratio_replace_mode;

            public short default_ion_ratio;
            public short figure_mode;	/* 68h: old bung_mode*/
            public short signif_figure;
            public short irefp_identify_mode;
            public short delete_groupingprocess;//バージョンアップにより4byte減らす
            public short idenfify_contamination; //06.01.26 汚染物質残存濃度確認

            public short max_contamination;      //06.01.26 汚染物質残存濃度確認

            public short search_identresult;
            public short multi_peak_identify;

            public short nThreshold;
            public short nBThreshold;

            //そのほかの整理番号
            public short reverse_search;
            public short quant_event;
            //14 bytes reserved

            public S_QUANT()
            {
            }
        }
        /// <summary>
        /// Adds the GCMS threshold fields and the stored default_ar_mode to the shared parameter
        /// type, so nThreshold and nBThreshold survive a load and save round trip.
        /// </summary>
        private class QuantitationParam_forGCMS : QuantitationParam
        {
            public short nThreshold;
            public short nBThreshold;
            public short default_ar_mode;
        }

        /// <summary>
        /// Resets the held object to defaults in place instead of dropping it. Nonzero ion ratios
        /// also survive, because SetInitialData_QuantParam fills them only when they are zero.
        /// </summary>
        private void DeleteQuantParam()
        {
            if (_quantParam != null)
            {
                SetInitialData_QuantParam(_quantParam);
            }
        }
        /// <summary>
        /// Creates a plain QuantitationParam only when none exists. It returns S_OK in every case,
        /// so the success checks of its callers always pass.
        /// </summary>
        private IoModuleResult AllocQuantParam()
        {
            var result = IoModuleResult.S_OK;
            if (_quantParam == null)
            {
                _quantParam = new QuantitationParam();
            }
            return result;
        }
        /// <summary>
        /// Fills an object with the shared defaults. The retention-time processing default depends
        /// on _massType, so the mass type must be set first.
        /// </summary>
        private void SetInitialData_QuantParam(QuantitationParam quantParam)
        {
            short wk_def_ident_priority = DEF_IDENT_PRIORITY;
            short wk_def_max_contamination = DEF_IDENT_TENTPEAKMAX;

            quantParam.Method = METHOD_EXTERNAL_STD;
            quantParam.CalcBy = CALC_BY_AREA;
            quantParam.Function = CURVE_SQUERE;
            quantParam.WeightedRegression = WEIGHTED_REG_NONE;
            quantParam.ZeroThrough = ZERO_THROUGH_NO;
            quantParam.LevelMax = 5;
            quantParam.UseDilfactor = DEF_CHANGEDILUTIONFACTOR;
            quantParam.UnitName = "ppm";
            quantParam.WbFlag = WB_FLAG_WINDOW;
            quantParam.RefWindow = 500;
            quantParam.TargWindow = 500;
            quantParam.IdentifyPriority = wk_def_ident_priority;
            quantParam.DefaultBand = 6000;
            quantParam.UseRefions = USE_REFIONS;
            quantParam.UseRefIonUpper = (int)RefIonJugde.NotUse;
            quantParam.UseSindex = NOUSE_SINDEX;
            quantParam.DefaultArMode = IDENT_MODE_ABSOLUTE;
            quantParam.PeakSelect = (int)PeakSelectType.NoOrder;
            quantParam.RtReplaceMode = IDENTIFY_MODE_NOCHANGE;
            quantParam.ProctReplaceMode = IPROC_MODE_NOCHANGE;
            quantParam.IonratioReplaceMode = IDENTIFY_MODE_NOCHANGE;
            quantParam.FigureMode = CONC_DECIMAL_NUMBER;
            quantParam.SignifFigure = 5;
            quantParam.IrefpIdentifyMode = IREFP_MODE_NOCHANGE;
            quantParam.DefaultRefIonMode = (int)DefaultRefIonModeType.Ref_Ion_Tolerance;
            quantParam.DeleteGroupingprocess = 1;       //バージョンアップにより4byte減らす
            quantParam.IdenfifyContamination = 0;
            quantParam.MaxConctamination = wk_def_max_contamination;

            // Only zero ratios are replaced with 30, so resetting an object keeps ion ratios that
            // were already set.
            if (quantParam.DefaultIonRatio == 0)
            {
                quantParam.DefaultIonRatio = DEFAULT_REFION_BAND;
            }
            if (quantParam.DefaultRelIonRatio == 0)
            {
                quantParam.DefaultRelIonRatio = DEFAULT_REFION_BAND;
            }

            // The last assignment wins and leaves DeleteGroupingprocess at 2, the same value
            // LoadQuantParam_forGCMS forces into every GCMS record.
            quantParam.DeleteGroupingprocess = 2;

            quantParam.DefaultProcTimeMode = (int)AveragingTimeMode.Individual;
            quantParam.DefaultProcTimeWb = 2;	//0912D.17
            // Example: LabSolGCMSSQ and LabSolGCMSTQ get 30000. LabSolGCMSNTSQ and any other type
            // that Tool.IsLabSolutionsGCMS accepts get 18000. Every other mass type gets 120000.
            if (Tool.IsLabSolutionsGCMS(_massType))
            {
                switch (_massType)
                {
                    case MassType.LabSolGCMSSQ:
                    case MassType.LabSolGCMSTQ:
                        quantParam.DefaultProcTimeRt = 30000;
                        break;
                    case MassType.LabSolGCMSNTSQ:
                        quantParam.DefaultProcTimeRt = 18000;
                        break;
                    default:
                        quantParam.DefaultProcTimeRt = 18000;
                        break;
                }
            }
            else // LCMS
            {
                quantParam.DefaultProcTimeRt = 120000;
            }

            quantParam.IsSearchMergedSpectrum = false;

            quantParam.UseOffsetCorrect = (int)UseOffsetCorrectType.For_Base_Peak_only;
            quantParam.OffsetCorrectLevel = 1;
        }

        /// <summary>
        /// Hands out the held object itself, so the caller's edits change the stored parameters
        /// without setting IsModified. When nothing is loaded, the caller gets a new default object
        /// that is not stored here.
        /// </summary>
        internal IoModuleResult GetQuantParamRef(out QuantitationParam quantParam)
        {
            var result = IoModuleResult.S_OK;

            if (_quantParam != null)
            {
                quantParam = _quantParam;
            }
            else
            {
                quantParam = new QuantitationParam();
                SetInitialData_QuantParam(quantParam);
            }

            return result;
        }

        /// <summary>
        /// Stores the result of quantParam.Clone() rather than the argument itself. The object
        /// AllocQuantParam may create is replaced at once.
        /// </summary>
        internal IoModuleResult SetQuantParam(QuantitationParam quantParam)
        {
            var result = AllocQuantParam();

            if (Tool.Succeeded(result))
            {
                _quantParam = quantParam.Clone();
            }
            return result;
        }

        /// <summary>
        /// A source with no parameters leaves this object's current parameters in place instead of
        /// clearing them.
        /// </summary>
        internal IoModuleResult CopyFrom(QuantitationParamObject fromObj)
        {
            if (fromObj._quantParam != null)
            {
                _quantParam = fromObj._quantParam.Clone();
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Returns false when both sides are empty and true when exactly one side is. Otherwise the
        /// answer comes from QuantitationParam.Compare.
        /// </summary>
        internal bool Compare(QuantitationParamObject srcObj)
        {
            if (srcObj._quantParam == null && _quantParam == null)
            {
                return false;
            }

            if (srcObj._quantParam == null || _quantParam == null)
            {
                return true;
            }

            return _quantParam.Compare(srcObj._quantParam);
        }


        /// <summary>
        /// ユーザの選択した計算法が比較不能な場合、コンボにセットすべきの計算法を返す
        /// </summary>
        /// <param name="comptblMethod"> 
        /// //0…比較不能
        ///   1… External Standard(内部標準）
        ///   2… Internal Standard(内部標準）
        ///   3… Standard Addition Method(標準正法）
        ///   4… External Standard(外部標準）
        ///   5… Internal Standard2 (内部標準2)
        ///   6… Internal Standard3(内部標準3）
        /// </param>
        internal short GetCurrentQMethod(short comptblMethod)//m_QuantMethod;
        {
            // Codes 0, 1, 2, 5 and 6 return the held Method and need a loaded object, otherwise
            // the access to _quantParam throws. Codes 3 and 4 are returned as given, and any other
            // value gives -1. Example: 4 returns 4 and 7 returns -1.
            switch (comptblMethod)
            {
                case 1:
                case 2:
                case 5:
                case 6:
                    return _quantParam.Method;

                case 0://前回選んで使用可能な計算法があった
                    return _quantParam.Method;

                case 3:
                case 4:
                    return comptblMethod;

                default:
                    return -1;

            }
        }

        /// <summary>
        /// Reads the GCMS record from the storage, normalizes a few fields and converts the record
        /// into a QuantitationParam_forGCMS that replaces the held object. When GetStream returns a
        /// success code other than S_OK, a default record is built instead. A failing GetStream
        /// result is returned at once and leaves the held object unchanged.
        /// </summary>
        internal IoModuleResult LoadQuantParam_forGCMS(LssStgObject stg, PeakPickParamObject peakPickParam, CompoundTableObject compoundTableObj)
        {
            var result = IoModuleResult.S_OK;

            const short wk_def_ident_priority = DEF_IDENT_PRIORITY;
            const short wk_def_max_contamination = DEF_IDENT_TENTPEAKMAX;

            S_QUANT quant = null;

            //------------------------------------
            //量計算条件のロード
            //------------------------------------
            IStream stream;
            result = stg.GetStream(STMN_QUANTITATIONPARAM, out stream);
            if (result == IoModuleResult.S_OK)
            {
                // LoadS_QUANT's result replaces the GetStream result. The stream is closed before
                // any field is adjusted.
                result = LoadS_QUANT(stream, out quant);
                stg.CloseStream(stream);
                // The stored identify priority and contamination limit are discarded in favour of
                // 9 and 20.
                quant.identify_priority = wk_def_ident_priority;
                quant.max_contamination = wk_def_max_contamination;

                // Example: a stored 0 or 3 becomes 2 and converts to GROUP_SINGLE_LEVEL, while a
                // stored 1 stays 1 and converts to GROUP_CALCULATE.
                if (
                    quant.make_group_calib != MAKECALCURVE_GROUP_ON && // 2
                    quant.make_group_calib != MAKECALCURVE_GROUP_OFF  // 1
                    )
                {
                    //0 未使用 または 3  以上は2に変更
                    quant.make_group_calib = MAKECALCURVE_GROUP_ON;
                }
            }
            else if (Tool.Succeeded(result))
            {
                result = InitS_QUANT(out quant, wk_def_ident_priority, wk_def_max_contamination);
            }
            else
            {
                return result;
            }

            // A zero ion ratio counts as unset and becomes 30. This also covers InitS_QUANT, which
            // leaves it at 0. ConvertFromS_QUANT then copies the ratio into both the absolute and
            // the relative ratio.
            if( quant.default_ion_ratio == 0 )
            {
                quant.default_ion_ratio = DEFAULT_REFION_BAND;
            }

            GcmsCompoundTableParam gcmsCmpTblPrm;
            // The compound table only decides DefaultArMode. If it cannot be loaded, the load goes
            // on with null, which yields mode 1.
            if (Tool.Failed(compoundTableObj.LoadGcmsCompoundTableParam(stg, out gcmsCmpTblPrm)))
            {
                IoModuleLogger.Verbose("Failed to get compound table.");
                gcmsCmpTblPrm = null;
            }

            // Whatever the file held, the converted object gets 2 here.
            quant.delete_groupingprocess = 2;       //バージョンアップにより4byte減らす

            QuantitationParam_forGCMS quantParam;
            // The newly built object replaces the held one. Fields the record lacks take values
            // from peakPickParam or from fixed constants, not from the previous object.
            result = ConvertFromS_QUANT(quant, peakPickParam, gcmsCmpTblPrm, out quantParam);
            _quantParam = quantParam;

            return result;
        }

        /// <summary>
        /// Reads the whole stream into memory and decodes 362 little-endian bytes in record order,
        /// skipping both 14-byte reserved blocks. Bytes beyond that are ignored. A shorter stream
        /// makes BinaryReader throw EndOfStreamException, and this method does not catch it.
        /// </summary>
        private IoModuleResult LoadS_QUANT(IStream pStream, out S_QUANT result)
        {
            var ioResult = IoModuleResult.S_OK;

            using (var reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(pStream))))
            {
                result = new S_QUANT();

                result.method = reader.ReadInt16();
                result.calc_by = reader.ReadInt16();
                result.function = reader.ReadInt16();
                result.weighted_regression = reader.ReadInt16();
                result.zero_through = reader.ReadInt16();
                result.level_max = reader.ReadInt16();
                result.yaxis_type = reader.ReadInt16();
                result.make_group_calib = reader.ReadInt16();
                result.use_dilfactor = reader.ReadInt16();
                reader.ReadBytes(14);
                // The unit takes a fixed 8-byte field, converted by Tool.BytesToString.
                result.unit = Tool.BytesToString(reader.ReadBytes(8));

                result.conc = new float[64];
                for (int i = 0; i < result.conc.Length; i++)
                {
                    result.conc[i] = reader.ReadSingle();
                }
                result.wb_flag = reader.ReadInt16();
                result.ref_window = reader.ReadInt16();
                result.targ_window = reader.ReadInt16();
                result.identify_priority = reader.ReadInt16();
                result.default_band = reader.ReadInt32();
                result.use_refions = reader.ReadInt16();
                result.use_sindex = reader.ReadInt16();
                result.default_ar_mode = reader.ReadInt16();
                result.min_si = reader.ReadInt16();
                result.rt_replace_mode = reader.ReadInt16();
                result.proct_replace_mode = reader.ReadInt16();
                result.ionratio_replace_mode = reader.ReadInt16();
                result.default_ion_ratio = reader.ReadInt16();
                result.figure_mode = reader.ReadInt16();
                result.signif_figure = reader.ReadInt16();
                result.irefp_identify_mode = reader.ReadInt16();
                result.delete_groupingprocess = reader.ReadInt16();
                result.idenfify_contamination = reader.ReadInt16();
                result.max_contamination = reader.ReadInt16();
                result.search_identresult = reader.ReadInt16();
                result.multi_peak_identify = reader.ReadInt16();

                result.nThreshold = reader.ReadInt16();
                result.nBThreshold = reader.ReadInt16();

                result.reverse_search = reader.ReadInt16();
                result.quant_event = reader.ReadInt16();
                reader.ReadBytes(14);
            }
            return ioResult;
        }

        /// <summary>
        /// Builds the record used when the storage yields no GCMS stream. Unlike
        /// SetInitialData_QuantParam, it sets level_max to 1 and make_group_calib to 2. It leaves
        /// min_si, yaxis_type, default_ion_ratio, search_identresult, multi_peak_identify,
        /// quant_event and both thresholds at 0, and the 64 concentrations at zero.
        /// </summary>
        private IoModuleResult InitS_QUANT(out S_QUANT quantParam,
              short identify_priority,
              short max_contamination
          )
        {
            quantParam = new S_QUANT();
            quantParam.method = METHOD_EXTERNAL_STD;
            quantParam.calc_by = CALC_BY_AREA;
            quantParam.function = CURVE_SQUERE;
            quantParam.weighted_regression = WEIGHTED_REG_NONE;
            quantParam.zero_through = ZERO_THROUGH_NO;
            quantParam.level_max = 1;
            quantParam.make_group_calib = MAKECALCURVE_GROUP_ON;
            quantParam.use_dilfactor = USE_DILFACTOR_TO_CONC;
            quantParam.unit = "ppm";
            quantParam.conc = new float[64];
            quantParam.wb_flag = WB_FLAG_WINDOW;
            quantParam.ref_window = 500;
            quantParam.targ_window = 500;
            quantParam.identify_priority = identify_priority;
            quantParam.default_band = 6000;
            quantParam.use_refions = USE_REFIONS;
            quantParam.use_sindex = NOUSE_SINDEX;
            quantParam.default_ar_mode = IDENT_MODE_ABSOLUTE;
            quantParam.reverse_search = LIBSEARCH_FORWARD;
            quantParam.rt_replace_mode = IDENTIFY_MODE_NOCHANGE;
            quantParam.proct_replace_mode = IPROC_MODE_NOCHANGE;
            quantParam.ionratio_replace_mode = IDENTIFY_MODE_NOCHANGE;
            quantParam.figure_mode = CONC_DECIMAL_NUMBER;
            quantParam.signif_figure = 5;
            quantParam.irefp_identify_mode = IREFP_MODE_NOCHANGE;
            quantParam.delete_groupingprocess = 1;   //バージョンアップにより4byte減らす
            quantParam.idenfify_contamination = 0;
            quantParam.max_contamination = max_contamination;    //06.01.26 汚染物質残存濃度確認
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// The cast requires the held object to be a QuantitationParam_forGCMS, as built by
        /// LoadQuantParam_forGCMS. A plain QuantitationParam makes it throw InvalidCastException. A
        /// null passes the cast and fails later inside ConvertToS_QUANT.
        /// </summary>
        internal IoModuleResult SaveQuantParam_forGCMS(LssStgObject stg)
        {
            var result = IoModuleResult.S_OK;

            var param = (QuantitationParam_forGCMS)_quantParam;

            S_QUANT quant;
            result = ConvertToS_QUANT(param, out quant);
            if (Tool.Succeeded(result))
            {
                result = SaveS_QUANT(stg, quant);
            }
            return result;
        }

        /// <summary>
        /// Maps the stored record onto the in-memory type, translating codes where the two
        /// numbering schemes differ and filling fields the record lacks. For every translated code
        /// it is the inverse of ConvertToS_QUANT, so a change to one mapping needs the matching
        /// change in the other.
        /// </summary>
        private IoModuleResult ConvertFromS_QUANT(S_QUANT quant, PeakPickParamObject peakPickParam, GcmsCompoundTableParam gcmsCmpTblPrm, out QuantitationParam_forGCMS result)
        {
            result = new QuantitationParam_forGCMS();

            //------------------------------------
            // 共通引数
            //------------------------------------
            result.Method = quant.method;
            result.CalcBy = quant.calc_by;
            // Stored curve code 6 is read as 5; every other code passes through.
            result.Function = quant.function == 6 ?
                (short)5 : quant.function;

            // The record numbers the weights differently: stored 2 and 3 swap, as do 4 and 5.
            // Example: stored 2 becomes 3 (1/Cn²), and ConvertToS_QUANT turns 3 back into 2.
            switch (quant.weighted_regression)
            {
                case 1:
                    result.WeightedRegression = 1; //none
                    break;
                case 2:
                    result.WeightedRegression = 3; //weight 1/Cn²
                    break;
                case 3:
                    result.WeightedRegression = 2; //weight 1/Cn
                    break;
                case 4:
                    result.WeightedRegression = 5; //weight 1/Yn²
                    break;
                case 5:
                    result.WeightedRegression = 4; //weight 1/Yn
                    break;
                default:
                    result.WeightedRegression = quant.weighted_regression;
                    break;
            }

            result.ZeroThrough = quant.zero_through;
            result.LevelMax = quant.level_max;
            result.YaxisType = quant.yaxis_type;

            result.UseDilfactor = quant.use_dilfactor;

            // 以下は以前stgから読み出し、その後、初期値onですり替えていたので
            // int型のパラメータであるUseRefWindow以外は見なくてよい
            // 他のパラメータを読み出す意味はない。
            result.UseRefIonUpper = (int)RefIonJugde.NotUse;
            result.KeepManualIdentification = (int)KeepManualIdentificationType.NotUse;
            result.IsSearchMergedSpectrum = false;
            // DefaultRefIonMode takes the stored default_ar_mode. DefaultArMode is not read from
            // the record at all; it is deduced from the compound table.
            result.DefaultRefIonMode = quant.default_ar_mode;

            result.UnitName = quant.unit;
            result.Conc = quant.conc;
            result.WbFlag = quant.wb_flag;
            result.RefWindow = quant.ref_window;
            result.TargWindow = quant.targ_window;
            result.IdentifyPriority = quant.identify_priority;
            result.DefaultBand = quant.default_band;
            result.UseRefions = quant.use_refions;
            result.UseSindex = quant.use_sindex;
            result.DefaultArMode = DeduceDefaultArMode(gcmsCmpTblPrm);

            result.PeakSelect = (int)PeakSelectType.NoOrder;
            // A record with reference ions marked unused becomes UseRefions 1 plus the
            // Not_Use_Ref_Ion mode. On save, ConvertToS_QUANT writes use_refions 2 for that mode.
            if (((int)UseRefIonType.Not_Use) == result.UseRefions)
            {
                result.UseRefions = 1;   // 参照イオン利用
                result.DefaultRefIonMode = (int)DefaultRefIonModeType.Not_Use_Ref_Ion;
            }

            // After the normalization in LoadQuantParam_forGCMS, and with InitS_QUANT's default of
            // 2, only 1 or 2 reach this switch.
            switch (quant.make_group_calib)
            {
                case MAKECALCURVE_GROUP_OFF://1
                    result.GroupingMode = GroupingMode.GROUP_CALCULATE;
                    break;
                case MAKECALCURVE_GROUP_ON://2
                    result.GroupingMode = GroupingMode.GROUP_SINGLE_LEVEL;
                    break;
                default:
                    result.GroupingMode = GroupingMode.GROUP_NOT_USED; ;
                    break;
            }

            result.MinSi = quant.min_si;
            result.RtReplaceMode = quant.rt_replace_mode;
            result.ProctReplaceMode = quant.proct_replace_mode;
            result.IonratioReplaceMode = quant.ionratio_replace_mode;
            result.DefaultIonRatio = quant.default_ion_ratio;
            // The record has a single ion ratio, so the relative ratio copies the absolute one.
            result.DefaultRelIonRatio = quant.default_ion_ratio;
            result.FigureMode = quant.figure_mode;
            result.SignifFigure = quant.signif_figure;
            result.IrefpIdentifyMode = quant.irefp_identify_mode;
            result.DeleteGroupingprocess = quant.delete_groupingprocess;

            result.IdenfifyContamination = quant.idenfify_contamination;
            result.MaxConctamination = quant.max_contamination;

            //そのほかの整理番号
            result.SearchIdentResult = quant.search_identresult;
            result.MultiPeakIdentify = quant.multi_peak_identify;

            // These fields have no slot in the record and get fixed values.
            result.IdentifyNdPeaks = 0;
            result.UseFigure = 1;

            //2016/03/25 Acquity対応等も込みで、LCMSのPeakPickParamから持ってくるように変更しました。
            result.DefaultProcTimeMode = peakPickParam._default_proctime_mode;
            result.DefaultProcTimeWb = peakPickParam._default_proctime_wb;
            result.DefaultProcTimeRt = peakPickParam._default_proctime_rt;

            result.UseCalibNdPeaks = 0;
            result.QuantNdPeaks = 0;
            result.RemoveUnidPeaks = 0;
            result.nThreshold = quant.nThreshold;
            result.nBThreshold = quant.nBThreshold;

            // Only a stored 1 means reverse search; any other value reads as forward.
            result.IsReverseSearch = (quant.reverse_search == 1);

            result.QuantEvent = quant.quant_event;

            // Keeps the raw stored mode in the GCMS subclass. ConvertToS_QUANT does not read this
            // field; it derives default_ar_mode from DefaultRefIonMode.
            result.default_ar_mode = quant.default_ar_mode;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Returns 2 as soon as any compound has type it_standard or it_istd2, and 1 otherwise. A
        /// null table or an empty compound list gives 1.
        /// </summary>
        private short DeduceDefaultArMode(GcmsCompoundTableParam gcmsCmpTblPrm)
        {
            bool isISTDType = false;
            if (gcmsCmpTblPrm != null)
            {
                foreach (var cmp in gcmsCmpTblPrm.CompTbl)
                {
                    if (cmp.Type == (int)compound_type.it_standard || cmp.Type == (int)compound_type.it_istd2)
                    {
                        isISTDType = true;
                        break;
                    }
                }
            }

            if (isISTDType)
            {
                return 2; // 2：クロマメソッド
            }
            else
            {
                return 1; // 1：マススペクトルメソッド
            }
        }

        /// <summary>
        /// Builds the record from the in-memory object, reversing the code translations of
        /// ConvertFromS_QUANT and fitting values into what the record can hold.
        /// </summary>
        private IoModuleResult ConvertToS_QUANT(QuantitationParam_forGCMS param, out S_QUANT result)
        {
            result = new S_QUANT();

            result.method = param.Method;
            result.calc_by = param.CalcBy;
            result.function = param.Function == 5 ? (short)6 : param.Function;


            // This switch decides the stored curve code: 0 to 4 are kept, spline 5 is stored as 6,
            // and any other value is stored as 1. Example: Function 7 is saved as 1 and reads back
            // as 1.
            switch (param.Function)
            {
                case CURVE_DEFAULT://0
                case CURVE_SQUERE://1
                case CURVE_MULTI://2
                case CURVE_2NDORDER://3
                case CURVE_3RDORDER://4
                    result.function = param.Function;
                    break;
                case CURVE_SPLINE://5
                    result.function = CURVE_AVE_RFF;
                    break;
                default:
                    result.function = CURVE_SQUERE;
                    break;
            }


            // Swaps 2 with 3 and 4 with 5, undoing the translation in ConvertFromS_QUANT. Code 1
            // and unknown codes are written unchanged.
            switch (param.WeightedRegression)
            {
                case 1:	//None
                    result.weighted_regression = 1;
                    break;
                case 2:	//Weight 1/Cn
                    result.weighted_regression = 3;
                    break;
                case 3:	//Weight 1/Cn2
                    result.weighted_regression = 2;
                    break;
                case 4:	//Weight 1/Yn
                    result.weighted_regression = 5;
                    break;
                case 5:	//Weight 1/Yn2
                    result.weighted_regression = 4;
                    break;
                default:
                    result.weighted_regression = param.WeightedRegression;
                    break;
            }

            result.zero_through = param.ZeroThrough;
            result.level_max = param.LevelMax;
            result.yaxis_type = param.YaxisType;

            // Only GROUP_SINGLE_LEVEL is stored as 2. GROUP_NOT_USED and GROUP_CALCULATE are both
            // stored as 1, so GROUP_NOT_USED reads back as GROUP_CALCULATE.
            switch (param.GroupingMode)
            {
                case GroupingMode.GROUP_SINGLE_LEVEL://1
                    result.make_group_calib = 2;
                    break;
                case GroupingMode.GROUP_NOT_USED://0
                case GroupingMode.GROUP_CALCULATE://2
                    result.make_group_calib = 1;
                    break;
                default:
                    result.make_group_calib = 1;
                    break;
            }
            result.use_dilfactor = param.UseDilfactor;
            result.unit = param.UnitName;

            // Copies at most 64 concentrations. A shorter array leaves the remaining slots at 0,
            // and a longer one loses its tail.
            result.conc = new float[64];
            for (int i = 0; i < param.Conc.Length && i < result.conc.Length; i++)
            {
                result.conc[i] = param.Conc[i];
            }

            result.wb_flag = param.WbFlag;
            result.ref_window = param.RefWindow;
            result.targ_window = param.TargWindow;
            result.identify_priority = param.IdentifyPriority;
            result.default_band = param.DefaultBand;


            //「参照イオン未使用」は内部では設定しない
            result.use_refions = param.UseRefions;
            result.use_sindex = param.UseSindex;

            // Only modes 1 and 2 are stored as they are; any other mode is stored as 1.
            switch (param.DefaultRefIonMode)
            {
                case (int)RefIonCalcType.RefIonTolerance://1
                case (int)RefIonCalcType.RelativeRefIonTolerance://2
                    result.default_ar_mode = param.DefaultRefIonMode;
                    break;
                default:
                    //【3】は内部設定しない→【1】で登録する
                    result.default_ar_mode = 1;
                    break;
            }
            //【3】の場合は、UseRefions=2を設定
            if (((int)DefaultRefIonModeType.Not_Use_Ref_Ion) == param.DefaultRefIonMode)
            {
                result.use_refions = 2;
                result.default_ar_mode = 1;
            }

            result.min_si = param.MinSi;

            result.rt_replace_mode = param.RtReplaceMode;
            result.proct_replace_mode = param.ProctReplaceMode;
            result.ionratio_replace_mode = param.IonratioReplaceMode;

            result.default_ion_ratio = param.DefaultIonRatio;

            result.figure_mode = param.FigureMode;
            result.signif_figure = param.SignifFigure;
            result.irefp_identify_mode = param.IrefpIdentifyMode;
            result.delete_groupingprocess = param.DeleteGroupingprocess;

            result.idenfify_contamination = param.IdenfifyContamination;
            result.max_contamination = param.MaxConctamination;

            //そのほかの整理番号
            result.search_identresult = param.SearchIdentResult;
            result.multi_peak_identify = param.MultiPeakIdentify;

            result.nThreshold = param.nThreshold;
            result.nBThreshold = param.nBThreshold;

            // Becomes 1 or 0, matching the load rule that only 1 means reverse search.
            result.reverse_search = param.IsReverseSearch ? (short)1 : (short)0;
            result.quant_event = param.QuantEvent;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Serializes the record in the same field order LoadS_QUANT reads, then replaces the
        /// content of the storage stream.
        /// </summary>
        private IoModuleResult SaveS_QUANT(LssStgObject stg, S_QUANT param)
        {
            var result = IoModuleResult.S_OK;

            using (var memStream = new MemoryStream())
            {
                using (var writer = new BinaryWriter(memStream))
                {
                    writer.Write(param.method);
                    writer.Write(param.calc_by);
                    writer.Write(param.function);
                    writer.Write(param.weighted_regression);
                    writer.Write(param.zero_through);
                    writer.Write(param.level_max);
                    writer.Write(param.yaxis_type);
                    writer.Write(param.make_group_calib);
                    writer.Write(param.use_dilfactor);
                    writer.Write(new byte[14]);
                    writer.Write(Tool.StringToBytes(param.unit, 8));

                    // Exactly 64 floats are written, zero-padded, so every later field lands at
                    // the offset LoadS_QUANT expects.
                    for (int i = 0; i < 64; i++)
                    {
                        if (i < param.conc.Length)
                        {
                            writer.Write(param.conc[i]);
                        }
                        else
                        {
                            writer.Write(0f);
                        }
                    }

                    writer.Write(param.wb_flag);
                    writer.Write(param.ref_window);
                    writer.Write(param.targ_window);
                    writer.Write(param.identify_priority);
                    writer.Write(param.default_band);
                    writer.Write(param.use_refions);
                    writer.Write(param.use_sindex);
                    writer.Write(param.default_ar_mode);
                    writer.Write(param.min_si);
                    writer.Write(param.rt_replace_mode);
                    writer.Write(param.proct_replace_mode);
                    writer.Write(param.ionratio_replace_mode);
                    writer.Write(param.default_ion_ratio);
                    writer.Write(param.figure_mode);
                    writer.Write(param.signif_figure);
                    writer.Write(param.irefp_identify_mode);
                    writer.Write(param.delete_groupingprocess);
                    writer.Write(param.idenfify_contamination);
                    writer.Write(param.max_contamination);
                    writer.Write(param.search_identresult);
                    writer.Write(param.multi_peak_identify);

                    writer.Write(param.nThreshold);
                    writer.Write(param.nBThreshold);

                    writer.Write(param.reverse_search);
                    writer.Write(param.quant_event);
                    // Two more zero bytes follow the 14 reserved ones, making 364 bytes in all.
                    // LoadS_QUANT stops after 362 and ignores them.
                    writer.Write(new byte[14]);
                    writer.Write(new byte[2]);

                    var bytes = memStream.ToArray();

                    IStream stream;
                    stg.GetStreamSave(STMN_QUANTITATIONPARAM, out stream);
                    CompoundFile.WriteStream(stream, bytes);
                    // Setting the size to the bytes just written drops any longer tail left over
                    // from earlier content of the stream.
                    stream.SetSize(bytes.Length);
                    stg.CloseStream(stream);
                }
            }

            return result;
        }

        internal bool IsReadable_forGCMS()
        {
            return true;
        }

        /// <summary>
        /// Resets any held object to defaults. It then either keeps those defaults, for a null
        /// stream, or overwrites each field from the stream in a fixed order and repairs zero or
        /// out-of-range values.
        /// </summary>
        private IoModuleResult LoadQuantParam_forLCMS(IStream stream)
        {
            DeleteQuantParam();

            // A missing stream is not an error here: the object gets defaults and S_OK is
            // returned.
            if (stream == null)
            {
                var result = AllocQuantParam();
                if (Tool.Succeeded(result))
                {
                    SetInitialData_QuantParam(_quantParam);
                }
                return IoModuleResult.S_OK;
            }

            var ioResult = AllocQuantParam();

            if (Tool.Succeeded(ioResult))
            {
                // The read order must match SaveQuantParam_forLCMS field for field, including the
                // placeholder short after YaxisType and the two single bytes at the end.
                try
                {
                    using (var reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        _quantParam.Method = reader.ReadInt16();
                        _quantParam.CalcBy = reader.ReadInt16();
                        _quantParam.Function = reader.ReadInt16();
                        _quantParam.WeightedRegression = reader.ReadInt16();
                        _quantParam.ZeroThrough = reader.ReadInt16();
                        _quantParam.LevelMax = reader.ReadInt16();
                        _quantParam.YaxisType = reader.ReadInt16();

                        // Placeholder short with no field behind it; SaveQuantParam_forLCMS writes
                        // 0 here.
                        reader.ReadInt16();

                        _quantParam.UseDilfactor = reader.ReadInt16();
                        _quantParam.DefaultRelIonRatio = reader.ReadInt16();
                        _quantParam.UseRefIonUpper = reader.ReadInt16();
                        _quantParam.KeepManualIdentification = reader.ReadInt16();
                        _quantParam.UseOffsetCorrect = reader.ReadInt16();
                        _quantParam.OffsetCorrectLevel = reader.ReadInt16();

                        // Any nonzero value means the merged spectrum is searched; the save side
                        // writes 1 or 0.
                        var searchmergedspectrum = reader.ReadInt16();
                        if (searchmergedspectrum == 0) //検索
                        {
                            _quantParam.IsSearchMergedSpectrum = false;
                        }
                        else //マージ
                        {
                            _quantParam.IsSearchMergedSpectrum = true;
                        }

                        _quantParam.DefaultRefIonMode = reader.ReadInt16();
                        _quantParam.UnitName = Tool.BytesToString(reader.ReadBytes(8));

                        // The number of concentrations read equals the length of the held Conc
                        // array, which must match the count SaveQuantParam_forLCMS writes.
                        for (int i = 0; i < _quantParam.Conc.Length; i++)
                        {
                            _quantParam.Conc[i] = reader.ReadSingle();
                        }
                        _quantParam.WbFlag = reader.ReadInt16();
                        _quantParam.RefWindow = reader.ReadInt16();
                        _quantParam.TargWindow = reader.ReadInt16();
                        _quantParam.IdentifyPriority = reader.ReadInt16();
                        _quantParam.DefaultBand = reader.ReadInt32();
                        _quantParam.UseRefions = reader.ReadInt16();
                        _quantParam.UseSindex = reader.ReadInt16();
                        _quantParam.DefaultArMode = reader.ReadInt16();
                        _quantParam.PeakSelect = reader.ReadInt16();
                        _quantParam.GroupingMode = reader.ReadInt16();
                        _quantParam.MinSi = reader.ReadInt16();

                        _quantParam.RtReplaceMode = reader.ReadInt16();
                        _quantParam.ProctReplaceMode = reader.ReadInt16();
                        _quantParam.IonratioReplaceMode = reader.ReadInt16();

                        _quantParam.DefaultIonRatio = reader.ReadInt16();
                        _quantParam.FigureMode = reader.ReadInt16();
                        _quantParam.SignifFigure = reader.ReadInt16();
                        _quantParam.IrefpIdentifyMode = reader.ReadInt16();
                        _quantParam.DeleteGroupingprocess = reader.ReadInt16();
                        _quantParam.IdenfifyContamination = reader.ReadInt16();
                        _quantParam.MaxConctamination = reader.ReadInt16();

                        _quantParam.SearchIdentResult = reader.ReadInt16();
                        _quantParam.MultiPeakIdentify = reader.ReadInt16();

                        _quantParam.IdentifyNdPeaks = reader.ReadInt16();
                        _quantParam.UseFigure = reader.ReadInt16();
                        _quantParam.DefaultProcTimeMode = reader.ReadInt16();
                        _quantParam.DefaultProcTimeWb = reader.ReadInt16();
                        _quantParam.DefaultProcTimeRt = reader.ReadInt32();
                        _quantParam.UseCalibNdPeaks = reader.ReadInt16();
                        _quantParam.QuantNdPeaks = reader.ReadInt16();
                        _quantParam.RemoveUnidPeaks = reader.ReadInt16();

                        // Only a byte value of 1 means reverse search, and QuantEvent is read from
                        // a single byte.
                        _quantParam.IsReverseSearch = reader.ReadByte() == 1;
                        _quantParam.QuantEvent = reader.ReadByte();
                    }
                    ioResult = IoModuleResult.S_OK;
                }
                catch
                {
                }

                if (Tool.Succeeded(ioResult))
                {
                    short wk_def_ident_priority = DEF_IDENT_PRIORITY;
                    short wk_def_max_contamination = DEF_IDENT_TENTPEAKMAX;

                    // As in the GCMS path, the stored values are replaced with 9 and 20.
                    _quantParam.IdentifyPriority = wk_def_ident_priority;
                    _quantParam.MaxConctamination = wk_def_max_contamination;

                    // Zero counts as unset. Example: a stored DefaultRefIonMode of 0 becomes
                    // Ref_Ion_Tolerance, and a stored UseRefions of 0 becomes Not_Use.
                    if (_quantParam.DefaultRefIonMode == 0)
                    {
                        _quantParam.DefaultRefIonMode = (int)DefaultRefIonModeType.Ref_Ion_Tolerance;
                    }
                    if (_quantParam.UseRefions == 0)
                    {
                        _quantParam.UseRefions = (int)UseRefIonType.Not_Use;
                    }
                    // Any peak selection other than NoOrder or Intensity_Order falls back to
                    // NoOrder.
                    if (_quantParam.PeakSelect != (int)PeakSelectType.NoOrder
                        && _quantParam.PeakSelect != (int)PeakSelectType.Intensity_Order)
                    {
                        _quantParam.PeakSelect = (int)PeakSelectType.NoOrder;
                    }
                    // A zero relative ratio inherits the absolute one. Example: DefaultIonRatio 30
                    // with DefaultRelIonRatio 0 ends with both at 30.
                    if (_quantParam.DefaultRelIonRatio == 0)
                    {
                        _quantParam.DefaultRelIonRatio = _quantParam.DefaultIonRatio;
                    }

                    //参照イオン利用が[なし]の場合は, 絶対値参照イオン利用/相対値参照イオン利用の確認を省略します
                    if (_quantParam.UseRefIonUpper == 0)
                    {
                        _quantParam.UseRefIonUpper = (int)RefIonJugde.NotUse;
                    }
                }
            }

            return ioResult;
        }

        /// <summary>
        /// Writes the held object in the layout LoadQuantParam_forLCMS reads and returns the result
        /// of CompoundFile.WriteStream. A null stream, or any exception (including one from a null
        /// _quantParam), yields E_FAIL.
        /// </summary>
        internal IoModuleResult SaveQuantParam_forLCMS(IStream stream)
        {
            if (stream == null)
            {
                return IoModuleResult.E_FAIL;
            }

            var ioResult = IoModuleResult.E_FAIL;
            try
            {
                using (var memStream = new MemoryStream())
                {
                    using (var writer = new BinaryWriter(memStream))
                    {
                        writer.Write(_quantParam.Method);
                        writer.Write(_quantParam.CalcBy);
                        writer.Write(_quantParam.Function);
                        writer.Write(_quantParam.WeightedRegression);
                        writer.Write(_quantParam.ZeroThrough);
                        writer.Write(_quantParam.LevelMax);
                        writer.Write(_quantParam.YaxisType);

                        writer.Write((short)0);

                        writer.Write(_quantParam.UseDilfactor);
                        writer.Write(_quantParam.DefaultRelIonRatio);
                        writer.Write(_quantParam.UseRefIonUpper);
                        writer.Write(_quantParam.KeepManualIdentification);
                        writer.Write(_quantParam.UseOffsetCorrect);
                        writer.Write(_quantParam.OffsetCorrectLevel);
                        // Written as an unsigned 16-bit 1 or 0; the loader reads the same two
                        // bytes as a signed short.
                        writer.Write((ushort)(_quantParam.IsSearchMergedSpectrum ? 1 : 0));

                        writer.Write(_quantParam.DefaultRefIonMode);
                        writer.Write(Tool.StringToBytes(_quantParam.UnitName, 8));

                        for (int i = 0; i < _quantParam.Conc.Length; i++)
                        {
                            writer.Write(_quantParam.Conc[i]);
                        }
                        writer.Write(_quantParam.WbFlag);
                        writer.Write(_quantParam.RefWindow);
                        writer.Write(_quantParam.TargWindow);
                        writer.Write(_quantParam.IdentifyPriority);
                        writer.Write(_quantParam.DefaultBand);
                        writer.Write(_quantParam.UseRefions);
                        writer.Write(_quantParam.UseSindex);
                        writer.Write(_quantParam.DefaultArMode);
                        writer.Write(_quantParam.PeakSelect);
                        writer.Write(_quantParam.GroupingMode);
                        writer.Write(_quantParam.MinSi);

                        writer.Write(_quantParam.RtReplaceMode);
                        writer.Write(_quantParam.ProctReplaceMode);
                        writer.Write(_quantParam.IonratioReplaceMode);

                        writer.Write(_quantParam.DefaultIonRatio);
                        writer.Write(_quantParam.FigureMode);
                        writer.Write(_quantParam.SignifFigure);
                        writer.Write(_quantParam.IrefpIdentifyMode);
                        writer.Write(_quantParam.DeleteGroupingprocess);
                        writer.Write(_quantParam.IdenfifyContamination);
                        writer.Write(_quantParam.MaxConctamination);

                        writer.Write(_quantParam.SearchIdentResult);
                        writer.Write(_quantParam.MultiPeakIdentify);

                        writer.Write(_quantParam.IdentifyNdPeaks);
                        writer.Write(_quantParam.UseFigure);
                        writer.Write(_quantParam.DefaultProcTimeMode);
                        writer.Write(_quantParam.DefaultProcTimeWb);
                        writer.Write(_quantParam.DefaultProcTimeRt);
                        writer.Write(_quantParam.UseCalibNdPeaks);
                        writer.Write(_quantParam.QuantNdPeaks);
                        writer.Write(_quantParam.RemoveUnidPeaks);

                        // The cast keeps only the low 8 bits of QuantEvent, matching the single
                        // byte the loader reads.
                        writer.Write((byte)(_quantParam.IsReverseSearch ? 1 : 0));
                        writer.Write((byte)_quantParam.QuantEvent);

                        ioResult = CompoundFile.WriteStream(stream, memStream.ToArray());
                    }
                }
            }
            catch
            {
            }

            return ioResult;
        }

        /// <summary>
        /// Returns true without inspecting anything, just as IsReadable_forGCMS does.
        /// </summary>
        internal bool IsReadable_forLCMS()
        {
            return true;
        }
    }
}
