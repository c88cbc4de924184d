using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Holds the peak picking settings of one data file as a list of MassPPParamLocal entries. The
    /// entry whose mass, segment, event and compound keys are all zero is the default setting.
    /// Every other entry overrides it for one mass range or one compound. It reads and writes both
    /// the GC/MS storage layout and the LC/MS stream layout.
    /// </summary>
    internal class PeakPickParamObject
    {
        #region S_HAKEI_PARAM
        // ピークピックパラメーター構造体 (v4.10 未満用)
        private class S_HAKEI_PARAM
        {
            /// <summary>
            /// LoadS_HAKEI_PARAM and SaveS_HAKEI_PARAM read and write these fields in exactly this
            /// order and with exactly these widths. A field added or moved here has to be added or
            /// moved in both methods, or every later field of the record shifts.
            /// </summary>
            public Single pk_width;                            // ピーク幅
            public Single bs_drift;                            // ベースドリフト
            public Single pk_slope;                            // ピーク検出傾き
            public Single t_dbl;                               // 最小面積
            public Single min_count;                           // 最小カウント数
            public Int16 integ_mode;                           // 積分モード
            public Int16 integ_min_peaks;                      // 積分モード最小ピーク数
            /// <summary>
            /// The three analysis time fields are not carried into HakeiParam.
            /// BackupGcmsUniqueParameter keeps them when the record is loaded, but on save
            /// SavePeakPickParam_forGCMS takes their values from the quantitation settings instead.
            /// </summary>
            public Int16 default_proctime_mode;                // 解析時間モード
            public Int16 default_proctime_wb;                  // 解析時間　スライス開始
            /// <summary>
            /// The only 4-byte integer in the record. It sits between Int16 fields, so reading it
            /// with any other width would move every field after it.
            /// </summary>
            public Int32 default_proctime_rt;                  // 解析時間　保持時間開始
            public Int16 sm_mode;                              // 平滑化モード
            public Int16 sm_width;                             // 平滑化幅
            public Int16 sm_times;                             // 平滑化回数
            public Int16 integ_method;                         // 積分方式
            public Int16 min_count_mode;                       // 最小カウント数使用モード
            /// <summary>
            /// HakeiParam has no field for this flag, so BackupGcmsUniqueParameter keeps the loaded
            /// value in _nProcessbyGroup and SplitHakeiParam writes it back unchanged on save.
            /// </summary>
            public Int16 nProcessbyGroup;                      // 特徴的質量使用フラグ 2012/11/12追加
            /// <summary>
            /// Last data field of the record; 10 pad bytes follow it on disk. MergeHakeiParam
            /// copies it to SmoothingIntensity exactly as stored, without the 0-to-1000 replacement
            /// that the LC/MS reader applies.
            /// </summary>
            public UInt16 sm_intensity;                        // v4.12 add 平滑化強度（0[無効]～3000[強度最大]）
        }

        // ピークピックパラメーター構造体(v4.10以降用)
        internal class S_HAKEI_PARAM_EX
        {
            /// <summary>
            /// Stored as the codes 0, 1 and 2, which MergeHakeiParam and SplitHakeiParam translate
            /// to and from ENoiseMethod. Any other stored code reads as ASTM.
            /// </summary>
            public Int16 nNoiseCalcMethod;                       // ノイズの計算方式         NOISE_POINT_MODE
            /// <summary>
            /// Only the codes 0 and 1 are written. MergeHakeiParam reads 0 as TimeRange 3, and
            /// SplitHakeiParam turns 3 back into 0, so a round trip keeps both values.
            /// </summary>
            public Int16 nNoiseRange;                            // 時間範囲                 NOISE_ARA_MODE
            /// <summary>
            /// Together with the two Int16 fields above, the six Single fields make 28 bytes, which
            /// are followed by 100 pad bytes on disk.
            /// </summary>
            public Single fNoiseStartTime;                       // ノイズ計算開始時間       CALC_START_TIME
            public Single fNoiseEndTime;                         // ノイズ計算終了時間       CALC_END_TIME
            public Single fNoiseTimeWidth;                       // ノイズ計算時間幅         NOISE_ARA_WIDTH
            public Single fNoiseInterval;                        // ノイズ計算の間隔         EVERY_TIME
            /// <summary>
            /// A stored value of zero or less is replaced with DLCoefInitial when MergeHakeiParam
            /// builds the setting. fQuantLimitCoef gets the same treatment with QLCoefInitial.
            /// </summary>
            public Single fDetectLimitCoef;                      // 検出下限の倍率           TIMES_DETECTLIMIT
            public Single fQuantLimitCoef;                       // 定量下限の倍率           TIMES_QUANTLIMIT
        }

        // PEAK PICK PROG構造体（～v4.03）
        private class S_MS_PEAKPICKPROG
        {
            /// <summary>
            /// Set from MS_PEAKPICKPROG_VERSION by SplitTimeProg, and also when the older layout,
            /// which stores no version, is read.
            /// </summary>
            public Int16 nVersion;                              //  バージョン                                           PEAK_PROG_VER
            /// <summary>
            /// SplitTimeProg writes CompMaxGcms here. The loader does not size its arrays from this
            /// value; it always allocates CompMaxGcms slots for the newer layout and CompMaxOldGcms
            /// for the older one.
            /// </summary>
            public Int16 wSize;                                 //  配列のサイズ                                         SIZE_A
            /// <summary>
            /// Sum of every slot's step count and therefore the length of time_prog. Both save
            /// loops write exactly this many steps, and both loaders read exactly this many.
            /// </summary>
            public UInt16 step_total;                           //  プログラム段数                                       TIME_PROG_ALL
            /// <summary>
            /// One slot per compound: slot i belongs to compound id i + 1, and 0 means that
            /// compound has no program.
            /// </summary>
            public Int16[] time_step;                           //  Time_step配列（1段の配列サイズ：CompMax）            TIME_PROG_STEP
            /// <summary>
            /// 1-based start position in time_prog for the same compound slot.
            /// </summary>
            public UInt16[] index;                              //  index配列（1段の配列サイズ：CompMax）                TIME_PROG_IDX
            /// <summary>
            /// The steps of all compounds back to back. When SplitTimeProg builds it, compounds
            /// come in ascending id order and each compound keeps its own step order.
            /// </summary>
            public TimeProg[] time_prog;                        //  時間別パラメーター情報配列          時間別パラメーター
        };

        // PEAK PICK PROG構造体（v4.10～v4.10_r4）
        private class S_MS_PEAKPICKPROG_V410
        {
            public UInt16 step_total;                            //  プログラム段数                       TIME_PROG_ALL
            public Int16[] time_step;                            //  Time_step配列（要素数：CompMax）     TIME_PROG_STEP
            public UInt16[] index;                               //  index配列（要素数：CompMax）         TIME_PROG_IDX
            public TimeProg[] time_prog;                         //  時間別パラメーター情報配列          時間別パラメーター
        };
        #endregion
        /// <summary>
        /// The order of these values matches the order of the time program streams that the LC/MS
        /// load and save take.
        /// </summary>
        internal enum TimeProgType
        {
            /// <summary>
            /// Zero anchors the numbering. Each algorithm has a pair of values: first its program
            /// list, then its raw-data program list.
            /// </summary>
            TimeProg = 0,      // PAC
            TimeProgForData,   // PAC 生データ
            TimeProg2,         // iPreCFinder
            TimeProgForData2,  // iPreCFinder 生データ

            TimeProgAI,        // AI
            TimeProgForDataAI, // AI 生データ

            TimeProgAIGCMS,        // AI-GCMS
            TimeProgForDataAIGCMS, // AI-GCMS 生データ
        }

        /// <summary>
        /// Stored in the first Int32 of the LC/MS parameter data stream. NoiseInterval is read from
        /// the stream only when the value equals the 2019 version.
        /// </summary>
        const int STREAM_MASS_PP_PARAM_VERSION_FIRST = 0;
        const int STREAM_MASS_PP_PARAM_VERSION_2015SUMMER = 1;
        const int STREAM_MASS_PP_PARAM_VERSION_2015AUTUMN = 2;
        const int STREAM_MASS_PP_PARAM_VERSION_2016_1st = 3;
        /// <summary>
        /// SaveHakeiParam always writes this version, so every parameter stream saved by this class
        /// has its NoiseInterval slot read back as data on the next load.
        /// </summary>
        const int STREAM_MASS_PP_PARAM_VERSION_2019_1st = 4;

        /// <summary>
        /// Stored as the second Int16 of the info stream. It decides how many fields follow each
        /// entry.
        /// </summary>
        const int STREAMINFO_VERSION_WITHOUT_AI = 1;        // AI-PeakPick無し
        /// <summary>
        /// SavePPParamLocal writes this version when AI-GC/MS is off. Each entry then holds the
        /// 48-byte common part and the 12-byte AI block, 60 bytes in all.
        /// </summary>
        const int STREAMINFO_VERSION_AI_V2 = 2;        // AI-PeakPickV2版あり
        /// <summary>
        /// Written when AI-GC/MS is on. The 12-byte AI-GC/MS block follows the AI block, so each
        /// entry is 72 bytes.
        /// </summary>
        const int STREAMINFO_VERSION_AI_GCMS = 3;      // AI-PeakPick-GCMS版あり
        /// <summary>
        /// Highest info stream version this code can read. IsReadable_forLCMS rejects anything
        /// above it.
        /// </summary>
        const int STREAMINFO_VERSION = 3;

        /// <summary>
        /// Given to NoiseInterval when a parameter stream is older than the 2019 version, and to
        /// NoiseTimeWidth when a GC/MS setting is built without its extended record.
        /// </summary>
        const float LSS_HAKEI_PARAM_NOISEINTERVAL_DEFAULT_MS = 0.1f;

        /// <summary>
        /// Written as the first Int32 of every LC/MS time program stream.
        /// </summary>
        const int STREAM_MASS_PP_TIMEPROG_VERSION_FIXED = 0;

        const string STMN_COMPOUNDTABLE = "Compound Table2";
        /// <summary>
        /// Stream of the GC/MS main record. LoadS_HAKEI_PARAM and SaveS_HAKEI_PARAM take the stream
        /// name as an argument, so the same layout code serves the MC record too.
        /// </summary>
        const string STMN_PEAKPICKINGPARAM = "Peak Picking Param";
        const string STMN_PEAKPICKINGPARAM_EX = "Peak Picking Param Ex";
        /// <summary>
        /// Holds a record with the same layout as the main one. LoadPeakPickParam_forGCMS builds
        /// _ppparamLocalListMC from it.
        /// </summary>
        const string STMN_MCPEAKPICKINGPARAM = "MC Peak Picking Param";
        /// <summary>
        /// Newer compound program layout: a 12-byte header, CompMaxGcms slots in each array and
        /// 20-byte steps.
        /// </summary>
        const string STMN_IDTIMEPROGRAM = "ID Time Program2";
        /// <summary>
        /// Older compound program layout: an 8-byte header, CompMaxOldGcms slots in each array and
        /// 16-byte steps. SaveS_MS_PEAKPICKPROG writes both names on every save.
        /// </summary>
        const string STMN_IDTIMEPROGRAM_OLD = "ID Time Program";

        /// <summary>
        /// These three values are written to a compound table row that has no own waveform setting.
        /// </summary>
        public const float PEAK_WIDTH_DEFAULT = 0f;
        public const float PEAK_SLOPE_DEFAULT = 0f;
        public const float BASE_DRIFT_DEFAULT = -1f;

        /// <summary>
        /// A stored detection limit factor of zero or less is replaced with this value on load.
        /// </summary>
        const float DLCoefInitial = 3.3f;
        /// <summary>
        /// Same rule for the quantitation limit factor: a stored value of zero or less becomes 10.
        /// </summary>
        const float QLCoefInitial = 10f;

        const int CMPTBL_OLD_FORMAT = 2;
        const int CMPTBL_410_FORMAT = 1;
        const int CMPTBL_NEW_FORMAT = 0;
        const int CMPTBL_NOT_DEFINE = -1;

        /// <summary>
        /// Fixed MaxPeak given to settings converted from the GC/MS record, which has no such
        /// field.
        /// </summary>
        const int MAX_PEAK = 4000;

        /// <summary>
        /// A null list means nothing is loaded yet; IsLoading tests exactly that.
        /// </summary>
        internal List<MassPPParamLocal> _ppparamLocalList = null;
        /// <summary>
        /// Built from the MC record at GC/MS load, with the same compound table and programs as the
        /// main list. GetPPParamLocalMC is the only method here that searches it.
        /// </summary>
        internal List<MassPPParamLocal> _ppparamLocalListMC = null;    //GC/MS用

        /// <summary>
        /// These four GC/MS fields have no place in HakeiParam. BackupGcmsUniqueParameter fills
        /// them at load, and SplitHakeiParam writes them into the main record at save.
        /// </summary>
        internal Int16 _nProcessbyGroup;
        /// <summary>
        /// SavePeakPickParam_forGCMS overwrites the three analysis time fields from the
        /// quantitation settings before it builds the record, so the values kept at load matter
        /// only until then.
        /// </summary>
        internal Int16 _default_proctime_mode;
        internal Int16 _default_proctime_wb;
        internal Int32 _default_proctime_rt;
        /// <summary>
        /// Reference to the extended record of the last GC/MS load, set by
        /// BackupGcmsUniqueParameter. The save path builds a fresh extended record from entry 0's
        /// setting rather than from this object.
        /// </summary>
        internal S_HAKEI_PARAM_EX _S_HAKEI_PARAM_EX;

        /// <summary>
        /// Set while loading LC/MS data once a record is long enough to hold the PeakPickAlgorithm
        /// block.
        /// </summary>
        bool _streamNewHakeiParam;                                      // 新PeakPick対応ストリーム

        internal PeakPickParamObject()
        {
        }

        internal bool IsLoading
        {
            get { return _ppparamLocalList != null; }
        }

        /// <summary>
        /// Only SetModifiedFlag and ClearModifiedFlag change this flag. Loading, editing and saving
        /// in this class leave it as it is, so callers have to mark their own changes.
        /// </summary>
        internal bool IsModified { get; private set; } = false;

        internal void SetModifiedFlag()
        {
            IsModified = true;
        }

        internal void ClearModifiedFlag()
        {
            IsModified = false;
        }

        /// <summary>
        /// A positive compId matches on compound id and reference ion only, so the mass, event and
        /// channel arguments then play no part. Otherwise all keys must be equal, including compId
        /// itself. segmentNo is never compared. The first match wins, and index is -1 when nothing
        /// matches.
        /// </summary>
        internal MassPPParamLocal GetPPParamLocal(int startMass, int endMass, short segmentNo, short eventNo, short channel, short compId, short refIonNo, out int index)
        {
            // A caller gets -1 and null before any load, because the list is still null then.
            index = -1;
            MassPPParamLocal resultParam = null;
            if (_ppparamLocalList != null)
            {
                for (int i = 0; i < _ppparamLocalList.Count; i++)
                {
                    bool isHit = false;

                    MassPPParamLocal param = _ppparamLocalList[i];

                    // With compId 0 this branch is skipped, so mass-range entries are matched by
                    // the full key set below.
                    if(compId > 0 && param.CompoundId == compId)
                    {
                        // When the compound matches but RefIonNo does not, the else-if is not
                        // evaluated. Such an entry therefore cannot match through the full key
                        // either.
                        if (param.RefIonNo == refIonNo)
                        {
                            isHit = true;
                        }
                    }
                    else if(param.StartMass == startMass
                    && param.EndMass == endMass
                    && param.Event == eventNo
                    && param.CompoundId == compId
                    && param.RefIonNo == refIonNo
                    && param.Channel == channel
                    )
                    {
                        isHit = true;
                    }

                    if (isHit)
                    {
                        resultParam = param;
                        index = i;
                        // Break keeps the first match. If two entries share a key, the later one
                        // is never returned by this lookup, and every method that edits through it
                        // touches only the first.
                        break;
                    }
                }
            }

            return resultParam;
        }

        //GC/MS用
        internal MassPPParamLocal GetPPParamLocalMC(int startMass, int endMass, short segmentNo, short eventNo, short channel, short compId, short refIonNo, out int index)
        {
            // Same matching rules as GetPPParamLocal, applied to the MC list built at GC/MS load.
            // Nothing is created here; a miss gives null and -1.
            index = -1;
            MassPPParamLocal resultParam = null;
            if (_ppparamLocalListMC != null)
            {
                for (int i = 0; i < _ppparamLocalListMC.Count; i++)
                {
                    bool isHit = false;

                    MassPPParamLocal param = _ppparamLocalListMC[i];

                    // Example: compId 3 with refIonNo 0 matches an MC entry for compound 3 with
                    // RefIonNo 0, whatever masses, event and channel are passed.
                    if (compId > 0 && param.CompoundId == compId)
                    {
                        if (param.RefIonNo == refIonNo)
                        {
                            isHit = true;
                        }
                    }
                    else if (param.StartMass == startMass
                    && param.EndMass == endMass
                    && param.Event == eventNo
                    && param.CompoundId == compId
                    && param.RefIonNo == refIonNo
                    && param.Channel == channel
                    )
                    {
                        isHit = true;
                    }

                    if (isHit)
                    {
                        resultParam = param;
                        index = i;
                        break;
                    }
                }
            }

            return resultParam;
        }


        /// <summary>
        /// The starting values depend on the info stream version read last. Before any load that
        /// version is -1.
        /// </summary>
        internal void SetInitialData_PeakPickParam(out HakeiParam hakeiParam)
        {
            hakeiParam = new HakeiParam();
            // GetDefaultAlgorithm and ConvertToLocal build their initial settings from the same
            // cached version, so a default entry added at load and the fallback algorithm agree
            // with what callers get here.
            hakeiParam.Initialize(_streamVersionInfo);
        }

        /// <summary>
        /// Removes entries from the back so that RemoveAt does not shift indexes still to be
        /// visited. The default entry is kept for MC and ID. Returns whether anything was removed.
        /// </summary>
        internal bool DeletePeakPickParamLocal(PPParamType ppparamType)
        {
            bool isChanged = false;
            if (_ppparamLocalList != null)
            {
                for (int i = _ppparamLocalList.Count - 1; i >= 0; i--)
                {
                    MassPPParamLocal ppparamLocal = _ppparamLocalList[i];
                    bool isDelete = false;
                    switch (ppparamType)
                    {
                        // ALL also removes the default entry. ConvertToLocal relies on this to
                        // start from empty and then adds a default entry back at its end when the
                        // file had none.
                        case PPParamType.ALL:
                            isDelete = true;
                            break;
                        case PPParamType.MC:
                            // MC removes mass-range overrides, meaning entries without a compound.
                            if (!IsDefaultParam(ppparamLocal) && ppparamLocal.CompoundId == 0)
                            {
                                isDelete = true;
                            }
                            break;
                        case PPParamType.ID:
                            // ID removes per-compound overrides.
                            if (!IsDefaultParam(ppparamLocal) && ppparamLocal.CompoundId != 0)
                            {
                                isDelete = true;
                            }
                            break;
                    }

                    if (isDelete)
                    {
                        _ppparamLocalList.RemoveAt(i);
                        isChanged = true;
                    }
                }
            }
            // False also when nothing is loaded, because the loop is skipped for a null list.
            return isChanged;
        }

        /// <summary>
        /// Checks the all-zero key that marks the default entry. Channel and RefIonNo are not
        /// checked.
        /// </summary>
        bool IsDefaultParam(MassPPParamLocal ppparamLocal)
        {
            // Channel is compared by GetPPParamLocal but not here. An entry with all-zero keys and
            // a nonzero channel therefore counts as default for deletion, yet is not found by the
            // all-zero lookup.
            if (ppparamLocal.StartMass != 0)
                return false;
            if (ppparamLocal.EndMass != 0)
                return false;
            if (ppparamLocal.Segment != 0)
                return false;
            if (ppparamLocal.Event != 0)
                return false;
            if (ppparamLocal.CompoundId != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Replaces the waveform setting of a matching entry, or appends a new entry. In both cases
        /// a clone is stored, so later changes by the caller do not reach this list.
        /// </summary>
        internal IoModuleResult AddHakeiParamLocal(int startMass, int endMass, short segmentNo, short eventNo, short channnel, short compId, HakeiParam hakeiParam)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            // 既に値が存在するかを取得
            int index;
            // The lookup uses RefIonNo 0. With compId > 0, only that compound's entries with
            // RefIonNo 0 can be updated here; any other case adds a new entry.
            MassPPParamLocal ppParamLocal = GetPPParamLocal(startMass, endMass, segmentNo, eventNo, channnel, compId, 0, out index);
            if (ppParamLocal != null)
            {
                // 値が存在していれば、値を更新して終了

                // 値を書き込む
                ppParamLocal.Hakei = hakeiParam.Clone();

                // 終了
                return result;
            }

            // 新規に追加する場合
            if (_ppparamLocalList == null)
            {
                // Creating the list here makes IsLoading true even when nothing had been loaded
                // before.
                _ppparamLocalList = new List<MassPPParamLocal>();
            }

            // サイズを追加
            MassPPParamLocal param = new MassPPParamLocal();
            // Raw masses start equal to the working masses. During a load, ConvertToLocal puts the
            // raw values read from the file back afterwards, so rounded working masses do not
            // reach the saved file.
            param.StartMass = startMass;
            param.EndMass = endMass;
            param.StartMassRaw = startMass;
            param.EndMassRaw = endMass;
            // segmentNo is not stored on the new entry. GetPPParamLocal never compares Segment, so
            // later lookups find the entry without it.
            param.Event = eventNo;
            param.Channel = channnel;
            param.CompoundId = compId;
            param.Hakei = hakeiParam.Clone();

            // Appended at the end, so list order is the order of creation. Compare pairs entries
            // by this order, and the LC/MS save writes entries and assigns positions in it.
            _ppparamLocalList.Add(param);

            // 終了
            return result;
        }

        /// <summary>
        /// Appends one time program step to the list that belongs to the chosen algorithm. Auto
        /// takes the algorithm from the entry's own setting, or else from the default entry. A new
        /// entry cannot use Auto, because it has no setting to take the algorithm from. A new entry
        /// is added to the list only when its first step was stored.
        /// </summary>
        internal IoModuleResult AddTimeProgLocal(int startMass, int endMass, short segmentNo, short eventNo, short channnel, short compId, TimeProg timeProg, PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // 既に値が存在するかを判定
            int index;
            // Same RefIonNo 0 lookup as in AddHakeiParamLocal, so program steps land on the entry
            // that holds the setting for this key.
            MassPPParamLocal ppParamLocal = GetPPParamLocal(startMass, endMass, segmentNo, eventNo, channnel, compId, 0, out index);
            if (ppParamLocal != null)
            {
                if (PeakPickAlgorithms.Auto == algorithms)
                {
                    // An entry made only for time programs can have a null Hakei, so the default
                    // entry decides.
                    if (ppParamLocal.Hakei != null)
                    {
                        algorithms = ppParamLocal.Hakei.PeakPickAlgorithm;
                    }
                    else
                    {
                        algorithms = GetDefaultAlgorithm();
                    }
                }
                // When the resolved algorithm matches none of these branches, no list receives the
                // step and the result stays S_OK.
                if (PeakPickAlgorithms.Pac == algorithms)
                {
                    result = AddTimeProg(ppParamLocal, timeProg);
                }
                else if (PeakPickAlgorithms.iPreCFinder == algorithms)
                {
                    result = AddTimeProg2(ppParamLocal, timeProg);
                }
                else if (PeakPickAlgorithms.AI_V2 == algorithms)
                {
                    result = AddTimeProgAI(ppParamLocal, timeProg);
                }
                else if (PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(algorithms))
                {
                    result = AddTimeProgAIGCMS(ppParamLocal, timeProg);
                }
            }
            else
            {
                if (PeakPickAlgorithms.Auto == algorithms)
                {
                    // Returns before the list is created, so a refused call leaves IsLoading as it
                    // was.
                    result = IoModuleResult.E_FAIL;
                    return result;
                }
                if (_ppparamLocalList == null)
                {
                    _ppparamLocalList = new List<MassPPParamLocal>();
                }

                // パラメータを追加
                MassPPParamLocal param = new MassPPParamLocal();
                param.StartMass = startMass;
                param.EndMass = endMass;
                param.Event = eventNo;
                param.Channel = channnel;
                param.CompoundId = compId;
                param.StartMassRaw = startMass;
                param.EndMassRaw = endMass;
                if (PeakPickAlgorithms.Pac == algorithms)
                {
                    result = AddTimeProg(param, timeProg);
                }
                else if (PeakPickAlgorithms.iPreCFinder == algorithms)
                {
                    result = AddTimeProg2(param, timeProg);
                }
                else if (PeakPickAlgorithms.AI_V2 == algorithms)
                {
                    result = AddTimeProgAI(param, timeProg);
                }
                else if (PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(algorithms))
                {
                    result = AddTimeProgAIGCMS(param, timeProg);
                }
                if (Tool.Succeeded(result))
                {
                    _ppparamLocalList.Add(param);
                }
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Same as AddTimeProgLocal for raw-data programs. The key also includes refIonNo. A new
        /// entry gets a clone of hakeiParam when one is given.
        /// </summary>
        IoModuleResult AddTimeProgDataLocal(int startMass, int endMass, short segmentNo, short eventNo, short channnel, short compId, short refIonNo, HakeiParam hakeiParam, TimeProg timeProgForData, PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // 既に値が存在するかを判定
            int index;
            // refIonNo is part of the lookup here, unlike in AddTimeProgLocal, so raw-data
            // programs can be kept apart for each reference ion of a compound.
            MassPPParamLocal ppParamLocal = GetPPParamLocal(startMass, endMass, segmentNo, eventNo, channnel, compId, refIonNo, out index);
            if (ppParamLocal != null)
            {
                if (PeakPickAlgorithms.Auto == algorithms)
                {
                    if (ppParamLocal.Hakei != null)
                    {
                        algorithms = ppParamLocal.Hakei.PeakPickAlgorithm;
                    }
                    else
                    {
                        algorithms = GetDefaultAlgorithm();
                    }
                }
                if (PeakPickAlgorithms.Pac == algorithms)
                {
                    result = AddTimeProgData(ppParamLocal, timeProgForData);
                }
                else if (PeakPickAlgorithms.iPreCFinder == algorithms)
                {
                    result = AddTimeProgData2(ppParamLocal, timeProgForData);
                }
                else if (PeakPickAlgorithms.AI_V2 == algorithms)
                {
                    result = AddTimeProgDataAI(ppParamLocal, timeProgForData);
                }
                else if (PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(algorithms))
                {
                    result = AddTimeProgDataAIGCMS(ppParamLocal, timeProgForData);
                }
            }
            else
            {
                if (PeakPickAlgorithms.Auto == algorithms)
                {
                    // SetTimeProgramForData resolves Auto before it calls in for a missing entry,
                    // so this refusal is reached only by direct callers that pass Auto.
                    result = IoModuleResult.E_FAIL;
                    return result;
                }
                if (_ppparamLocalList == null)
                {
                    _ppparamLocalList = new List<MassPPParamLocal>();
                }

                // パラメータを追加
                MassPPParamLocal param = new MassPPParamLocal();
                param.StartMass = startMass;
                param.EndMass = endMass;
                param.Event = eventNo;
                param.Channel = channnel;
                param.CompoundId = compId;
                // RefIonNo is stored so that the next call with the same refIonNo finds this entry
                // instead of creating another one.
                param.RefIonNo = refIonNo;
                param.StartMassRaw = startMass;
                param.EndMassRaw = endMass;
                // Without a setting the new entry keeps a null Hakei. Auto on it later resolves
                // through GetDefaultAlgorithm, and SaveHakeiParam gives it position 0.
                if(hakeiParam != null)
                {
                    param.Hakei = hakeiParam.Clone();
                }
                if (PeakPickAlgorithms.Pac == algorithms)
                {
                    result = AddTimeProgData(param, timeProgForData);
                }
                else if (PeakPickAlgorithms.iPreCFinder == algorithms)
                {
                    result = AddTimeProgData2(param, timeProgForData);
                }
                else if (PeakPickAlgorithms.AI_V2 == algorithms)
                {
                    result = AddTimeProgDataAI(param, timeProgForData);
                }
                else if (PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(algorithms))
                {
                    result = AddTimeProgDataAIGCMS(param, timeProgForData);
                }
                if (Tool.Succeeded(result))
                {
                    _ppparamLocalList.Add(param);
                }
            }

            return IoModuleResult.S_OK;
        }

        // タイムプログラム
        IoModuleResult AddTimeProg(MassPPParamLocal ppparamLocal, TimeProg timeProg)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // Lists are created on first use, so a list stays null until it gets a step. The save,
            // compare and lookup code all treat null as no program for that algorithm.
            if (ppparamLocal.TimeProgList == null)
            {
                ppparamLocal.TimeProgList = new List<TimeProg>();
            }
            if (ppparamLocal.TimeProgList != null)
            {
                // A clone is stored, so a caller may reuse one TimeProg object for several steps
                // without the stored steps changing.
                ppparamLocal.TimeProgList.Add(timeProg.Clone());
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        // タイムプログラム iPreC版
        IoModuleResult AddTimeProg2(MassPPParamLocal ppparamLocal, TimeProg timeProg)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // iPreCFinder steps go to TimeProgList2, which SaveTimeProg2 writes to the second
            // program stream.
            if (ppparamLocal.TimeProgList2 == null)
            {
                ppparamLocal.TimeProgList2 = new List<TimeProg>();
            }
            if (ppparamLocal.TimeProgList2 != null)
            {
                ppparamLocal.TimeProgList2.Add(timeProg.Clone());
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        // タイムプログラム AI版
        IoModuleResult AddTimeProgAI(MassPPParamLocal ppparamLocal, TimeProg timeProg)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // AI steps go to TimeProgListAI, which SaveTimeProgAI writes to its own stream.
            if (ppparamLocal.TimeProgListAI == null)
            {
                ppparamLocal.TimeProgListAI = new List<TimeProg>();
            }
            if (ppparamLocal.TimeProgListAI != null)
            {
                ppparamLocal.TimeProgListAI.Add(timeProg.Clone());
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        // タイムプログラム AI-GCMS版
        IoModuleResult AddTimeProgAIGCMS(MassPPParamLocal ppparamLocal, TimeProg timeProg)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // AI-GC/MS steps go to TimeProgListAIGCMS. That list reaches a file only when the
            // LC/MS save has AI-GC/MS enabled.
            if (ppparamLocal.TimeProgListAIGCMS == null)
            {
                ppparamLocal.TimeProgListAIGCMS = new List<TimeProg>();
            }
            if (ppparamLocal.TimeProgListAIGCMS != null)
            {
                ppparamLocal.TimeProgListAIGCMS.Add(timeProg.Clone());
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        // タイムプログラム （生データ）
        IoModuleResult AddTimeProgData(MassPPParamLocal ppparamLocal, TimeProg timeProgForData)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // PAC raw-data steps go to TimeProgForDataList, which SaveTimeProgForData writes.
            if (ppparamLocal.TimeProgForDataList == null)
            {
                ppparamLocal.TimeProgForDataList = new List<TimeProg>();
            }
            if (ppparamLocal.TimeProgForDataList != null)
            {
                ppparamLocal.TimeProgForDataList.Add(timeProgForData.Clone());
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        // タイムプログラム （生データ） iPreC版
        IoModuleResult AddTimeProgData2(MassPPParamLocal ppparamLocal, TimeProg timeProgForData)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // iPreCFinder raw-data steps go to TimeProgForDataList2, which SaveTimeProgForData2
            // writes.
            if (ppparamLocal.TimeProgForDataList2 == null)
            {
                ppparamLocal.TimeProgForDataList2 = new List<TimeProg>();
            }
            if (ppparamLocal.TimeProgForDataList2 != null)
            {
                ppparamLocal.TimeProgForDataList2.Add(timeProgForData.Clone());
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        // タイムプログラム （生データ） AI
        IoModuleResult AddTimeProgDataAI(MassPPParamLocal ppparamLocal, TimeProg timeProgForData)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // AI raw-data steps. MergeFrom clears this list by hand, because
            // DeleteAllTimeProgramForData leaves it.
            if (ppparamLocal.TimeProgForDataListAI == null)
            {
                ppparamLocal.TimeProgForDataListAI = new List<TimeProg>();
            }
            if (ppparamLocal.TimeProgForDataListAI != null)
            {
                ppparamLocal.TimeProgForDataListAI.Add(timeProgForData.Clone());
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        // タイムプログラム （生データ） AI-GCMS
        IoModuleResult AddTimeProgDataAIGCMS(MassPPParamLocal ppparamLocal, TimeProg timeProgForData)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // AI-GC/MS raw-data steps, written only when AI-GC/MS is enabled at save.
            if (ppparamLocal.TimeProgForDataListAIGCMS == null)
            {
                ppparamLocal.TimeProgForDataListAIGCMS = new List<TimeProg>();
            }
            if (ppparamLocal.TimeProgForDataListAIGCMS != null)
            {
                ppparamLocal.TimeProgForDataListAIGCMS.Add(timeProgForData.Clone());
            }
            else
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        /// <summary>
        /// Returns copies of the time program steps. When no entry matches the key, the default
        /// entry is used instead. The result is an empty list, and not null, when no entry or no
        /// program exists.
        /// </summary>
        internal IoModuleResult GetTimeProgram(out List<TimeProg> timeProgList, int startMass, int endMass, short segmentNo, short eventNo, short channel, short compId, PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto)
        {
            // Created before the lookup, so every return path hands back a list and never null.
            timeProgList = new List<TimeProg>();

            IoModuleResult result = IoModuleResult.S_OK;
            // キーに一致する値を検索
            int index;
            MassPPParamLocal ppparamLocal = GetPPParamLocal(startMass, endMass, segmentNo, eventNo, channel, compId, 0, out index);
            if (ppparamLocal == null)
            {
                // The all-zero key finds the default entry if the list has one. Without it the
                // result stays empty.
                ppparamLocal = GetPPParamLocal(0, 0, 0, 0, 0, 0, 0, out index);
            }
            if (ppparamLocal != null)
            {
                // Auto resolves from the entry actually found. After the fallback that is the
                // default entry, so its algorithm decides, not the one of the requested key.
                if (PeakPickAlgorithms.Auto == algorithms)
                {
                    if (ppparamLocal.Hakei != null)
                    {
                        algorithms = ppparamLocal.Hakei.PeakPickAlgorithm;
                    }
                    else
                    {
                        algorithms = GetDefaultAlgorithm();
                    }
                }
                // When the chosen algorithm's list is null, the other algorithms' lists are not
                // tried and the result is empty.
                if (PeakPickAlgorithms.Pac == algorithms && ppparamLocal.TimeProgList != null)
                {
                    for (int i = 0; i < ppparamLocal.TimeProgList.Count; i++)
                    {
                        // Clones are returned, so the caller may change them freely.
                        // GetTimeProgRefAll hands out the stored objects instead.
                        timeProgList.Add(ppparamLocal.TimeProgList[i].Clone());
                    }
                }
                else if (PeakPickAlgorithms.iPreCFinder == algorithms && ppparamLocal.TimeProgList2 != null)
                {
                    for (int i = 0; i < ppparamLocal.TimeProgList2.Count; i++)
                    {
                        timeProgList.Add(ppparamLocal.TimeProgList2[i].Clone());
                    }
                }
                else if (PeakPickAlgorithms.AI_V2 == algorithms && ppparamLocal.TimeProgListAI != null)
                {
                    for (int i = 0; i < ppparamLocal.TimeProgListAI.Count; i++)
                    {
                        timeProgList.Add(ppparamLocal.TimeProgListAI[i].Clone());
                    }
                }
                else if (PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(algorithms) && ppparamLocal.TimeProgListAIGCMS != null)
                {
                    for (int i = 0; i < ppparamLocal.TimeProgListAIGCMS.Count; i++)
                    {
                        timeProgList.Add(ppparamLocal.TimeProgListAIGCMS[i].Clone());
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Replaces the whole program list of the chosen algorithm. On failure that list is left
        /// null, not half filled. Nothing happens when no entry matches the key.
        /// </summary>
        internal IoModuleResult SetTimeProgram(List<TimeProg> timeProgList, int startMass, int endMass, short segmentNo, short eventNo, short channel, short compId, PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // キーに一致する値を検索
            int index;
            // There is no fallback to the default entry here. Setting a program for a key that has
            // no entry changes nothing and still returns S_OK.
            MassPPParamLocal ppparamLocal = GetPPParamLocal(startMass, endMass, segmentNo, eventNo, channel, compId, 0, out index);
            if (ppparamLocal != null)
            {
                if (PeakPickAlgorithms.Auto == algorithms)
                {
                    if (ppparamLocal.Hakei != null)
                    {
                        algorithms = ppparamLocal.Hakei.PeakPickAlgorithm;
                    }
                    else
                    {
                        algorithms = GetDefaultAlgorithm();
                    }
                }
                if (PeakPickAlgorithms.Pac == algorithms)
                {
                    // The list is cleared first so that AddTimeProg rebuilds it from the given
                    // steps alone.
                    ppparamLocal.TimeProgList = null;
                    // An empty timeProgList leaves the list null after this loop, which removes
                    // that algorithm's program from the entry.
                    for (int i = 0; i < timeProgList.Count; i++)
                    {
                        if (Tool.Failed(AddTimeProg(ppparamLocal, timeProgList[i])))
                        {
                            ppparamLocal.TimeProgList = null;
                            result = IoModuleResult.E_FAIL;
                            break;
                        }
                    }
                }
                else if (PeakPickAlgorithms.iPreCFinder == algorithms)
                {
                    ppparamLocal.TimeProgList2 = null;
                    for (int i = 0; i < timeProgList.Count; i++)
                    {
                        if (Tool.Failed(AddTimeProg2(ppparamLocal, timeProgList[i])))
                        {
                            ppparamLocal.TimeProgList2 = null;
                            result = IoModuleResult.E_FAIL;
                            break;
                        }
                    }
                }
                else if (PeakPickAlgorithms.AI_V2 == algorithms)
                {
                    ppparamLocal.TimeProgListAI = null;
                    for (int i = 0; i < timeProgList.Count; i++)
                    {
                        if (Tool.Failed(AddTimeProgAI(ppparamLocal, timeProgList[i])))
                        {
                            ppparamLocal.TimeProgListAI = null;
                            result = IoModuleResult.E_FAIL;
                            break;
                        }
                    }
                }
                else if (PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(algorithms))
                {
                    ppparamLocal.TimeProgListAIGCMS = null;
                    for (int i = 0; i < timeProgList.Count; i++)
                    {
                        if (Tool.Failed(AddTimeProgAIGCMS(ppparamLocal, timeProgList[i])))
                        {
                            ppparamLocal.TimeProgListAIGCMS = null;
                            result = IoModuleResult.E_FAIL;
                            break;
                        }
                    }
                }
            }
            return result;
        }


        internal IoModuleResult GetTimeProgramForData(out List<TimeProg> timeProgForDataList, int startMass, int endMass, short segmentNo, short eventNo, short channel, short compId, short refIonNo, PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto)
        {
            // Created first, so the caller always gets a list, even when nothing matches.
            timeProgForDataList = new List<TimeProg>();
            IoModuleResult result = IoModuleResult.S_OK;
            // キーに一致する値を検索
            int index;
            // refIonNo is part of the key, and unlike GetTimeProgram there is no fallback to the
            // default entry; a missing entry gives an empty list.
            MassPPParamLocal ppparamLocal = GetPPParamLocal(startMass, endMass, segmentNo, eventNo, channel, compId, refIonNo, out index);
            if (ppparamLocal != null)
            {
                if (PeakPickAlgorithms.Auto == algorithms)
                {
                    if (ppparamLocal.Hakei != null)
                    {
                        algorithms = ppparamLocal.Hakei.PeakPickAlgorithm;
                    }
                    else
                    {
                        algorithms = GetDefaultAlgorithm();
                    }
                }
                if (PeakPickAlgorithms.Pac == algorithms && ppparamLocal.TimeProgForDataList != null)
                {
                    for (int i = 0; i < ppparamLocal.TimeProgForDataList.Count; i++)
                    {
                        timeProgForDataList.Add(ppparamLocal.TimeProgForDataList[i].Clone());
                    }
                }
                else if (PeakPickAlgorithms.iPreCFinder == algorithms && ppparamLocal.TimeProgForDataList2 != null)
                {
                    for (int i = 0; i < ppparamLocal.TimeProgForDataList2.Count; i++)
                    {
                        timeProgForDataList.Add(ppparamLocal.TimeProgForDataList2[i].Clone());
                    }
                }
                else if (PeakPickAlgorithms.AI_V2 == algorithms && ppparamLocal.TimeProgForDataListAI != null)
                {
                    for (int i = 0; i < ppparamLocal.TimeProgForDataListAI.Count; i++)
                    {
                        timeProgForDataList.Add(ppparamLocal.TimeProgForDataListAI[i].Clone());
                    }
                }
                else if (PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(algorithms) && ppparamLocal.TimeProgForDataListAIGCMS != null)
                {
                    for (int i = 0; i < ppparamLocal.TimeProgForDataListAIGCMS.Count; i++)
                    {
                        timeProgForDataList.Add(ppparamLocal.TimeProgForDataListAIGCMS[i].Clone());
                    }
                }
            }
            return result;
        }

        /// <summary>The form without the parameters a new entry copies (the tests of 021 call it).</summary>
        internal IoModuleResult SetTimeProgramForData(List<TimeProg> timeProgForDataList, int startMass, int endMass, short segmentNo, short eventNo, short channel, short compId, short refIonNo, bool replace, PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto)
            => SetTimeProgramForData(timeProgForDataList, startMass, endMass, segmentNo, eventNo, channel, compId, refIonNo, null, replace, algorithms);

        /// <summary>
        /// With replace set, the existing raw-data list of the chosen algorithm is dropped before
        /// the new steps are added. With replace off, the steps are appended. When no entry exists
        /// yet, Auto falls back to the default algorithm, because AddTimeProgDataLocal refuses Auto
        /// for a new entry.
        /// </summary>
        internal IoModuleResult SetTimeProgramForData(List<TimeProg> timeProgForDataList, int startMass, int endMass, short segmentNo, short eventNo, short channel, short compId, short refIonNo, HakeiParam hakeiParam, bool replace = true, PeakPickAlgorithms algorithms = PeakPickAlgorithms.Auto)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // キーに一致する値を検索
            int index;
            MassPPParamLocal ppparamLocal = GetPPParamLocal(startMass, endMass, segmentNo, eventNo, channel, compId, refIonNo, out index);
            if (ppparamLocal != null)
            {
                if (PeakPickAlgorithms.Auto == algorithms)
                {
                    if (ppparamLocal.Hakei != null)
                    {
                        algorithms = ppparamLocal.Hakei.PeakPickAlgorithm;
                    }
                    else
                    {
                        algorithms = GetDefaultAlgorithm();
                    }
                }
                // Replace drops only the chosen algorithm's raw-data list. With replace set and an
                // empty timeProgForDataList, that program is simply removed and nothing is added.
                if (replace)
                {
                    if (PeakPickAlgorithms.Pac == algorithms)
                    {
                        ppparamLocal.TimeProgForDataList = null;
                    }
                    else if (PeakPickAlgorithms.iPreCFinder == algorithms)
                    {
                        ppparamLocal.TimeProgForDataList2 = null;
                    }
                    else if (PeakPickAlgorithms.AI_V2 == algorithms)
                    {
                        ppparamLocal.TimeProgForDataListAI = null;
                    }
                    else if (PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(algorithms))
                    {
                        ppparamLocal.TimeProgForDataListAIGCMS = null;
                    }
                }
            }
            else
            {
                if (PeakPickAlgorithms.Auto == algorithms)
                {
                    algorithms = GetDefaultAlgorithm();
                }
            }
            // Stops at the first failure. Steps already added stay in place.
            for (int i = 0; i < timeProgForDataList.Count && Tool.Succeeded(result); i++)
            {
                // Each call looks the entry up again. When the entry was missing, the first call
                // creates it with a clone of hakeiParam, and the later calls find it and append to
                // it.
                result = AddTimeProgDataLocal(startMass, endMass, segmentNo, eventNo, channel, compId, refIonNo, hakeiParam, timeProgForDataList[i], algorithms);
            }
            return result;
        }

        /// <summary>
        /// Clears only the PAC and iPreCFinder raw-data lists. The AI lists are kept.
        /// </summary>
        internal IoModuleResult DeleteAllTimeProgramForData()
        {
            IoModuleResult result = IoModuleResult.S_OK;
            if (_ppparamLocalList != null)
            {
                for (int i = _ppparamLocalList.Count - 1; i >= 0; i--)
                {
                    MassPPParamLocal ppparamLocal = _ppparamLocalList[i];
                    // Set to null rather than emptied, so the savers count no steps for the entry
                    // and store position 0 for it.
                    ppparamLocal.TimeProgForDataList = null;
                    ppparamLocal.TimeProgForDataList2 = null;
                }
            }
            return result;
        }
        /// <summary>
        /// Removes every entry with this compound id, including a default entry when compId is 0.
        /// The other key arguments are not used.
        /// </summary>
        internal bool DeletePeakPickParamLocal(int startMass, int endMass, short segmentNo, short eventNo, short channel, short compId)
        {
            bool isChanged = false;

            //GC/MS用
            if (_ppparamLocalList != null && _ppparamLocalList.Count(x => x.CompoundId == compId) > 0) 
            {
                // With compId 0 this also removes the default entry and every mass-range entry,
                // since all of them carry compound id 0.
                _ppparamLocalList.RemoveAll(x => x.CompoundId == compId);

                isChanged = true;
            }

            return isChanged;
        }

        /// <summary>
        /// Deletes only when an entry matches the full key. The deletion itself then goes by
        /// compound id alone.
        /// </summary>
        internal bool DeleteIndividualSetting(int startMass, int endMass, short segmentNo, short eventNo, short channel, short compId)
        {
            bool isChanged = false;
            int index;

            // With compId > 0 this matches any entry of that compound with RefIonNo 0. With compId
            // 0 the masses, event and channel have to match as well.
            MassPPParamLocal ppParamLocal = GetPPParamLocal(startMass, endMass, segmentNo, eventNo, channel, compId, 0, out index);
            if (ppParamLocal != null)
            {
                isChanged = DeletePeakPickParamLocal(startMass, endMass, segmentNo, eventNo, channel, compId);
            }

            return isChanged;
        }

        /// <summary>
        /// Returns true when the two objects differ. Only entries that hold at least one of the
        /// parts selected by compareType are compared, and they are paired by position in the list.
        /// Two unloaded objects count as equal. One unloaded object counts as different.
        /// </summary>
        internal bool Compare(PeakPickParamObject srcObj, MassPPParamLocal.CompareTypes compareType)
        {
            if (srcObj._ppparamLocalList == null && this._ppparamLocalList == null)
            {
                return false;
            }
            else if (srcObj._ppparamLocalList == null || this._ppparamLocalList == null)
            {
                return true;
            }

            List<MassPPParamLocal> ppParamList1 = new List<MassPPParamLocal>();

            // An entry that holds none of the selected parts is left out of the list, so such
            // entries can never make the two objects differ.
            for (int i = 0; i < srcObj._ppparamLocalList.Count; i++) 
            {
                if (((compareType & MassPPParamLocal.CompareTypes.Hakei) > 0 &&  srcObj._ppparamLocalList[i].Hakei != null)
                || ((compareType & MassPPParamLocal.CompareTypes.TimeProgList) > 0 && srcObj._ppparamLocalList[i].TimeProgList != null)
                || ((compareType & MassPPParamLocal.CompareTypes.TimeProgForDataList) > 0 && srcObj._ppparamLocalList[i].TimeProgForDataList != null)
                || ((compareType & MassPPParamLocal.CompareTypes.TimeProgList2) > 0 && srcObj._ppparamLocalList[i].TimeProgList2 != null)
                || ((compareType & MassPPParamLocal.CompareTypes.TimeProgForDataList2) > 0 && srcObj._ppparamLocalList[i].TimeProgForDataList2 != null)
                || ((compareType & MassPPParamLocal.CompareTypes.TimeProgListAI) > 0 && srcObj._ppparamLocalList[i].TimeProgListAI != null)
                || ((compareType & MassPPParamLocal.CompareTypes.TimeProgForDataListAI) > 0 && srcObj._ppparamLocalList[i].TimeProgForDataListAI != null)
                || ((compareType & MassPPParamLocal.CompareTypes.TimeProgListAIGCMS) > 0 && srcObj._ppparamLocalList[i].TimeProgListAIGCMS != null)
                || ((compareType & MassPPParamLocal.CompareTypes.TimeProgForDataListAIGCMS) > 0 && srcObj._ppparamLocalList[i].TimeProgForDataListAIGCMS != null)
                )
                {
                    ppParamList1.Add(srcObj._ppparamLocalList[i]);
                }
            }

            List<MassPPParamLocal> ppParamList2 = new List<MassPPParamLocal>();

            for (int i = 0; i < _ppparamLocalList.Count; i++) 
            {
                if (((compareType & MassPPParamLocal.CompareTypes.Hakei) > 0 && _ppparamLocalList[i].Hakei != null) 
                || ((compareType & MassPPParamLocal.CompareTypes.TimeProgList) > 0 && this._ppparamLocalList[i].TimeProgList != null)
                || ((compareType & MassPPParamLocal.CompareTypes.TimeProgForDataList) > 0 && this._ppparamLocalList[i].TimeProgForDataList != null)
                || ((compareType & MassPPParamLocal.CompareTypes.TimeProgList2) > 0 && this._ppparamLocalList[i].TimeProgList2 != null)
                || ((compareType & MassPPParamLocal.CompareTypes.TimeProgForDataList2) > 0 && this._ppparamLocalList[i].TimeProgForDataList2 != null)
                || ((compareType & MassPPParamLocal.CompareTypes.TimeProgListAI) > 0 && this._ppparamLocalList[i].TimeProgListAI != null)
                || ((compareType & MassPPParamLocal.CompareTypes.TimeProgForDataListAI) > 0 && this._ppparamLocalList[i].TimeProgForDataListAI != null)
                || ((compareType & MassPPParamLocal.CompareTypes.TimeProgListAIGCMS) > 0 && this._ppparamLocalList[i].TimeProgListAIGCMS != null)
                || ((compareType & MassPPParamLocal.CompareTypes.TimeProgForDataListAIGCMS) > 0 && this._ppparamLocalList[i].TimeProgForDataListAIGCMS != null)
                )
                {
                    ppParamList2.Add(this._ppparamLocalList[i]);
                }
            }

            // Example: two qualifying entries here and one in srcObj give counts 2 and 1, and the
            // objects count as different without any contents being compared.
            if (ppParamList2.Count != ppParamList1.Count)
            {
                return true;
            }

            for (int i = 0; i < ppParamList2.Count; i++)
            {
                // MassPPParamLocal.Compare is read in the same sense as this method: true means
                // the pair differs, which ends the loop at once.
                if(ppParamList2[i].Compare(ppParamList1[i], compareType))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Deep copies the entries. The AI model info is shared by reference, not copied. fromObj
        /// must be loaded, because a null list throws here.
        /// </summary>
        internal IoModuleResult CopyFrom(PeakPickParamObject fromObj)
        {
            List<MassPPParamLocal> ppParamLocalList = new List<MassPPParamLocal>();

            for (int i = 0; i < fromObj._ppparamLocalList.Count; i++) 
            {
                // Clones go into a new list first, so fromObj's list and entries are never shared
                // with this object.
                ppParamLocalList.Add(fromObj._ppparamLocalList[i].Clone());
            }

            _ppparamLocalList = ppParamLocalList;
            // _streamNewHakeiParam and the stream version fields are not copied here. MergeFrom
            // copies _streamNewHakeiParam itself; a plain CopyFrom keeps this object's values.
            _aiPeakPickingInfo = fromObj._aiPeakPickingInfo;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Takes every setting from fromObj, then puts back the raw-data programs this object held
        /// before. The current list is cloned first because CopyFrom replaces it.
        /// </summary>
        internal IoModuleResult MergeFrom(PeakPickParamObject fromObj)
        {
            List<MassPPParamLocal> ppParamLocalList = new List<MassPPParamLocal>();

            IoModuleResult result;

            // This object must be loaded; its list is walked without a null check. Cloning is
            // needed because CopyFrom replaces the list that holds the raw-data programs being
            // kept.
            for (int i = 0; i < this._ppparamLocalList.Count; i++)
            {
                ppParamLocalList.Add(this._ppparamLocalList[i].Clone());
            }

            result = this.CopyFrom(fromObj);
            // Taken from fromObj, because the settings now come from there.
            _streamNewHakeiParam = fromObj._streamNewHakeiParam;

            if(Tool.Succeeded(result))
            {
                // Clears the raw-data lists taken over from fromObj, so that only this object's
                // own lists are added back below.
                result = this.DeleteAllTimeProgramForData();
                foreach (MassPPParamLocal copiedParam in this._ppparamLocalList)
                {
                    // DeleteAllTimeProgramForData leaves the two AI raw-data lists in place, so
                    // they are cleared here by hand before the old ones are added back.
                    copiedParam.TimeProgForDataListAI = null;
                    copiedParam.TimeProgForDataListAIGCMS = null;
                }
            }

            if (Tool.Succeeded(result))
            {
                // Stops at the first failed add. Steps already added stay in place, and the
                // failure is returned.
                for (int paramIndex = 0; paramIndex < ppParamLocalList.Count && Tool.Succeeded(result); paramIndex++)
                {
                    // Each old entry's own key is used. If fromObj has no entry with that key,
                    // AddTimeProgDataLocal creates one carrying a clone of the old setting, so the
                    // old raw-data program is not lost.
                    MassPPParamLocal ppParamLocal = ppParamLocalList[paramIndex];

                    // 生波形パラメータ
                    int timeProgListDataCount = ppParamLocal.TimeProgForDataList == null ? 0 : ppParamLocal.TimeProgForDataList.Count;
                    for (int timeProgDataIndex = 0; timeProgDataIndex < timeProgListDataCount; timeProgDataIndex++)
                    {
                        // The algorithm is given explicitly so each list goes back to the same
                        // algorithm slot, whatever the setting now says.
                        result = AddTimeProgDataLocal(ppParamLocal.StartMass
                                                    , ppParamLocal.EndMass
                                                    , ppParamLocal.Segment
                                                    , ppParamLocal.Event
                                                    , ppParamLocal.Channel
                                                    , ppParamLocal.CompoundId
                                                    , ppParamLocal.RefIonNo
                                                    , ppParamLocal.Hakei
                                                    , ppParamLocal.TimeProgForDataList[timeProgDataIndex]
                                                    , PeakPickAlgorithms.Pac);

                        if (Tool.Failed(result))
                        {
                            break;
                        }
                    }

                    // Same restore for the iPreCFinder raw-data list, with the algorithm given
                    // explicitly.
                    int timeProgListDataCount2 = ppParamLocal.TimeProgForDataList2 == null ? 0 : ppParamLocal.TimeProgForDataList2.Count;
                    for (int timeProgDataIndex = 0; timeProgDataIndex < timeProgListDataCount2; timeProgDataIndex++)
                    {
                        result = AddTimeProgDataLocal(ppParamLocal.StartMass
                                                    , ppParamLocal.EndMass
                                                    , ppParamLocal.Segment
                                                    , ppParamLocal.Event
                                                    , ppParamLocal.Channel
                                                    , ppParamLocal.CompoundId
                                                    , ppParamLocal.RefIonNo
                                                    , ppParamLocal.Hakei
                                                    , ppParamLocal.TimeProgForDataList2[timeProgDataIndex]
                                                    , PeakPickAlgorithms.iPreCFinder);

                        if (Tool.Failed(result))
                        {
                            break;
                        }
                    }

                    // Same restore for the AI raw-data list.
                    int timeProgListDataCountAI = ppParamLocal.TimeProgForDataListAI == null ? 0 : ppParamLocal.TimeProgForDataListAI.Count;
                    for (int timeProgDataIndex = 0; timeProgDataIndex < timeProgListDataCountAI; timeProgDataIndex++)
                    {
                        result = AddTimeProgDataLocal(ppParamLocal.StartMass
                                                    , ppParamLocal.EndMass
                                                    , ppParamLocal.Segment
                                                    , ppParamLocal.Event
                                                    , ppParamLocal.Channel
                                                    , ppParamLocal.CompoundId
                                                    , ppParamLocal.RefIonNo
                                                    , ppParamLocal.Hakei
                                                    , ppParamLocal.TimeProgForDataListAI[timeProgDataIndex]
                                                    , PeakPickAlgorithms.AI_V2);

                        if (Tool.Failed(result))
                        {
                            break;
                        }
                    }

                    // Same restore for the AI-GC/MS raw-data list.
                    int timeProgListDataCountAIGCMS = ppParamLocal.TimeProgForDataListAIGCMS == null ? 0 : ppParamLocal.TimeProgForDataListAIGCMS.Count;
                    for (int timeProgDataIndex = 0; timeProgDataIndex < timeProgListDataCountAIGCMS; timeProgDataIndex++)
                    {
                        result = AddTimeProgDataLocal(ppParamLocal.StartMass
                                                    , ppParamLocal.EndMass
                                                    , ppParamLocal.Segment
                                                    , ppParamLocal.Event
                                                    , ppParamLocal.Channel
                                                    , ppParamLocal.CompoundId
                                                    , ppParamLocal.RefIonNo
                                                    , ppParamLocal.Hakei
                                                    , ppParamLocal.TimeProgForDataListAIGCMS[timeProgDataIndex]
                                                    , PeakPickAlgorithms.AI_GCMS);

                        if (Tool.Failed(result))
                        {
                            break;
                        }
                    }
                }
            }

            return result;
        }

        internal int GetPPParamCount()
        {
            if (_ppparamLocalList != null)
            {
                // Counts every entry, the default one included.
                return _ppparamLocalList.Count;
            }

            return 0;
        }

        internal MassPPParamLocal GetPPParamLocal(int index)
        {
            // Returns the stored entry itself, so changes made to it change this object. Null for
            // an index outside 0 to Count - 1, or when nothing is loaded.
            if (_ppparamLocalList != null && 0 <= index && index < _ppparamLocalList.Count)
            {
                return _ppparamLocalList[index];
            }

            return null;
        }

        /// <summary>
        /// Collects references, not copies, across all entries in list order. Changing a returned
        /// step changes the stored one.
        /// </summary>
        internal void GetTimeProgRefAll(out List<TimeProg> timeProgRefList, out List<TimeProg> timeProgRefList2, out List<TimeProg> timeProgRefListAI, out List<TimeProg> timeProgRefListAIGCMS)
        {
            timeProgRefList = new List<TimeProg>();
            timeProgRefList2 = new List<TimeProg>();
            timeProgRefListAI = new List<TimeProg>();
            timeProgRefListAIGCMS = new List<TimeProg>();
            if (_ppparamLocalList != null)
            {
                // Entries are walked in list order and each entry's steps stay together. That is
                // the same order in which SaveTimeProg and its siblings write the flat streams.
                for (int paramIndex = 0; paramIndex < _ppparamLocalList.Count; paramIndex++)
                {
                    MassPPParamLocal ppParamLocal = _ppparamLocalList[paramIndex];
                    if (ppParamLocal.TimeProgList != null)
                    {
                        for (int timeProgIndex = 0; timeProgIndex < ppParamLocal.TimeProgList.Count; timeProgIndex++)
                        {
                            timeProgRefList.Add(ppParamLocal.TimeProgList[timeProgIndex]);
                        }
                    }
                    if (ppParamLocal.TimeProgList2 != null)
                    {
                        for (int timeProgIndex = 0; timeProgIndex < ppParamLocal.TimeProgList2.Count; timeProgIndex++)
                        {
                            timeProgRefList2.Add(ppParamLocal.TimeProgList2[timeProgIndex]);
                        }
                    }
                    if (ppParamLocal.TimeProgListAI != null)
                    {
                        for (int timeProgIndex = 0; timeProgIndex < ppParamLocal.TimeProgListAI.Count; timeProgIndex++)
                        {
                            timeProgRefListAI.Add(ppParamLocal.TimeProgListAI[timeProgIndex]);
                        }
                    }
                    if (ppParamLocal.TimeProgListAIGCMS != null)
                    {
                        for (int timeProgIndex = 0; timeProgIndex < ppParamLocal.TimeProgListAIGCMS.Count; timeProgIndex++)
                        {
                            timeProgRefListAIGCMS.Add(ppParamLocal.TimeProgListAIGCMS[timeProgIndex]);
                        }
                    }
                }
            }
        }

        internal void GetTimeProgForDataRefAll(out List<TimeProg> timeProgForDataRefList, out List<TimeProg> timeProgForDataRefList2, out List<TimeProg> timeProgForDataRefListAI, out List<TimeProg> timeProgForDataRefListAIGCMS)
        {
            // Same walk as GetTimeProgRefAll over the four raw-data lists. The results are
            // references to the stored steps, not copies.
            timeProgForDataRefList = new List<TimeProg>();
            timeProgForDataRefList2 = new List<TimeProg>();
            timeProgForDataRefListAI = new List<TimeProg>();
            timeProgForDataRefListAIGCMS = new List<TimeProg>();
            if (_ppparamLocalList != null)
            {
                for (int paramIndex = 0; paramIndex < _ppparamLocalList.Count; paramIndex++)
                {
                    MassPPParamLocal ppParamLocal = _ppparamLocalList[paramIndex];
                    if (ppParamLocal.TimeProgForDataList != null)
                    {
                        for (int timeProgIndex = 0; timeProgIndex < ppParamLocal.TimeProgForDataList.Count; timeProgIndex++)
                        {
                            timeProgForDataRefList.Add(ppParamLocal.TimeProgForDataList[timeProgIndex]);
                        }
                    }
                    if (ppParamLocal.TimeProgForDataList2 != null)
                    {
                        for (int timeProgIndex = 0; timeProgIndex < ppParamLocal.TimeProgForDataList2.Count; timeProgIndex++)
                        {
                            timeProgForDataRefList2.Add(ppParamLocal.TimeProgForDataList2[timeProgIndex]);
                        }
                    }
                    if (ppParamLocal.TimeProgForDataListAI != null)
                    {
                        for (int timeProgIndex = 0; timeProgIndex < ppParamLocal.TimeProgForDataListAI.Count; timeProgIndex++)
                        {
                            timeProgForDataRefListAI.Add(ppParamLocal.TimeProgForDataListAI[timeProgIndex]);
                        }
                    }
                    if (ppParamLocal.TimeProgForDataListAIGCMS != null)
                    {
                        for (int timeProgIndex = 0; timeProgIndex < ppParamLocal.TimeProgForDataListAIGCMS.Count; timeProgIndex++)
                        {
                            timeProgForDataRefListAIGCMS.Add(ppParamLocal.TimeProgForDataListAIGCMS[timeProgIndex]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the algorithm of the default entry, or of a fresh initial setting when there is no
        /// default entry. A default entry with a null Hakei would throw here.
        /// </summary>
        internal PeakPickAlgorithms GetDefaultAlgorithm()
        {
            // キーに一致する値を検索
            int index;
            MassPPParamLocal ppparamLocal = GetPPParamLocal(0, 0, 0, 0, 0, 0, 0, out index);
            if (ppparamLocal != null)
            {
                return ppparamLocal.Hakei.PeakPickAlgorithm;
            }
            else
            {
                // 初期値を設定する
                HakeiParam hakeiParam;
                // Falls back to the initial setting for the cached info version, the same setting
                // SetInitialData_PeakPickParam gives callers.
                SetInitialData_PeakPickParam(out hakeiParam);
                return hakeiParam.PeakPickAlgorithm;
            }
        }

        /// <summary>
        /// Fills PeakPick2AlgVersion only when the file did not store it. Versions 1 to 4 with
        /// iPreCFinder or an AI algorithm get 1.1. Everything else gets the current version.
        /// </summary>
        internal void VersionConvertNewPeakPickParam(HakeiParam hakeiParam)
        {
            if (hakeiParam == null)
            {
                return;
            }
            // A stored algorithm version other than AlgVerNone is left as it is; only a missing
            // one is filled in.
            if (AlgorithmVer.AlgVerNone == hakeiParam.PeakPick2AlgVersion)
            {
                // Example: PeakPick2Version 3 with iPreCFinder gets AlgVer11 and returns. Version
                // 3 with PAC falls through and gets AlgVerCurrent.
                if (PeakPick2Ver.PeakPick2Ver1 <= hakeiParam.PeakPick2Version && hakeiParam.PeakPick2Version <= PeakPick2Ver.PeakPick2Ver4)
                {
                    if (hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.iPreCFinder
                    || PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm))
                    {
                        hakeiParam.PeakPick2AlgVersion = AlgorithmVer.AlgVer11;     // iPreCFinder(1.1版)/AI
                        return;
                    }
                }
                hakeiParam.PeakPick2AlgVersion = AlgorithmVer.AlgVerCurrent;        // それ以外は現行アルゴリズム
            }
        }
        #region "GCMS用"

        /// <summary>
        /// Keeps the GC/MS-only fields that HakeiParam does not carry, so that SplitHakeiParam can
        /// write them back on save. Fails only when both records are missing.
        /// </summary>
        IoModuleResult BackupGcmsUniqueParameter(S_HAKEI_PARAM sHakeiParam, S_HAKEI_PARAM_EX sHakeiParamEx)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            if (sHakeiParam != null)
            {
                // These four fields are not part of HakeiParam, so they are kept here for
                // SplitHakeiParam to write back.
                _nProcessbyGroup = sHakeiParam.nProcessbyGroup;
                _default_proctime_mode = sHakeiParam.default_proctime_mode;
                _default_proctime_wb = sHakeiParam.default_proctime_wb;
                _default_proctime_rt = sHakeiParam.default_proctime_rt; 
            }

            if (sHakeiParamEx != null)
            {
                // The record object itself is kept, not a copy.
                _S_HAKEI_PARAM_EX = sHakeiParamEx;
            }

            if (sHakeiParam == null && sHakeiParamEx == null)
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }
        /// <summary>
        /// Each stream is read only if the one before it succeeded. Both the main list and the MC
        /// list are built from the same extended record and time program.
        /// </summary>
        internal IoModuleResult LoadPeakPickParam_forGCMS(LssStgObject stg, CompoundTableObject compoundTableObject)
        {
            S_HAKEI_PARAM_EX sHakeiParamEx = null;
            S_HAKEI_PARAM sHakeiParamMc = null;
            S_MS_PEAKPICKPROG sMsPeakPickProg = null;

            // 取得
            IoModuleResult result;
            S_HAKEI_PARAM sHakeiParam;
            // The main record comes first. If it fails, no later stream is opened and no list is
            // built.
            result = LoadS_HAKEI_PARAM(stg, STMN_PEAKPICKINGPARAM, out sHakeiParam);
            if (Tool.Succeeded(result))
            {
                result = LoadS_HAKEI_PARAM_EX(stg, out sHakeiParamEx);
            }
            if (Tool.Succeeded(result))
            {
                // The MC record shares the main record's layout, so the same reader serves it
                // under another stream name.
                result = LoadS_HAKEI_PARAM(stg, STMN_MCPEAKPICKINGPARAM, out sHakeiParamMc);
            }
            if (Tool.Succeeded(result))
            {
                result = LoadS_MS_PEAKPICKPROG(stg, out sMsPeakPickProg);
            }

            // 変換処理
            if (Tool.Succeeded(result))
            {
                List<MassPPParamLocal> ppParamLocalList;
                // Assigned even on failure. The merge then hands back a null list, and IsLoading
                // becomes false.
                result = MergeMassPPParamLocal(stg, compoundTableObject, sHakeiParam, sHakeiParamEx, sMsPeakPickProg, out ppParamLocalList);
                this._ppparamLocalList = ppParamLocalList;
            }

            if (Tool.Succeeded(result))
            {
                List<MassPPParamLocal> ppParamLocalList;
                // Built from the MC record with the same extended record and programs, so both
                // lists get the same compound programs and compound table values and differ in the
                // base setting they start from.
                result = MergeMassPPParamLocal(stg, compoundTableObject, sHakeiParamMc, sHakeiParamEx, sMsPeakPickProg, out ppParamLocalList);
                this._ppparamLocalListMC = ppParamLocalList;
            }

            if (Tool.Succeeded(result))
            {
                // Runs last and only with the main record, so the GC/MS-only fields come from it
                // and not from the MC record.
                result = BackupGcmsUniqueParameter(sHakeiParam, sHakeiParamEx);
            }

            return result;
        }

        /// <summary>
        /// The analysis time values are taken from the quantitation settings rather than from the
        /// loaded record. Per-compound width, slope and drift go into the compound table, not into
        /// the peak picking streams.
        /// </summary>
        internal IoModuleResult SavePeakPickParam_forGCMS(LssStgObject stg, CompoundTableObject compoundTableObject, QuantitationParamObject quantitationParamObject)
        {
            if (compoundTableObject == null || quantitationParamObject == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            var quantParam = new QuantitationParam();
            // The out parameter is assigned by GetQuantParamRef, so the object created on the line
            // above is replaced.
            quantitationParamObject.GetQuantParamRef(out quantParam);
            // These values reach the main record through SplitHakeiParam, in place of the ones
            // kept at load.
            _default_proctime_mode = quantParam.DefaultProcTimeMode;
            _default_proctime_rt = quantParam.DefaultProcTimeRt;
            _default_proctime_wb = quantParam.DefaultProcTimeWb;

            // 変換
            IoModuleResult result;
            S_HAKEI_PARAM sHakeiParam;
            S_HAKEI_PARAM_EX sHakeiParamEx;
            S_MS_PEAKPICKPROG sMsPeakPickProg;
            // Only the first entry's waveform setting is stored. The GC/MS record has room for one
            // default setting.
            result = SplitMassPPParamLocal(this._ppparamLocalList, out sHakeiParam, out sHakeiParamEx, out sMsPeakPickProg);


            // 保存
            if (Tool.Succeeded(result))
            {
                // Written before the compound table is touched. Any failure from here on skips
                // every later write.
                result = SaveS_HAKEI_PARAM(stg, STMN_PEAKPICKINGPARAM, sHakeiParam);
            }

            GcmsCompoundTableParam GcmsCompoundTableParam = null;
            if (Tool.Succeeded(result))
            {
                // The table is read from the same storage, so fields other than width, slope and
                // drift are written back as they were.
                result = compoundTableObject.LoadGcmsCompoundTableParam(stg, out GcmsCompoundTableParam);
            }

            // With no table loaded, the compound steps are skipped, and the extended record and
            // programs are still written.
            if (Tool.Succeeded(result) && GcmsCompoundTableParam != null)
            {
                result = MergeToCompoundTableFromHakeiParam(this._ppparamLocalList, ref GcmsCompoundTableParam);
            }

            if (Tool.Succeeded(result) && GcmsCompoundTableParam != null)
            {
                result = compoundTableObject.SaveGcmsCompoundTableParam(stg, GcmsCompoundTableParam);
            }

            if (Tool.Succeeded(result))
            {
                // The extended record was built from entry 0's setting by SplitHakeiParam.
                result = SaveS_HAKEI_PARAM_EX(stg, sHakeiParamEx);
            }

            if (Tool.Succeeded(result))
            {
                // This one call writes both program layouts.
                result = SaveS_MS_PEAKPICKPROG(stg, sMsPeakPickProg);
            }

            return result;
        }

        internal bool IsReadable_forGCMS(LssStgObject stg)
        {
            return true;
        }
        #region "private 関数(ファイルの読み書き)"

        /// <summary>
        /// Reads the fixed 56-byte record. The read order must match SaveS_HAKEI_PARAM field by
        /// field. A missing stream returns the storage result with a null record.
        /// </summary>
        IoModuleResult LoadS_HAKEI_PARAM(LssStgObject stg, String streamName, out S_HAKEI_PARAM result)
        {
            result = null;

            IStream stream = null;
            try
            {
                IoModuleResult riRes = stg.GetStream(streamName, out stream);
                if (riRes != IoModuleResult.S_OK)
                {
                    return riRes;
                }

                // The stream's bytes are parsed from memory. A stream shorter than the record
                // makes the reader throw, and the finally block still closes the stream.
                using (BinaryReader r = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    result = new S_HAKEI_PARAM();
                    // Tally: five Single fields (20 bytes), four Int16 (8), one Int32 (4), six
                    // Int16 (12) and sm_intensity (2) make 46 bytes; the pad below brings the
                    // record to 56.
                    result.pk_width = r.ReadSingle();
                    result.bs_drift = r.ReadSingle();
                    result.pk_slope = r.ReadSingle();
                    result.t_dbl = r.ReadSingle();
                    result.min_count = r.ReadSingle();
                    result.integ_mode = r.ReadInt16();
                    result.integ_min_peaks = r.ReadInt16();
                    result.default_proctime_mode = r.ReadInt16();
                    result.default_proctime_wb = r.ReadInt16();
                    result.default_proctime_rt = r.ReadInt32();
                    result.sm_mode = r.ReadInt16();
                    result.sm_width = r.ReadInt16();
                    result.sm_times = r.ReadInt16();
                    result.integ_method = r.ReadInt16();
                    result.min_count_mode = r.ReadInt16();
                    result.nProcessbyGroup = r.ReadInt16();
                    result.sm_intensity = r.ReadUInt16();                                    // v4.12 add 平滑化強度（0[無効]～3000[強度最大]）
                    // Trailing pad bytes of the record.
                    r.ReadBytes(10);
                }

                return riRes;
            }
            finally
            {
                if (stream != null)
                {
                    // Closed in finally, so the stream is released after a read exception as well
                    // as after success.
                    stg.CloseStream(stream);
                }
            }
        }

        IoModuleResult LoadS_HAKEI_PARAM_EX(LssStgObject stg, out S_HAKEI_PARAM_EX result)
        {
            result = null;

            IStream stream = null;
            try
            {
                // Any result other than S_OK is passed back as it is, with a null record.
                IoModuleResult riRes = stg.GetStream(STMN_PEAKPICKINGPARAM_EX, out stream);
                if (riRes != IoModuleResult.S_OK)
                {
                    return riRes;
                }

                using (BinaryReader r = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    result = new S_HAKEI_PARAM_EX();
                    // Two Int16 and six Single fields make 28 bytes; the 100 pad bytes below bring
                    // the record to 128.
                    result.nNoiseCalcMethod = r.ReadInt16();
                    result.nNoiseRange = r.ReadInt16();
                    result.fNoiseStartTime = r.ReadSingle();
                    result.fNoiseEndTime = r.ReadSingle();
                    result.fNoiseTimeWidth = r.ReadSingle();
                    result.fNoiseInterval = r.ReadSingle();
                    result.fDetectLimitCoef = r.ReadSingle();
                    result.fQuantLimitCoef = r.ReadSingle();
                    // Trailing pad bytes of the record.
                    r.ReadBytes(100);
                }

                return riRes;
            }
            finally
            {
                if (stream != null)
                {
                    stg.CloseStream(stream);
                }
            }
        }

        /// <summary>
        /// Reads the compound time program. The newer stream wins when both exist. The older stream
        /// is used only when it alone exists. When the newer stream cannot be opened, the method
        /// returns at once without trying the older one.
        /// </summary>
        IoModuleResult LoadS_MS_PEAKPICKPROG(LssStgObject stg, out S_MS_PEAKPICKPROG result)
        {
            const string STMN_OLD_NAME = STMN_IDTIMEPROGRAM_OLD;   // old
            IoModuleResult r1, r2;
            result = null;

            IStream stream = null;
            IStream stream2 = null;
            // 0 selects the newer stream, 1 the older one and -1 neither.
            int oldNew = 0;
            
            try
            {
                r1 = stg.GetStream(STMN_IDTIMEPROGRAM, out stream);
                if (Tool.Failed(r1))
                {
                    return r1;
                }

                // Any failure to open the older name also counts as "neither".
                r2 = stg.GetStream(STMN_OLD_NAME, out stream2);
                if (Tool.Succeeded(r2))
                {
                    if (stream != null && stream2 == null)
                    {
                        oldNew = 0;
                    }
                    if (stream == null && stream2 != null)
                    {
                        oldNew = 1;
                    }
                    if (stream != null && stream2 != null)
                    {
                        oldNew = 0;  // new
                    }
                    if (stream == null && stream2 == null)
                    {
                        oldNew = -1;
                    }
                }
                else
                {
                    oldNew = -1;
                }


                if (stream2 != null && oldNew == 1)
                {
                    using (BinaryReader r = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream2))))
                    {
                        result = new S_MS_PEAKPICKPROG();
                        // The older layout has no header, so version and size are set to the
                        // current values. The arrays still keep only the old slot count.
                        result.nVersion = MS_PEAKPICKPROG_VERSION;   
                        result.wSize = (Int16)CompMaxGcms;

                        // The older header is the step count and 6 pad bytes, 8 bytes in all.
                        result.step_total = r.ReadUInt16();
                        r.ReadBytes(6);
                        // The older layout holds CompMaxOldGcms slots. Compounds beyond that have
                        // no program in this layout.
                        result.time_step = new Int16[CompMaxOldGcms];                // 旧配列(CompMaxOld)のサイズを設定
                        for (int i = 0; i < result.time_step.Length; i++)
                        {
                            result.time_step[i] = r.ReadInt16();
                        }
                        // An older stream with n steps is 8 + 1000 * 2 + 1000 * 2 + 16n bytes; for
                        // example, 2 steps give 4040 bytes.
                        result.index = new UInt16[CompMaxOldGcms];
                        for (int i = 0; i < result.index.Length; i++)
                        {
                            result.index[i] = r.ReadUInt16();
                        }
                        // Each older step is 16 bytes on disk: Time, Data, Code and 6 pad bytes.
                        result.time_prog = new TimeProg[result.step_total];
                        for (int i = 0; i < result.step_total; i++)
                        {
                            TimeProg tp = new TimeProg();
                            tp.Time = r.ReadInt32();
                            tp.Data = r.ReadSingle();
                            tp.Code = r.ReadUInt16();
                            r.ReadBytes(6);
                            result.time_prog[i] = tp;
                        }
                    }

                    // Returns r2, the result of opening the older stream.
                    return r2;
                }

                if(stream != null && oldNew == 0)
                {
                    using (BinaryReader r = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        result = new S_MS_PEAKPICKPROG();
                        // Newer header: version, size, step count and 6 pad bytes, 12 bytes in
                        // all.
                        result.nVersion = r.ReadInt16();
                        result.wSize = r.ReadInt16();
                        result.step_total = r.ReadUInt16();
                        r.ReadBytes(6);
                        // The slot count comes from CompMaxGcms, not from the stored wSize.
                        result.time_step = new Int16[CompMaxGcms];
                        for (int i = 0; i < result.time_step.Length; i++)
                        {
                            result.time_step[i] = r.ReadInt16();
                        }
                        // A newer stream with n steps is 12 + 4000 * 2 + 4000 * 2 + 20n bytes; for
                        // example, one step gives 16032 bytes.
                        result.index = new UInt16[CompMaxGcms];
                        for (int i = 0; i < result.index.Length; i++)
                        {
                            result.index[i] = r.ReadUInt16();
                        }
                        // Each newer step is 20 bytes: a 2-byte version and 2 pad bytes come
                        // first.
                        result.time_prog = new TimeProg[result.step_total];
                        for (int i = 0; i < result.step_total; i++)
                        {
                            TimeProg tp = new TimeProg();
                            tp.Version = r.ReadInt16();
                            r.ReadBytes(2);
                            // In the newer layout the version and 2 pad bytes come before the same
                            // Time, Data and Code fields as in the older one.
                            tp.Time = r.ReadInt32();
                            tp.Data = r.ReadSingle();
                            tp.Code = r.ReadUInt16();
                            r.ReadBytes(6);
                            result.time_prog[i] = tp;
                        }
                    }
                }

                // -1 becomes E_FAIL, so a storage with neither stream fails the whole GC/MS load.
                if(oldNew == -1)
                {
                    r1 = IoModuleResult.E_FAIL;
                }

                return r1;
            }
            finally
            {
                if (stream != null)
                {
                    // Both streams were opened above when present, so both are closed here
                    // whichever path returned.
                    stg.CloseStream(stream);
                }

                if (stream2 != null)
                {
                    stg.CloseStream(stream2);
                }
            }
        }

        /// <summary>
        /// Builds the in-memory list from the GC/MS records. Entry 0 holds the default setting. A
        /// compound gets an entry only when it has a time program or its own width, slope or drift.
        /// Returns S_OK with only an empty list when the compound table cannot be loaded.
        /// </summary>
        IoModuleResult MergeMassPPParamLocal(LssStgObject stg, CompoundTableObject compoundTableObject, S_HAKEI_PARAM sHakeiParam, S_HAKEI_PARAM_EX sHakeiParamEx, S_MS_PEAKPICKPROG sMsPeakPickProg, out List<MassPPParamLocal> result)
        {
            result = null;

            // The extended record may be null; MergeHakeiParam then falls back to built-in noise
            // values.
            if (stg == null || sHakeiParam == null || sMsPeakPickProg == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (compoundTableObject == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult riRes;

            // HakeiParamをクラスオブジェクトに変換
            HakeiParam hakeiParam;
            // Only one setting is built here. The default entry holds it by reference, and each
            // compound entry with own values gets a clone of it.
            riRes = MergeHakeiParam(sHakeiParam, sHakeiParamEx, out hakeiParam);
            if (Tool.Failed(riRes))
            {
                return riRes;
            }

            // リスト化
            List<Tuple<Int16, List<TimeProg>>> tpList = new List<Tuple<short, List<TimeProg>>>();
            // Turns the slot arrays into (compound id, steps) pairs. They come out in ascending
            // compound id order, which the counter walk below relies on.
            for (int i = 0; i < sMsPeakPickProg.time_step.Length; i++)
            {
                // A zero step count means the slot has no program, so it yields no pair.
                if (sMsPeakPickProg.time_step[i] != 0)
                {
                    Int16 compId = (Int16)(i + 1);
                    List<TimeProg> timeProgList = new List<TimeProg>();

                    for (int j = 0; j < sMsPeakPickProg.time_step[i]; j++)
                    {
                        // index is 1-based. With index 5 and time_step 3, the steps are
                        // time_prog[4], [5] and [6].
                        timeProgList.Add(sMsPeakPickProg.time_prog[sMsPeakPickProg.index[i] + j - 1]);
                    }

                    // Pairs are added in slot order, which is ascending compound id.
                    tpList.Add(Tuple.Create(compId, timeProgList));
                }
            }

            result = new List<MassPPParamLocal>();

            // 上書き処理
            GcmsCompoundTableParam compTblParam;
            riRes = compoundTableObject.LoadGcmsCompoundTableParam(stg, out compTblParam);
            if (Tool.Succeeded(riRes) && compTblParam != null)
            {
                // counter points at the next unused pair in tpList.
                ushort counter = 0;
                // Row 0 stands for the default entry. Rows 1 to IdMax are compound ids, and row r
                // reads CompTbl[r - 1].
                foreach (int row in new RangeAtoB(0, compTblParam.IdMax))
                {
                    Int16 compId = (Int16)row;
                    bool isAppend = false;

                    // 設定の生成
                    MassPPParamLocal ppParamLocal = new MassPPParamLocal();                    
                    ppParamLocal.StartMass = 0;
                    ppParamLocal.EndMass = 0;
                    ppParamLocal.Segment = 0;
                    ppParamLocal.Event = 0;
                    ppParamLocal.Channel = 0;
                    ppParamLocal.CompoundId = compId;
                    ppParamLocal.RefIonNo = 0;
                    // PPParamPos 1 is set on every entry built here, including those without a
                    // setting. SaveHakeiParam resets all positions before it writes.
                    ppParamLocal.PPParamPos = 1;
                    ppParamLocal.TimeProgPos = 0;
                    ppParamLocal.TimeProgSteps = 0;
                    ppParamLocal.TimeProgPosData = 0;
                    ppParamLocal.TimeProgStepsData = 0;
                    ppParamLocal.Hakei = null;
                    ppParamLocal.TimeProgList = null;
                    ppParamLocal.TimeProgForDataList = null;
                    ppParamLocal.TimeProgPos2 = 0;
                    ppParamLocal.TimeProgSteps2 = 0;
                    ppParamLocal.TimeProgPosData2 = 0;
                    ppParamLocal.TimeProgStepsData2 = 0;
                    ppParamLocal.TimeProgList2 = null;
                    ppParamLocal.TimeProgForDataList2 = null;
                    ppParamLocal.TimeProgPosAI = 0;
                    ppParamLocal.TimeProgStepsAI = 0;
                    ppParamLocal.TimeProgPosDataAI = 0;
                    ppParamLocal.TimeProgStepsDataAI = 0;
                    ppParamLocal.TimeProgListAI = null;
                    ppParamLocal.TimeProgForDataListAI = null;
                    ppParamLocal.TimeProgPosAIGCMS = 0;
                    ppParamLocal.TimeProgStepsAIGCMS = 0;
                    ppParamLocal.TimeProgPosDataAIGCMS = 0;
                    ppParamLocal.TimeProgStepsDataAIGCMS = 0;
                    ppParamLocal.TimeProgListAIGCMS = null;
                    ppParamLocal.TimeProgForDataListAIGCMS = null;

                    // Row 0 always becomes the default entry and is always added.
                    if (compId == 0) 
                    {
                        ppParamLocal.Hakei = hakeiParam;
                    }
                    else
                    {
                        if (0 < tpList.Count)
                        {
                            // As long as the file has any program, every compound row is added,
                            // even a row with no program and no own values.
                            isAppend = true;
                            // tpList is consumed in order. A compound whose id matches the next
                            // pair takes that pair's steps.
                            if (counter < tpList.Count())
                            {
                                Tuple<Int16, List<TimeProg>> targetTp = tpList[counter];
                                // If the next pair belongs to a higher id, it waits for that row.
                                // A pair whose id is above IdMax is never reached.
                                if (targetTp.Item1 == compId)
                                {
                                    List<TimeProg> timeProgList = targetTp.Item2;
                                    ppParamLocal.RefIonNo = 0;
                                    ppParamLocal.TimeProgPos = 1;
                                    ppParamLocal.TimeProgSteps = (short)timeProgList.Count;
                                    // The steps from the storage record are assigned directly, not
                                    // cloned.
                                    ppParamLocal.TimeProgList = timeProgList;
                                    counter++;
                                }
                            }
                        }

                        // This relies on CompTbl holding at least IdMax rows.
                        GcmsCompoundTable targetCompTbl = compTblParam.CompTbl[compId - 1];

                        // The same three Tool.Compare checks decide both whether the row gets its
                        // own setting and which fields of the clone the row's values overwrite.
                        if (Tool.Compare(targetCompTbl.PeakWidth, 0.0) ||
                            Tool.Compare(targetCompTbl.PeakSlope, 0.0) ||
                            Tool.Compare(targetCompTbl.BaseDrift, -1.0))
                        {
                            isAppend = true;

                            // パラメータオブジェクトをClone
                            ppParamLocal.Hakei = hakeiParam.Clone();

                            // コンポ用パラメータの値で、初期値を上書き
                            if (Tool.Compare(targetCompTbl.PeakWidth, 0.0))
                            {
                                ppParamLocal.Hakei.PeakWidth = targetCompTbl.PeakWidth;
                            }
                            if (Tool.Compare(targetCompTbl.PeakSlope, 0.0))
                            {
                                ppParamLocal.Hakei.PeakSlope = targetCompTbl.PeakSlope;
                            }
                            if (Tool.Compare(targetCompTbl.BaseDrift, -1.0))
                            {
                                ppParamLocal.Hakei.BaseDrift = targetCompTbl.BaseDrift;
                            }
                        }
                    }

                    // A compound row is dropped only when the file has no programs and the row has
                    // none of its own values.
                    if (compId == 0 || isAppend)
                    {
                        result.Add(ppParamLocal);
                    }
                }
            }

            return IoModuleResult.S_OK;
        }
        /// <summary>
        /// Maps the GC/MS record into a HakeiParam. Fields the record does not carry get fixed
        /// values here. The noise fields fall back to built-in values when the extended record is
        /// missing.
        /// </summary>
        IoModuleResult MergeHakeiParam(S_HAKEI_PARAM param, S_HAKEI_PARAM_EX paramEx, out HakeiParam result)
        {
            result = new HakeiParam();

            // param must not be null; it is read without a check. MergeMassPPParamLocal tests it
            // before calling.
            result.PeakWidth = param.pk_width;
            result.BaseDrift = param.bs_drift;
            result.PeakSlope = param.pk_slope;
            result.Tdbl = param.t_dbl;
            result.MinCount = param.min_count;
            result.IntegMode = param.integ_mode;
            result.IntegMinPeaks = param.integ_min_peaks;
            // The analysis time fields are left at zero here. The GC/MS values are kept by
            // BackupGcmsUniqueParameter instead.
            result.DefaultProctimeMode = 0;
            result.DefaultProctimeWb = 0;
            result.DefaultProctimeRt = 0;
            result.SmoothingMode = (Smoothes)param.sm_mode;
            result.SmoothingWidth = param.sm_width;
            result.SmoothingTimes = param.sm_times;
            result.IntegMethod = (HakeiMethod)param.integ_method;
            result.MinCountMode = param.min_count_mode;
            result.SpcReg = 0;
            result.MaxPeak = MAX_PEAK;
            result.MaxSlice = 0;
            result.StopTm = 0f;
            result.RtCompMode = 2;
            result.PeakTopDetectMode = 0;
            result.MinareaUseManipulation = 0;

            if (paramEx != null)
            {
                // The stored codes are 0 = ASTM, 1 = RMS, 2 = peak-to-peak. Unknown codes read as
                // ASTM. SplitHakeiParam writes the same codes back.
                switch (paramEx.nNoiseCalcMethod)
                {
                    case 0:
                        // Code 0 maps to ASTM, the same value the default case and the
                        // missing-record case use.
                        result.CalcMethod = ENoiseMethod.eASTM;
                        break;
                    case 1:
                        result.CalcMethod = ENoiseMethod.eRMS;
                        break;
                    case 2:
                        result.CalcMethod = ENoiseMethod.ePeakToPeak;
                        break;
                    default:
                        result.CalcMethod = ENoiseMethod.eASTM;
                        break;
                }
            }
            else
            {
                result.CalcMethod = ENoiseMethod.eASTM;
            }

            if (paramEx != null)
            {
                // A stored range of 0 reads as 3. SplitHakeiParam maps 3 back to 0.
                result.TimeRange = (paramEx.nNoiseRange) == 0 ? (Int16)3 : paramEx.nNoiseRange;
            }
            else
            {
                result.TimeRange = 3;
            }
            result.NoiseStartTime = (null != paramEx) ? paramEx.fNoiseStartTime : 0f;
            // Without the extended record the noise window runs from 0 to 15 and the interval is
            // 0.5.
            result.NoiseEndTime = (null != paramEx) ? paramEx.fNoiseEndTime : 15f;
            result.NoiseBlock = 0;

            result.Interval = (null != paramEx) ? paramEx.fNoiseInterval : 0.5f;
            result.IsIncludePeak = false;
            // A stored factor of zero or less reads as the built-in factor. For example, 0 becomes
            // 3.3 and -1 becomes 3.3.
            result.DetectLimitCoef = (null == paramEx || paramEx.fDetectLimitCoef <= 0.0f) ? DLCoefInitial : paramEx.fDetectLimitCoef;
            result.QuantLimitCoef = (null == paramEx || paramEx.fQuantLimitCoef <= 0.0f) ? QLCoefInitial : paramEx.fQuantLimitCoef;
            result.DriftStartTime = 0f;
            result.DriftEndTime = 0f;

            result.NoiseRefSmoothing = 0;
            // Taken as stored. The 0-to-1000 replacement done in LoadHakeiParam does not apply on
            // this path.
            result.SmoothingIntensity = param.sm_intensity;
            result.SpcAuto = 0;
            result.AutoMode = 0;
            result.PeakMax = 0;
            result.PeakRelative = 0f;
            result.NoiseDataFileKind = HakeiNoiseData.Current;
            result.NoiseDataFullPath = 0;
            result.NoiseDataFileName = "";
            // The GC/MS record has no algorithm field, so settings read from it always use PAC.
            result.PeakPickAlgorithm = PeakPickAlgorithms.Pac;
            result.UseNewManipulation = 0;
            result.OnOffFlag = 0;
            result.IntegrationStartMin = 0.0f;
            result.IntegrationEndMin = 0.0f;
            result.MinArea = 0.0f;
            result.MinHeight = 0.0f;
            result.CalculatedBy = ECalculatedBy.Area;
            result.MaxPeakNumber = 0;
            result.RelativeValueForMainPeak = 0.0f;
            result.TailingOff = 0;
            result.BaselineOff = 0;
            // The PeakPick2 fields stay at None, and VersionConvertNewPeakPickParam is not run on
            // this path.
            result.PeakPick2Version = PeakPick2Ver.PeakPick2VerNone;
            result.PeakPick2DataType = PeakPick2_DataType.PeakPick2DataTypeNone;
            // Without the extended record this uses the same 0.1 constant that LoadHakeiParam
            // gives NoiseInterval for older streams.
            result.NoiseTimeWidth = (null != paramEx) ? paramEx.fNoiseTimeWidth : LSS_HAKEI_PARAM_NOISEINTERVAL_DEFAULT_MS;


            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Builds the three GC/MS records for saving. Entry 0's setting becomes the single stored
        /// setting, so the list must hold at least one entry and entry 0 must have a setting;
        /// SplitTimeProg then packs the compound programs. The program record is null when the
        /// first step fails.
        /// </summary>
        IoModuleResult SplitMassPPParamLocal(List<MassPPParamLocal> ppParamLocalList, out S_HAKEI_PARAM sHakeiParam, out S_HAKEI_PARAM_EX sHakeiParamEx, out S_MS_PEAKPICKPROG sMsPeakPickProg)
        {
            // クロマごとの個別設定が無いとしている。
            HakeiParam param = ppParamLocalList[0].Hakei;

            IoModuleResult result = SplitHakeiParam(param, out sHakeiParam, out sHakeiParamEx);
            sMsPeakPickProg = null;
            if (Tool.Succeeded(result))
            {
                result = SplitTimeProg(ppParamLocalList, out sMsPeakPickProg);
            }
            return result;
        }

        /// <summary>
        /// Noise methods that the GC/MS record cannot hold are written as ASTM.
        /// </summary>
        IoModuleResult SplitHakeiParam(HakeiParam hakeiParam, out S_HAKEI_PARAM sHakeiParam, out S_HAKEI_PARAM_EX sHakeiParamEx)
        {
            sHakeiParam = new S_HAKEI_PARAM();
            sHakeiParam.pk_width = hakeiParam.PeakWidth;
            sHakeiParam.bs_drift = hakeiParam.BaseDrift;
            sHakeiParam.pk_slope = hakeiParam.PeakSlope;
            sHakeiParam.t_dbl = hakeiParam.Tdbl;
            sHakeiParam.min_count = hakeiParam.MinCount;
            sHakeiParam.integ_mode = hakeiParam.IntegMode;
            sHakeiParam.integ_min_peaks = hakeiParam.IntegMinPeaks;
            // Taken from this object and not from hakeiParam, so the analysis time values set by
            // SavePeakPickParam_forGCMS are the ones written.
            sHakeiParam.default_proctime_mode = _default_proctime_mode;
            sHakeiParam.default_proctime_wb = _default_proctime_wb;
            sHakeiParam.default_proctime_rt = _default_proctime_rt;
            sHakeiParam.sm_mode = (Int16)hakeiParam.SmoothingMode;
            sHakeiParam.sm_width = hakeiParam.SmoothingWidth;
            sHakeiParam.sm_times = hakeiParam.SmoothingTimes;
            sHakeiParam.integ_method = (Int16)hakeiParam.IntegMethod;
            sHakeiParam.min_count_mode = hakeiParam.MinCountMode;
            // Written back as BackupGcmsUniqueParameter kept it.
            sHakeiParam.nProcessbyGroup = _nProcessbyGroup;
            sHakeiParam.sm_intensity = hakeiParam.SmoothingIntensity;

            sHakeiParamEx = new S_HAKEI_PARAM_EX();
            switch (hakeiParam.CalcMethod)
            {
                case ENoiseMethod.eRMS:
                    sHakeiParamEx.nNoiseCalcMethod = 1;
                    break;
                case ENoiseMethod.eASTM:
                    sHakeiParamEx.nNoiseCalcMethod = 0;
                    break;
                case ENoiseMethod.ePeakToPeak:
                    sHakeiParamEx.nNoiseCalcMethod = 2;
                    break;
                // These methods have no GC/MS code. Written as 0, they read back as ASTM on the
                // next load.
                case ENoiseMethod.eEP:
                case ENoiseMethod.eSLOPETEST:
                case ENoiseMethod.eUSP:
                case ENoiseMethod.eJP:
                default:
                    sHakeiParamEx.nNoiseCalcMethod = 0;
                    break;
            }
            // Only ranges 3 and 1 have a stored code. For any other value, nNoiseRange keeps its
            // zero default, so that value reads back as 3.
            switch (hakeiParam.TimeRange)
            {
                case 3:
                    sHakeiParamEx.nNoiseRange = 0;
                    break;
                case 1:
                    sHakeiParamEx.nNoiseRange = 1;
                    break;
                case 0:
                default:
                    Trace.WriteLine("[ノイズ設定]－[時間範囲]エラー：ノイズ計算対応時に確認して下さい");
                    break; 
            }
            // NoiseBlock, the drift times and the other setting fields that have no place in the
            // record are not written.
            sHakeiParamEx.fNoiseStartTime = hakeiParam.NoiseStartTime;
            sHakeiParamEx.fNoiseEndTime = hakeiParam.NoiseEndTime;
            sHakeiParamEx.fNoiseTimeWidth = hakeiParam.NoiseTimeWidth;     //Noise.MS 専用
            sHakeiParamEx.fNoiseInterval = hakeiParam.Interval;
            sHakeiParamEx.fDetectLimitCoef = hakeiParam.DetectLimitCoef;
            sHakeiParamEx.fQuantLimitCoef = hakeiParam.QuantLimitCoef;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Packs the per-compound programs into the slot layout. Entries are sorted by compound id,
        /// so time_prog is in compound order. Slot CompoundId - 1 gets the step count and the
        /// 1-based start. For example, compound 2 with 3 steps and then compound 5 with 2 steps
        /// give index[1] = 1 and index[4] = 4, with step_total 5.
        /// </summary>
        IoModuleResult SplitTimeProg(List<MassPPParamLocal> ppParamLocalList, out S_MS_PEAKPICKPROG result)
        {
            var sortedPpParamLocalList = new List<MassPPParamLocal>(ppParamLocalList);
            // A copy is sorted, so the caller's list keeps its order, which Compare and the LC/MS
            // save go by.
            sortedPpParamLocalList.Sort((p1, p2) => p1.CompoundId - p2.CompoundId);     // クロマトグラムID順にソート

            result = new S_MS_PEAKPICKPROG();
            result.nVersion = MS_PEAKPICKPROG_VERSION;
            result.step_total = 0;
            result.wSize = (Int16)(CompMaxGcms);
            result.time_step = new Int16[CompMaxGcms];
            result.index = new UInt16[CompMaxGcms];
            // Starts empty so that a list without programs still gives a valid record with
            // step_total 0.
            result.time_prog = new TimeProg[0];

            List<TimeProg> timeProgList = new List<TimeProg>();

            // Starts at 1 because after sorting the first entry is taken to be the default entry
            // with compound id 0.
            for (int row = 1; row < sortedPpParamLocalList.Count; row++)
            {
                var ppParamLocal = sortedPpParamLocalList[row];
                // The CompoundId test also skips any later entry with id 0, such as mass-range
                // entries. Entries without steps leave their slot at 0, which the loader reads as
                // no program.
                if (ppParamLocal.CompoundId != 0 && ppParamLocal.TimeProgList != null && ppParamLocal.TimeProgList.Count != 0)
                {
                    // A compound id above CompMaxGcms would fall outside these arrays.
                    result.time_step[ppParamLocal.CompoundId - 1] = (Int16)ppParamLocal.TimeProgList.Count;
                    result.index[ppParamLocal.CompoundId - 1] = (UInt16)(timeProgList.Count + 1);
                    result.step_total += (UInt16)ppParamLocal.TimeProgList.Count;

                    // The stored TimeProg objects are added by reference, not cloned.
                    timeProgList.AddRange(ppParamLocal.TimeProgList);
                }
            }

            result.time_prog = timeProgList.ToArray();

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Writes the 56-byte record in the field order LoadS_HAKEI_PARAM reads. The named stream
        /// is opened for saving, overwritten, trimmed to the new length and closed.
        /// </summary>
        IoModuleResult SaveS_HAKEI_PARAM(LssStgObject stg, String streamName, S_HAKEI_PARAM param)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(stream))
            {
                w.Write(param.pk_width);
                w.Write(param.bs_drift);
                w.Write(param.pk_slope);
                w.Write(param.t_dbl);
                w.Write(param.min_count);
                w.Write(param.integ_mode);
                w.Write(param.integ_min_peaks);
                w.Write(param.default_proctime_mode);
                w.Write(param.default_proctime_wb);
                w.Write(param.default_proctime_rt);
                w.Write(param.sm_mode);
                w.Write(param.sm_width);
                w.Write(param.sm_times);
                w.Write(param.integ_method);
                w.Write(param.min_count_mode);
                w.Write(param.nProcessbyGroup);
                w.Write(param.sm_intensity);                                 // v4.12 add 平滑化強度（0[無効]～3000[強度最大]）
                // Pad bytes keep the record at the 56 bytes that LoadS_HAKEI_PARAM expects.
                w.Write(new Byte[10]);

                var buf = stream.ToArray();

                IStream s;
                stg.GetStreamSave(streamName, out s);
                CompoundFile.WriteStream(s, buf);
                // SetSize trims the stream, so a longer old content leaves no tail behind.
                s.SetSize(buf.Length);
                stg.CloseStream(s);
            }

            return result;
        }

        /// <summary>
        /// Writes the 128-byte extended record: the eight fields in the order LoadS_HAKEI_PARAM_EX
        /// reads them, then 100 zero bytes. The stream is trimmed to that length.
        /// </summary>
        IoModuleResult SaveS_HAKEI_PARAM_EX(LssStgObject stg, S_HAKEI_PARAM_EX param)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(stream))
            {
                w.Write(param.nNoiseCalcMethod);
                w.Write(param.nNoiseRange);
                w.Write(param.fNoiseStartTime);
                w.Write(param.fNoiseEndTime);
                w.Write(param.fNoiseTimeWidth);
                w.Write(param.fNoiseInterval);
                w.Write(param.fDetectLimitCoef);
                w.Write(param.fQuantLimitCoef);
                w.Write(new Byte[100]);

                var buf = stream.ToArray();

                IStream s;
                stg.GetStreamSave(STMN_PEAKPICKINGPARAM_EX, out s);
                CompoundFile.WriteStream(s, buf);
                s.SetSize(buf.Length);
                stg.CloseStream(s);
            }

            return result;
        }

        /// <summary>
        /// Writes the same program to both stream names, so readers of either layout find it. The
        /// older stream keeps only the first CompMaxOldGcms slots. Steps that belong to later slots
        /// are still written to it, but no slot points at them.
        /// </summary>
        IoModuleResult SaveS_MS_PEAKPICKPROG(LssStgObject stg, S_MS_PEAKPICKPROG param)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            // new
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(stream))
            {
                // Newer layout: 12-byte header, then all time_step slots, all index slots and
                // finally the 20-byte steps.
                w.Write(param.nVersion);
                w.Write(param.wSize);
                w.Write(param.step_total);
                w.Write(new Byte[6]);
                // Slot counts come from the array lengths, which are CompMaxGcms each when
                // SplitTimeProg built them.
                for (int i = 0; i < param.time_step.Length; i++)
                {
                    w.Write(param.time_step[i]);
                }
                for (int i = 0; i < param.index.Length; i++)
                {
                    w.Write(param.index[i]);
                }
                // step_total decides how many steps are written, so it must not exceed the length
                // of time_prog.
                for (int i = 0; i < param.step_total; i++)
                {
                    TimeProg tp = param.time_prog[i];

                    w.Write(tp.Version);
                    w.Write(new Byte[2]);
                    w.Write(tp.Time);
                    w.Write(tp.Data);
                    w.Write(tp.Code);
                    w.Write(new Byte[6]);
                }

                var buf = stream.ToArray();

                IStream s;
                stg.GetStreamSave(STMN_IDTIMEPROGRAM, out s);
                CompoundFile.WriteStream(s, buf);
                s.SetSize(buf.Length);
                stg.CloseStream(s);
            }

            // old
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(stream))
            {
                // The older layout has no version or size field, so it begins with the step count.
                w.Write(param.step_total);
                w.Write(new Byte[6]);
                // Only the first CompMaxOldGcms slots of each array are written, matching what
                // LoadS_MS_PEAKPICKPROG reads from the older stream.
                for (int i = 0; i < CompMaxOldGcms; i++)
                {
                    w.Write(param.time_step[i]);
                }
                for (int i = 0; i < CompMaxOldGcms; i++)
                {
                    w.Write(param.index[i]);
                }
                for (int i = 0; i < param.step_total; i++)
                {
                    TimeProg tp = param.time_prog[i];
                    w.Write(tp.Time);
                    w.Write(tp.Data);
                    w.Write(tp.Code);
                    w.Write(new Byte[6]);
                }

                var buf = stream.ToArray();

                IStream s;
                stg.GetStreamSave(STMN_IDTIMEPROGRAM_OLD, out s);
                CompoundFile.WriteStream(s, buf);
                s.SetSize(buf.Length);
                stg.CloseStream(s);
            }

            return result;
        }
        /// <summary>
        /// Writes each compound's width, slope and drift back to its compound table row. A compound
        /// without its own setting gets the default values, so stale values are cleared. When an id
        /// appears more than once, the first entry wins.
        /// </summary>
        IoModuleResult MergeToCompoundTableFromHakeiParam(List<MassPPParamLocal> ppParamLocalList, ref GcmsCompoundTableParam compoundTableParam)
        {
            if (ppParamLocalList == null || compoundTableParam == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult riRes = IoModuleResult.S_OK;

            // Row compID is CompTbl[compID - 1], the same mapping MergeMassPPParamLocal reads
            // with, so CompTbl must hold at least IdMax rows.
            for (Int16 compID = 1; compID < compoundTableParam.IdMax + 1; compID++)
            {
                MassPPParamLocal ppParamLocal = ppParamLocalList.Count(x => x.CompoundId == compID) > 0 ? ppParamLocalList.First(x => x.CompoundId == compID) : null;
                if (ppParamLocal != null)
                {
                    HakeiParam hakeiParam = ppParamLocal.Hakei;
                    // An entry that has a program but no setting also falls through to the default
                    // values below.
                    if (hakeiParam != null)
                    {
                        compoundTableParam.CompTbl[compID - 1].PeakWidth = hakeiParam.PeakWidth;
                        compoundTableParam.CompTbl[compID - 1].PeakSlope = hakeiParam.PeakSlope;
                        compoundTableParam.CompTbl[compID - 1].BaseDrift = hakeiParam.BaseDrift;
                        // continue skips the reset below, which otherwise runs for compounds with
                        // no entry or no setting.
                        continue;
                    }
                }

                // 初期値
                compoundTableParam.CompTbl[compID - 1].PeakWidth = PEAK_WIDTH_DEFAULT;
                compoundTableParam.CompTbl[compID - 1].PeakSlope = PEAK_SLOPE_DEFAULT;
                compoundTableParam.CompTbl[compID - 1].BaseDrift = BASE_DRIFT_DEFAULT;
            }

            return riRes;
        }
        #endregion
        #endregion

        #region "LCMS用"

        /// <summary>
        /// Caches the info stream version the first time it is called. A null stream means there is
        /// nothing stored, and the current version is assumed. A stream that cannot be read leaves
        /// the version at -1, and the method returns false.
        /// </summary>
        internal bool IsReadable_forLCMS(IStream stream)
        {
            // Once a version has been cached, later calls give the same answer without reading the
            // stream again.
            if (-1 == _streamVersionInfo)
            {
                if (stream != null)
                {
                    try
                    {
                        using (BinaryReader r = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                        {
                            // Skips the entry count; the version is the second Int16.
                            r.ReadInt16();
                            _streamVersionInfo = r.ReadInt16();
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    _streamVersionInfo = STREAMINFO_VERSION;
                }
            }

            // Example: a stored version 4 is above STREAMINFO_VERSION 3 and gives false; 0 to 3
            // give true.
            if (0 > _streamVersionInfo || _streamVersionInfo > STREAMINFO_VERSION)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Always starts from an empty list. When one of the four required streams is missing, the
        /// result is an empty list and S_OK, not an error. Missing optional time program streams
        /// read as empty lists. The info stream has to be read before the parameter stream, because
        /// HakeiParam.Initialize and the record layout use its version.
        /// </summary>
        internal IoModuleResult LoadPeakPickParam_forLCMS(IStream streamInfo, IStream streamData, IStream streamTimeProg, IStream streamTimeProgData, IStream streamTimeProg2, IStream streamTimeProgData2, IStream streamTimeProgAI, IStream streamTimeProgDataAI, IStream streamTimeProgAIGCMS, IStream streamTimeProgDataAIGCMS, IStream streamAIPeakPickingInfo, MassType MSType)
        {
            // The list is always replaced, so IsLoading is true after this call even when the
            // early return below is taken.
            DeletePeakPickParamLocal(PPParamType.ALL);
            _ppparamLocalList = new List<MassPPParamLocal>();

            if (streamInfo == null || streamData == null || streamTimeProg == null || streamTimeProgData == null)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult result = IoModuleResult.S_OK;
            List<HakeiParam> hakeiParamList = null;
            List<TimeProg> timeProgList = null;
            List<TimeProg> timeProgListData = null;
            List<TimeProg> timeProgList2 = null;
            List<TimeProg> timeProgListData2 = null;
            List<TimeProg> timeProgListAI = null;
            List<TimeProg> timeProgListDataAI = null;
            List<TimeProg> timeProgListAIGCMS = null;
            List<TimeProg> timeProgListDataAIGCMS = null;

            if (Tool.Succeeded(result))
            {
                // A fresh AI info object replaces the earlier one, so models from a previous load
                // do not remain.
                _aiPeakPickingInfo = new AIPeakIntegrationInfo();
                // Read first. If it fails, nothing else is loaded and the entry list stays empty.
                result = _aiPeakPickingInfo.LoadAIPeakPickingInfo(streamAIPeakPickingInfo);
            }

            List<MassPPParamLocal> paramLocalList = null;
            if (Tool.Succeeded(result))
            {
                // Entries are read into a local list; the member list is filled only by
                // ConvertToLocal at the end.
                result = LoadPPParamLocal(out paramLocalList, streamInfo);
                // Runs before ConvertToLocal, because entry keys are matched against the converted
                // masses.
                ConvertMZsTo2dps(ref paramLocalList, MSType);
            }
            if (Tool.Succeeded(result))
            {
                result = LoadHakeiParam(out hakeiParamList, streamData);
            }
            if (Tool.Succeeded(result))
            {
                _aiPeakPickingInfo.SetAlgorithm(hakeiParamList);
            }
            if (Tool.Succeeded(result))
            {
                // Each program stream's version goes into its own field. A null optional stream
                // leaves that field 0 and its list empty.
                result = LoadTimeProg(out timeProgList, out _streamVersionTimeProg, streamTimeProg);
            }
            if (Tool.Succeeded(result))
            {
                result = LoadTimeProg(out timeProgListData, out _streamVersionTimeProgData, streamTimeProgData);
            }
            if (Tool.Succeeded(result))
            {
                result = LoadTimeProg(out timeProgList2, out _streamVersionTimeProg2, streamTimeProg2);
            }
            if (Tool.Succeeded(result))
            {
                result = LoadTimeProg(out timeProgListData2, out _streamVersionTimeProgData2, streamTimeProgData2);
            }
            if (Tool.Succeeded(result))
            {
                result = LoadTimeProg(out timeProgListAI, out _streamVersionTimeProgAI, streamTimeProgAI);
            }
            if (Tool.Succeeded(result))
            {
                result = LoadTimeProg(out timeProgListDataAI, out _streamVersionTimeProgDataAI, streamTimeProgDataAI);
            }
            if (Tool.Succeeded(result))
            {
                result = LoadTimeProg(out timeProgListAIGCMS, out _streamVersionTimeProgAIGCMS, streamTimeProgAIGCMS);
            }
            if (Tool.Succeeded(result))
            {
                result = LoadTimeProg(out timeProgListDataAIGCMS, out _streamVersionTimeProgDataAIGCMS, streamTimeProgDataAIGCMS);
            }
            if (Tool.Succeeded(result))
            {
                // ConvertToLocal clears the member list again and rebuilds it from the flat lists.
                result = ConvertToLocal(paramLocalList, hakeiParamList, timeProgList, timeProgListData, timeProgList2, timeProgListData2, timeProgListAI, timeProgListDataAI, timeProgListAIGCMS, timeProgListDataAIGCMS);
            }

            return result;
        }

        /// <summary>
        /// For the listed instrument types, the working masses are rebuilt from the stored raw
        /// masses at instrument precision. The raw values are left as read, and SavePPParamLocal
        /// writes them back.
        /// </summary>
        internal void ConvertMZsTo2dps(ref List<MassPPParamLocal> paramLocalList, MassType MSType)
        {
            switch (MSType)
            {
                case MassType.LCMS2020:
                case MassType.LCMS80XX:
                case MassType.LCMS8080:
                case MassType.LabSolGCMSSQ:
                case MassType.LCMSCompact:
                case MassType.LabSolGCMSTQ:
                case MassType.LabSolGCMSNTSQ:
                    if (paramLocalList != null)
                    {
                        foreach (MassPPParamLocal paramLocal in paramLocalList)
                        {
                            // Only the working masses change. Lookups compare these, so after a
                            // load callers must pass masses at the same precision to find the
                            // entries.
                            paramLocal.StartMass = (int)Tool.ConvertToInstPrecisionMass(paramLocal.StartMassRaw, MSType);
                            paramLocal.EndMass = (int)Tool.ConvertToInstPrecisionMass(paramLocal.EndMassRaw, MSType);
                        }
                    }
                    break;
                case MassType.None:
                // These types keep the stored raw masses as working masses.
                case MassType.LCMSQTOF:
                case MassType.GCMS:
                default:
                    break;
            }
        }

        /// <summary>
        /// Each entry is 44 bytes in version 0 and 1. Version 2 adds 12 bytes, and version 3 adds
        /// 12 more. Any other version gives an empty list with S_OK.
        /// </summary>
        IoModuleResult LoadPPParamLocal(out List<MassPPParamLocal> paramLocalList, IStream streamInfo)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            paramLocalList = new List<MassPPParamLocal>();

            try
            {
                using (BinaryReader r = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(streamInfo))))
                {
                    // The header is the entry count, the version and 12 pad bytes, 16 bytes in
                    // all.
                    Int16 count = r.ReadInt16();
                    _streamVersionInfo = r.ReadInt16();
                    // The version is cached before the branch, so even a version that no branch
                    // reads stays cached for later Initialize calls.
                    if (_streamVersionInfo == STREAMINFO_VERSION_WITHOUT_AI || _streamVersionInfo == 0)
                    {
                        // Skips the rest of the 16-byte header.
                        r.ReadBytes(12);
                        for (int i = 0; i < count; i++)
                        {
                            MassPPParamLocal paramLocal = new MassPPParamLocal();
                            LoadPPParamLocalCommonField(ref paramLocal, r);
                            paramLocalList.Add(paramLocal);
                        }
                    }
                    else if (_streamVersionInfo == STREAMINFO_VERSION_AI_V2)
                    {
                        r.ReadBytes(12);
                        for (int i = 0; i < count; i++)
                        {
                            MassPPParamLocal paramLocal = new MassPPParamLocal();
                            LoadPPParamLocalCommonField(ref paramLocal, r);
                            LoadPPParamLocalAIV2Field(ref paramLocal, r);
                            paramLocalList.Add(paramLocal);
                        }
                    }
                    else if (_streamVersionInfo == STREAMINFO_VERSION_AI_GCMS)
                    {
                        r.ReadBytes(12);
                        for (int i = 0; i < count; i++)
                        {
                            MassPPParamLocal paramLocal = new MassPPParamLocal();
                            LoadPPParamLocalCommonField(ref paramLocal, r);
                            LoadPPParamLocalAIV2Field(ref paramLocal, r);
                            LoadPPParamLocalAIGCMSField(ref paramLocal, r);
                            paramLocalList.Add(paramLocal);
                        }
                    }
                }
                result = IoModuleResult.S_OK;
            }
            catch
            {
                // A truncated stream ends here. Entries read before the failure stay in the out
                // list, but the caller stops its load.
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        /// <summary>
        /// Reads the 48 bytes every entry starts with: two Int32 raw masses (8), six Int16 keys
        /// (12), the PAC program position, count and pad (8), the same for raw data (8), and the
        /// iPreCFinder positions and counts (12). The order must match SavePPParamLocal.
        /// </summary>
        void LoadPPParamLocalCommonField(ref MassPPParamLocal paramLocal, BinaryReader reader)
        {
            paramLocal.StartMassRaw = reader.ReadInt32();
            paramLocal.EndMassRaw = reader.ReadInt32();
            paramLocal.StartMass = paramLocal.StartMassRaw;
            paramLocal.EndMass = paramLocal.EndMassRaw;
            paramLocal.Segment = reader.ReadInt16();
            paramLocal.Event = reader.ReadInt16();
            paramLocal.CompoundId = reader.ReadInt16();
            paramLocal.RefIonNo = reader.ReadInt16();
            paramLocal.PPParamPos = reader.ReadInt16();
            paramLocal.Channel = reader.ReadInt16();
            paramLocal.TimeProgPos = reader.ReadInt32();
            paramLocal.TimeProgSteps = reader.ReadInt16();
            reader.ReadBytes(2);
            paramLocal.TimeProgPosData = reader.ReadInt32();
            paramLocal.TimeProgStepsData = reader.ReadInt16();
            reader.ReadBytes(2);
            paramLocal.TimeProgPos2 = reader.ReadInt32();
            paramLocal.TimeProgPosData2 = reader.ReadInt32();
            paramLocal.TimeProgSteps2 = reader.ReadInt16();
            paramLocal.TimeProgStepsData2 = reader.ReadInt16();
        }

        /// <summary>
        /// Reads the 12-byte AI block: two Int32 positions followed by two Int16 step counts, as
        /// SavePPParamLocal writes them.
        /// </summary>
        void LoadPPParamLocalAIV2Field(ref MassPPParamLocal paramLocal, BinaryReader reader)
        {
            paramLocal.TimeProgPosAI = reader.ReadInt32();
            paramLocal.TimeProgPosDataAI = reader.ReadInt32();
            paramLocal.TimeProgStepsAI = reader.ReadInt16();
            paramLocal.TimeProgStepsDataAI = reader.ReadInt16();
        }

        /// <summary>
        /// Reads the 12-byte AI-GC/MS block in the same layout as the AI block. Only version 3
        /// entries carry it.
        /// </summary>
        void LoadPPParamLocalAIGCMSField(ref MassPPParamLocal paramLocal, BinaryReader reader)
        {
            paramLocal.TimeProgPosAIGCMS = reader.ReadInt32();
            paramLocal.TimeProgPosDataAIGCMS = reader.ReadInt32();
            paramLocal.TimeProgStepsAIGCMS = reader.ReadInt16();
            paramLocal.TimeProgStepsDataAIGCMS = reader.ReadInt16();
        }

        /// <summary>
        /// The records have grown over time, so the record length is worked out from the stream
        /// size. For example, a 1016-byte stream with count 2 gives (1016 - 16) / 2 = 500 bytes per
        /// record. Each optional block below is read only while the bytes used so far are fewer
        /// than that length. A block that a shorter record lacks keeps its value from Initialize.
        /// </summary>
        IoModuleResult LoadHakeiParam(out List<HakeiParam> hakeiParamList, IStream streamData)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            hakeiParamList = new List<HakeiParam>();

            try
            {
                byte[] buf = CompoundFile.ReadStream(streamData);
                using (BinaryReader r = new BinaryReader(new MemoryStream(buf)))
                {
                    // Header: version, record count and 8 pad bytes, 16 bytes in all.
                    _streamVersionData = r.ReadInt32();
                    int count = r.ReadInt32();
                    r.ReadBytes(8);

                    // 1パラメーターあたりのバイト長
                    int paramSize = count > 0 ? (int)((buf.Length - r.BaseStream.Position) / count) : 0;
                    for (int paramIndex = 0; paramIndex < count; paramIndex++)
                    {
                        int startPosition = (int)r.BaseStream.Position;

                        HakeiParam hakeiParam = new HakeiParam();
                        hakeiParam.Initialize(_streamVersionInfo);
                        // The fixed part, read without length checks up to PeakRelative, is 136
                        // bytes; every record must hold at least that much.
                        hakeiParam.PeakWidth = r.ReadSingle();
                        hakeiParam.BaseDrift = r.ReadSingle();
                        hakeiParam.PeakSlope = r.ReadSingle();
                        hakeiParam.Tdbl = r.ReadSingle();
                        hakeiParam.MinCount = r.ReadSingle();
                        hakeiParam.IntegMode = r.ReadInt16();
                        hakeiParam.IntegMinPeaks = r.ReadInt16();
                        hakeiParam.DefaultProctimeMode = r.ReadInt16();
                        hakeiParam.DefaultProctimeWb = r.ReadInt16();
                        hakeiParam.DefaultProctimeRt = r.ReadInt32();
                        hakeiParam.SmoothingMode = (Smoothes)r.ReadInt16();
                        hakeiParam.SmoothingWidth = r.ReadInt16();
                        hakeiParam.SmoothingTimes = r.ReadInt16();
                        hakeiParam.IntegMethod = (HakeiMethod)r.ReadInt16();
                        hakeiParam.MinCountMode = r.ReadInt16();
                        hakeiParam.SpcReg = r.ReadInt16();
                        hakeiParam.MaxPeak = r.ReadInt32();
                        hakeiParam.MaxSlice = r.ReadInt32();
                        hakeiParam.StopTm = r.ReadSingle();
                        hakeiParam.RtCompMode = r.ReadInt16();
                        hakeiParam.PeakTopDetectMode = r.ReadInt16();
                        hakeiParam.MinareaUseManipulation = r.ReadInt16();
                        hakeiParam.CalcMethod = (ENoiseMethod)r.ReadInt16();
                        hakeiParam.TimeRange = r.ReadInt16();
                        r.ReadBytes(2);
                        hakeiParam.NoiseStartTime = r.ReadSingle();
                        hakeiParam.NoiseEndTime = r.ReadSingle();
                        hakeiParam.NoiseBlock = r.ReadInt16();
                        r.ReadBytes(2);
                        hakeiParam.Interval = r.ReadSingle();
                        hakeiParam.IsIncludePeak = r.ReadInt32() != 0;
                        hakeiParam.DetectLimitCoef = r.ReadSingle();
                        hakeiParam.QuantLimitCoef = r.ReadSingle();
                        hakeiParam.DriftStartTime = r.ReadSingle();
                        hakeiParam.DriftEndTime = r.ReadSingle();
                        hakeiParam.WidthAtHalfHeight = r.ReadInt16();
                        hakeiParam.UseHeightFromExtrapolatedBL = r.ReadInt16();

                        // 範囲外の場合は初期値に戻す
                        LSSNoiseCalc noiseCalc = new LSSNoiseCalc();
                        // An out-of-range half-height width also switches off the extrapolated
                        // baseline height, since that option depends on the width.
                        if (hakeiParam.WidthAtHalfHeight < noiseCalc.WidthAtHalfHeightMin || hakeiParam.WidthAtHalfHeight > noiseCalc.WidthAtHalfHeightMax)
                        {
                            hakeiParam.WidthAtHalfHeight = noiseCalc.WidthAtHalfHeightInit;
                            // Both fields are reset together so a stored option never survives on
                            // a width that was replaced.
                            hakeiParam.UseHeightFromExtrapolatedBL = 0;
                        }

                        hakeiParam.BaselineCorrect = r.ReadInt16();
                        hakeiParam.BaselineFollowingDegree = r.ReadInt16();
                        // A following degree outside 1 to 10000 resets both baseline correction
                        // fields.
                        if (hakeiParam.BaselineFollowingDegree < 1 || hakeiParam.BaselineFollowingDegree > 10000)
                        {
                            hakeiParam.BaselineCorrect = 0;
                            hakeiParam.BaselineFollowingDegree = 1;
                        }

                        // Older data versions still reserve these 4 bytes, so the layout after
                        // this point is the same for all versions.
                        if (_streamVersionData == STREAM_MASS_PP_PARAM_VERSION_2019_1st)
                        {
                            hakeiParam.NoiseInterval = r.ReadSingle();
                        }
                        else
                        {
                            r.ReadBytes(4);
                            hakeiParam.NoiseInterval = LSS_HAKEI_PARAM_NOISEINTERVAL_DEFAULT_MS;
                        }
                        hakeiParam.UseMinIonCountAsNoise = r.ReadByte();
                        r.ReadBytes(3);
                        hakeiParam.NoiseRefSmoothing = r.ReadInt16();
                        hakeiParam.SmoothingIntensity = r.ReadUInt16();
                        // A stored 0 reads as 1000.
                        if (hakeiParam.SmoothingIntensity == 0)
                        {
                            hakeiParam.SmoothingIntensity = 1000;
                        }
                        hakeiParam.SpcAuto = r.ReadInt16();
                        hakeiParam.AutoMode = r.ReadInt16();
                        hakeiParam.PeakMax = r.ReadInt32();
                        hakeiParam.PeakRelative = r.ReadSingle();

                        // From here on, each check guards a block that only longer records carry.
                        if (r.BaseStream.Position - startPosition < paramSize)
                        {
                            // Example: a 524-byte record passes the three checks at offsets 136,
                            // 138 and 140, ends at 524, and every later block keeps its initial
                            // value.
                            hakeiParam.NoiseDataFileKind = (HakeiNoiseData)r.ReadInt16();
                        }
                        if (r.BaseStream.Position - startPosition < paramSize)
                        {
                            hakeiParam.NoiseDataFullPath = r.ReadInt16();
                        }
                        if (r.BaseStream.Position - startPosition < paramSize)
                        {
                            hakeiParam.NoiseDataFileName = Tool.BytesToString(r.ReadBytes(384));
                        }
                        if (r.BaseStream.Position - startPosition < paramSize)
                        {
                            // Set once any record carries the algorithm block. Nothing in this
                            // method clears it, and MergeFrom copies it between objects.
                            _streamNewHakeiParam = true;
                            hakeiParam.PeakPickAlgorithm = (PeakPickAlgorithms)r.ReadInt16();
                            hakeiParam.UseNewManipulation = r.ReadInt16();
                            hakeiParam.OnOffFlag = r.ReadUInt32();
                            hakeiParam.IntegrationStartMin = r.ReadSingle();
                            hakeiParam.IntegrationEndMin = r.ReadSingle();
                            hakeiParam.MinArea = r.ReadSingle();
                            hakeiParam.MinHeight = r.ReadSingle();
                            hakeiParam.CalculatedBy = (ECalculatedBy)r.ReadUInt32();
                            hakeiParam.MaxPeakNumber = r.ReadUInt32();
                            hakeiParam.RelativeValueForMainPeak = r.ReadSingle();
                        }
                        if (r.BaseStream.Position - startPosition < paramSize)
                        {
                            hakeiParam.TailingOff = r.ReadInt16();
                        }
                        if (r.BaseStream.Position - startPosition < paramSize)
                        {
                            hakeiParam.BaselineOff = r.ReadInt16();
                        }
                        if (r.BaseStream.Position - startPosition < paramSize)
                        {
                            hakeiParam.PeakPick2Version = (PeakPick2Ver)r.ReadInt16();
                            hakeiParam.PeakPick2DataType = (PeakPick2_DataType)r.ReadInt16();
                        }
                        if (r.BaseStream.Position - startPosition < paramSize)
                        {
                            hakeiParam.NrLevel = r.ReadSingle();
                            hakeiParam.WidthMin = r.ReadSingle();
                            hakeiParam.NoiseEstimationStart = r.ReadSingle();
                            hakeiParam.NoiseEstimationEnd = r.ReadSingle();
                            hakeiParam.BaselineAdjustLevel = r.ReadSingle();
                            hakeiParam.BaselineMaxlength = r.ReadSingle();
                            hakeiParam.BaselineAdjustMode = r.ReadInt16();
                            hakeiParam.PeakPick2AlgVersion = (AlgorithmVer)r.ReadInt16();
                            // Called only after the algorithm version is read, so a stored version
                            // is never overwritten.
                            VersionConvertNewPeakPickParam(hakeiParam);
                            hakeiParam.WidthMax = r.ReadSingle();
                            hakeiParam.MinVbRatio = r.ReadSingle();
                            hakeiParam.NrLevelShoulder = r.ReadSingle();
                            hakeiParam.SeparationWidth = r.ReadSingle();
                            hakeiParam.MinShoulderRatio = r.ReadSingle();
                            hakeiParam.MinDepthRatio = r.ReadSingle();
                            hakeiParam.MinAspectRatio = r.ReadSingle();
                            hakeiParam.ShoulderDetectOff = r.ReadInt16();
                            hakeiParam.NoiseEstimationIntegOff = r.ReadInt16();
                            hakeiParam.SelectAIModelID = r.ReadInt16();
                            hakeiParam.AutoDetectManipulation = r.ReadByte();
                            r.ReadByte();
                        }
                        if (r.BaseStream.Position - startPosition < paramSize)
                        {
                            hakeiParam.OnOffFlagForLcV2 = (OnOffFlagForLcV2)r.ReadUInt32();
                            hakeiParam.IntegrationStartMinForLcV2 = r.ReadSingle();
                            hakeiParam.IntegrationEndMinForLcV2 = r.ReadSingle();
                            hakeiParam.MinAreaForLcV2 = r.ReadSingle();
                            hakeiParam.MinHeightForLcV2 = r.ReadSingle();
                            hakeiParam.CalculatedByForLcV2 = (ECalculatedBy)r.ReadUInt32();
                            hakeiParam.MaxPeakNumberForLcV2 = r.ReadUInt32();
                            hakeiParam.RelativeValueForMainPeakForLcV2 = r.ReadSingle();
                        }

                        // Version 1 and 2 records and version 3 and 4 iPreCFinder or AI records
                        // always get a fixed algorithm version, whatever was stored.
                        if (hakeiParam.PeakPick2Version == PeakPick2Ver.PeakPick2Ver1 || hakeiParam.PeakPick2Version == PeakPick2Ver.PeakPick2Ver2)
                        {
                            hakeiParam.PeakPick2AlgVersion = AlgorithmVer.AlgVer10;
                        }
                        // Example: PeakPick2Version 4 with iPreCFinder ends with AlgVer11 even if
                        // AlgVerCurrent was stored.
                        if ((hakeiParam.PeakPick2Version == PeakPick2Ver.PeakPick2Ver3 && hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.iPreCFinder)
                        || (hakeiParam.PeakPick2Version == PeakPick2Ver.PeakPick2Ver4 && hakeiParam.PeakPickAlgorithm == PeakPickAlgorithms.iPreCFinder)
                        || (hakeiParam.PeakPick2Version == PeakPick2Ver.PeakPick2Ver3 && PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm))
                        || (hakeiParam.PeakPick2Version == PeakPick2Ver.PeakPick2Ver4 && PeakPickAlgorithm.IsAIPeakPickAlgorithm(hakeiParam.PeakPickAlgorithm)))
                        {
                            hakeiParam.PeakPick2AlgVersion = AlgorithmVer.AlgVer11;
                        }

                        hakeiParamList.Add(hakeiParam);
                    }
                }
                result = IoModuleResult.S_OK;
            }
            catch
            {
                // Any read past the end lands here. Records read before it stay in the out list,
                // but the load then stops.
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        /// <summary>
        /// Step records are 16 bytes. An empty or null stream gives an empty list and version 0,
        /// not an error.
        /// </summary>
        IoModuleResult LoadTimeProg(out List<TimeProg> timeProgList, out int streamVersion, IStream stream)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            timeProgList = new List<TimeProg>();
            streamVersion = 0;

            if (stream != null)
            {
                try
                {
                    byte[] buf = CompoundFile.ReadStream(stream);
                    using (BinaryReader r = new BinaryReader(new MemoryStream(buf)))
                    {
                        if (buf.Length != 0)
                        {
                            // Header: version and count, 8 bytes; 16-byte steps follow without
                            // pad.
                            streamVersion = r.ReadInt32();
                            int count = r.ReadInt32();
                            // count comes from the stream, so the one blank step the savers write
                            // with count 0 is never read.
                            for (int i = 0; i < count; i++)
                            {
                                TimeProg tp = new TimeProg();
                                tp.Time = r.ReadInt32();
                                tp.Data = r.ReadSingle();
                                tp.Code = r.ReadUInt16();
                                r.ReadBytes(6);
                                timeProgList.Add(tp);
                            }
                        }
                    }
                    result = IoModuleResult.S_OK;
                }
                catch
                {
                    result = IoModuleResult.E_FAIL;
                }
            }

            return result;
        }

        /// <summary>
        /// Rebuilds the entries from the flat lists. Each entry's positions are 1-based indexes
        /// into those lists, and 0 means none. For example, TimeProgPos 4 with TimeProgSteps 2
        /// takes timeProgList[3] and [4]. Indexes outside a list are skipped, not reported. A
        /// default entry is added at the end when the file had none.
        /// </summary>
        internal IoModuleResult ConvertToLocal(List<MassPPParamLocal> paramLocalList, List<HakeiParam> hakeiParamList, List<TimeProg> timeProgList, List<TimeProg> timeProgListData, List<TimeProg> timeProgList2, List<TimeProg> timeProgListData2, List<TimeProg> timeProgListAI, List<TimeProg> timeProgListDataAI, List<TimeProg> timeProgListAIGCMS = null, List<TimeProg> timeProgListDataAIGCMS = null)
        {
            DeletePeakPickParamLocal(PPParamType.ALL);
            // A null entry list leaves the member list empty, or null if it was never created, and
            // no default entry is added.
            if (paramLocalList == null)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult result = IoModuleResult.S_OK;
            // Stops at the first failed add; entries rebuilt before it stay in the list.
            for (int paramIndex = 0; paramIndex < paramLocalList.Count && Tool.Succeeded(result); paramIndex++)
            {
                MassPPParamLocal paramLocal = paramLocalList[paramIndex];
                // Positions are 1-based. Example: PPParamPos 2 gives hakeiIndex 1, the second
                // record; 0 gives -1, so no setting is added.
                int hakeiIndex = paramLocal.PPParamPos - 1;
                int timeProgIndex = paramLocal.TimeProgPos - 1;
                int timeProgDataIndex = paramLocal.TimeProgPosData - 1;
                int timeProgIndex2 = paramLocal.TimeProgPos2 - 1;
                int timeProgDataIndex2 = paramLocal.TimeProgPosData2 - 1;
                int timeProgIndexAI = paramLocal.TimeProgPosAI - 1;
                int timeProgDataIndexAI = paramLocal.TimeProgPosDataAI - 1;
                int timeProgIndexAIGCMS = paramLocal.TimeProgPosAIGCMS - 1;
                int timeProgDataIndexAIGCMS = paramLocal.TimeProgPosDataAIGCMS - 1;

                if (hakeiIndex >= 0 && hakeiIndex < hakeiParamList.Count)
                {
                    // The setting must be added before the programs. AddTimeProgLocal needs an
                    // existing entry for Auto and fills the key from these fields.
                    result = AddHakeiParamLocal(paramLocal.StartMass, paramLocal.EndMass, paramLocal.Segment, paramLocal.Event, paramLocal.Channel, paramLocal.CompoundId, hakeiParamList[hakeiIndex]);
                }

                // タイムプログラム
                if (Tool.Succeeded(result) && paramLocal.TimeProgSteps > 0)
                {
                    int end = timeProgIndex + paramLocal.TimeProgSteps;
                    // i >= 0 drops a position of 0 even when the step count is above 0, and i <
                    // Count stops a program that runs past the end of the list.
                    for (int i = timeProgIndex; i >= 0 && i < end && i < timeProgList.Count; i++)
                    {
                        result = AddTimeProgLocal(paramLocal.StartMass, paramLocal.EndMass, paramLocal.Segment, paramLocal.Event, paramLocal.Channel, paramLocal.CompoundId, timeProgList[i], PeakPickAlgorithms.Pac);
                        if (Tool.Failed(result))
                        {
                            break;
                        }
                    }
                }

                // タイムプログラム（生データ）
                if (Tool.Succeeded(result) && paramLocal.TimeProgPosData > 0)
                {
                    int end = timeProgDataIndex + paramLocal.TimeProgStepsData;
                    // Example: TimeProgPosData 3 with TimeProgStepsData 2 adds timeProgListData[2]
                    // and [3] as PAC raw-data steps.
                    for (int i = timeProgDataIndex; i >= 0 && i < end && i < timeProgListData.Count; i++)
                    {
                        result = AddTimeProgDataLocal(paramLocal.StartMass, paramLocal.EndMass, paramLocal.Segment, paramLocal.Event, paramLocal.Channel, paramLocal.CompoundId, paramLocal.RefIonNo, paramLocal.Hakei, timeProgListData[i], PeakPickAlgorithms.Pac);
                        if (Tool.Failed(result))
                        {
                            break;
                        }
                    }
                }

                // タイムプログラム iPreC版
                if (Tool.Succeeded(result) && paramLocal.TimeProgSteps2 > 0)
                {
                    int end = timeProgIndex2 + paramLocal.TimeProgSteps2;
                    for (int i = timeProgIndex2; i >= 0 && i < end && i < timeProgList2.Count; i++)
                    {
                        result = AddTimeProgLocal(paramLocal.StartMass, paramLocal.EndMass, paramLocal.Segment, paramLocal.Event, paramLocal.Channel, paramLocal.CompoundId, timeProgList2[i], PeakPickAlgorithms.iPreCFinder);
                        if (Tool.Failed(result))
                        {
                            break;
                        }
                    }
                }

                // タイムプログラム（生データ） iPreC版
                if (Tool.Succeeded(result) && paramLocal.TimeProgPosData2 > 0)
                {
                    int end = timeProgDataIndex2 + paramLocal.TimeProgStepsData2;
                    for (int i = timeProgDataIndex2; i >= 0 && i < end && i < timeProgListData2.Count; i++)
                    {
                        result = AddTimeProgDataLocal(paramLocal.StartMass, paramLocal.EndMass, paramLocal.Segment, paramLocal.Event, paramLocal.Channel, paramLocal.CompoundId, paramLocal.RefIonNo, paramLocal.Hakei, timeProgListData2[i], PeakPickAlgorithms.iPreCFinder);
                        if (Tool.Failed(result))
                        {
                            break;
                        }
                    }
                }

                // タイムプログラム AI版
                if (Tool.Succeeded(result) && paramLocal.TimeProgStepsAI > 0)
                {
                    int end = timeProgIndexAI + paramLocal.TimeProgStepsAI;
                    for (int i = timeProgIndexAI; i >= 0 && i < end && i < timeProgListAI.Count; i++)
                    {
                        result = AddTimeProgLocal(paramLocal.StartMass, paramLocal.EndMass, paramLocal.Segment, paramLocal.Event, paramLocal.Channel, paramLocal.CompoundId, timeProgListAI[i], PeakPickAlgorithms.AI_V2);
                        if (Tool.Failed(result))
                        {
                            break;
                        }
                    }
                }

                // タイムプログラム（生データ） AI版
                if (Tool.Succeeded(result) && paramLocal.TimeProgPosDataAI > 0)
                {
                    int end = timeProgDataIndexAI + paramLocal.TimeProgStepsDataAI;
                    for (int i = timeProgDataIndexAI; i >= 0 && i < end && i < timeProgListDataAI.Count; i++)
                    {
                        result = AddTimeProgDataLocal(paramLocal.StartMass, paramLocal.EndMass, paramLocal.Segment, paramLocal.Event, paramLocal.Channel, paramLocal.CompoundId, paramLocal.RefIonNo, paramLocal.Hakei, timeProgListDataAI[i], PeakPickAlgorithms.AI_V2);
                        if (Tool.Failed(result))
                        {
                            break;
                        }
                    }
                }

                // タイムプログラム AI-GCMS版
                if (Tool.Succeeded(result) && paramLocal.TimeProgStepsAIGCMS > 0)
                {
                    int end = timeProgIndexAIGCMS + paramLocal.TimeProgStepsAIGCMS;
                    // timeProgListAIGCMS defaults to null. LoadPeakPickParam_forLCMS always passes
                    // a list, empty when the stream was missing.
                    for (int i = timeProgIndexAIGCMS; i >= 0 && i < end && i < timeProgListAIGCMS.Count; i++)
                    {
                        result = AddTimeProgLocal(paramLocal.StartMass, paramLocal.EndMass, paramLocal.Segment, paramLocal.Event, paramLocal.Channel, paramLocal.CompoundId, timeProgListAIGCMS[i], PeakPickAlgorithms.AI_GCMS);
                        if (Tool.Failed(result))
                        {
                            break;
                        }
                    }
                }

                // タイムプログラム（生データ） AI-GCMS版
                if (Tool.Succeeded(result) && paramLocal.TimeProgPosDataAIGCMS > 0)
                {
                    int end = timeProgDataIndexAIGCMS + paramLocal.TimeProgStepsDataAIGCMS;
                    for (int i = timeProgDataIndexAIGCMS; i >= 0 && i < end && i < timeProgListDataAIGCMS.Count; i++)
                    {
                        result = AddTimeProgDataLocal(paramLocal.StartMass, paramLocal.EndMass, paramLocal.Segment, paramLocal.Event, paramLocal.Channel, paramLocal.CompoundId, paramLocal.RefIonNo, paramLocal.Hakei, timeProgListDataAIGCMS[i], PeakPickAlgorithms.AI_GCMS);
                        if (Tool.Failed(result))
                        {
                            break;
                        }
                    }
                }

                // The rebuilt entry keeps the raw masses as read, not the ones ConvertMZsTo2dps rounded.
                MassPPParamLocal rebuilt = GetPPParamLocal(paramLocal.StartMass, paramLocal.EndMass, paramLocal.Segment, paramLocal.Event, paramLocal.Channel, paramLocal.CompoundId, paramLocal.RefIonNo, out _);
                if (rebuilt != null)
                {
                    rebuilt.StartMassRaw = paramLocal.StartMassRaw;
                    rebuilt.EndMassRaw = paramLocal.EndMassRaw;
                }
            }

            // 初期値パラメータが無ければ追加する
            int index;
            // Runs only when every entry was rebuilt.
            if (Tool.Succeeded(result) && GetPPParamLocal(0, 0, 0, 0, 0, 0, 0, out index) == null)
            {
                HakeiParam hakeiParam = new HakeiParam();
                // Uses the cached info version, the same one SetInitialData_PeakPickParam uses.
                hakeiParam.Initialize(_streamVersionInfo);
                AddHakeiParamLocal(0, 0, 0, 0, 0, 0, hakeiParam);
            }

            return result;
        }

        /// <summary>
        /// Makes deep copies in the same order as the main list, with GC/MS AI algorithms turned
        /// into PAC. The copies are used for saving when the AI-GC/MS streams are off.
        /// </summary>
        internal IoModuleResult CreatePacPPPparamList(out List<MassPPParamLocal> paramLocalList)
        {
            paramLocalList = new List<MassPPParamLocal>();
            if (_ppparamLocalList == null)
            {
                // The out list is empty when E_FAIL is returned.
                return IoModuleResult.E_FAIL;
            }

            for (int i = 0; i < _ppparamLocalList.Count; i++)
            {
                MassPPParamLocal paramLocal = _ppparamLocalList[i].Clone();
                // Only the copies change; the stored settings keep their GC/MS AI algorithm.
                if (paramLocal.Hakei != null && PeakPickAlgorithm.IsGCMSAIPeakPickAlgorithm(paramLocal.Hakei.PeakPickAlgorithm))
                {
                    paramLocal.Hakei.PeakPickAlgorithm = PeakPickAlgorithms.Pac;
                }
                paramLocalList.Add(paramLocal);
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>The form without the GC/MS AI time-program streams (the tests of 021 call it).</summary>
        internal IoModuleResult SavePeakPickParam_forLCMS(IStream streamInfo, IStream streamData, IStream streamTimeProg, IStream streamTimeProgData, IStream streamTimeProg2, IStream streamTimeProgData2, IStream streamTimeProgAI, IStream streamTimeProgDataAI, IStream streamAIPeakPickingInfo, bool isValidAI_GCMS)
            => SavePeakPickParam_forLCMS(streamInfo, streamData, streamTimeProg, streamTimeProgData, streamTimeProg2, streamTimeProgData2, streamTimeProgAI, streamTimeProgDataAI, null, null, streamAIPeakPickingInfo, isValidAI_GCMS);

        /// <summary>
        /// Returns S_OK without writing when a required stream is missing. The flat streams must be
        /// written before the info stream, because writing them fills in the positions and step
        /// counts that SavePPParamLocal stores.
        /// </summary>
        internal IoModuleResult SavePeakPickParam_forLCMS(IStream streamInfo, IStream streamData, IStream streamTimeProg, IStream streamTimeProgData, IStream streamTimeProg2, IStream streamTimeProgData2, IStream streamTimeProgAI, IStream streamTimeProgDataAI, IStream streamTimeProgAIGCMS, IStream streamTimeProgDataAIGCMS, IStream streamAIPeakPickingInfo, bool isValidAI_GCMS)
        {
            // The AI-GC/MS program streams are not among the required ones here; they are checked
            // below only when AI-GC/MS is enabled.
            if (streamInfo == null || streamData == null || streamTimeProg == null || streamTimeProgData == null
            || streamTimeProg2 == null || streamTimeProgData2 == null || streamTimeProgAI == null || streamTimeProgDataAI == null
            || streamAIPeakPickingInfo == null)
            {
                return IoModuleResult.S_OK;
            }
            if (isValidAI_GCMS)
            {
                if (streamTimeProgAIGCMS == null || streamTimeProgDataAIGCMS == null)
                {
                    return IoModuleResult.S_OK;
                }
            }

            IoModuleResult result = IoModuleResult.S_OK;
            if (isValidAI_GCMS)
            {
                // Settings are written from the live list, so SaveHakeiParam sets PPParamPos on
                // the stored entries directly.
                result = SaveHakeiParam(_ppparamLocalList, streamData);
            }
            else
            {
                // AI-GCMSが無効な場合はPACとして保存する
                List<MassPPParamLocal> pacParamLocalList;
                result = CreatePacPPPparamList(out pacParamLocalList);
                if (Tool.Succeeded(result))
                {
                    result = SaveHakeiParam(pacParamLocalList, streamData);
                    // SaveHakeiParam set positions on the copies, so they are copied back by
                    // index. The copy list has the same order as the main list.
                    for (int i = 0; i < _ppparamLocalList.Count; i++)
                    {
                        _ppparamLocalList[i].PPParamPos = pacParamLocalList[i].PPParamPos;
                    }
                }
            }
            if (Tool.Succeeded(result))
            {
                // Each program save resets and sets only the positions of its own list, so their
                // order among themselves does not matter; all of them must run before
                // SavePPParamLocal.
                result = SaveTimeProg(_ppparamLocalList, streamTimeProg);
            }
            if (Tool.Succeeded(result))
            {
                result = SaveTimeProgForData(_ppparamLocalList, streamTimeProgData);
            }
            if (Tool.Succeeded(result))
            {
                result = SaveTimeProg2(_ppparamLocalList, streamTimeProg2);
            }
            if (Tool.Succeeded(result))
            {
                result = SaveTimeProgForData2(_ppparamLocalList, streamTimeProgData2);
            }
            if (Tool.Succeeded(result))
            {
                result = SaveTimeProgAI(_ppparamLocalList, streamTimeProgAI);
            }
            if (Tool.Succeeded(result))
            {
                result = SaveTimeProgForDataAI(_ppparamLocalList, streamTimeProgDataAI);
            }
            // When AI-GC/MS is off these streams are not written, and the AI-GC/MS positions on
            // the entries keep their earlier values; SavePPParamLocal then leaves those fields
            // out.
            if (Tool.Succeeded(result) && isValidAI_GCMS)
            {
                result = SaveTimeProgAIGCMS(_ppparamLocalList, streamTimeProgAIGCMS);
            }
            if (Tool.Succeeded(result) && isValidAI_GCMS)
            {
                result = SaveTimeProgForDataAIGCMS(_ppparamLocalList, streamTimeProgDataAIGCMS);
            }
            // The AI info is written after the program streams and before the info stream.
            if (Tool.Succeeded(result) && _aiPeakPickingInfo != null && streamAIPeakPickingInfo != null)
            {
                result = _aiPeakPickingInfo.SaveAIPeakPickingInfo(streamAIPeakPickingInfo);
            }
            if (Tool.Succeeded(result))
            {
                result = SavePPParamLocal(_ppparamLocalList, streamInfo, isValidAI_GCMS);
            }

            return result;
        }

        /// <summary>
        /// Writes the 16-byte header and one entry per item. The AI-GC/MS fields are written only
        /// when they are enabled, and the version field tells readers which size to expect. Any
        /// exception leaves the result at E_FAIL.
        /// </summary>
        IoModuleResult SavePPParamLocal(List<MassPPParamLocal> paramLocalList, IStream streamInfo, bool isValidAI_GCMS)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;
            if (streamInfo != null)
            {
                try
                {
                    using (MemoryStream stream = new MemoryStream())
                    using (BinaryWriter w = new BinaryWriter(stream))
                    {
                        // The count is stored as Int16, so the field holds at most 32767 entries.
                        w.Write((Int16)paramLocalList.Count);
                        // Version 1 is never written here; every saved info stream gets version 2
                        // or 3.
                        w.Write(isValidAI_GCMS ? (Int16)STREAMINFO_VERSION_AI_GCMS : (Int16)STREAMINFO_VERSION_AI_V2);
                        w.Write(new Byte[12]);
                        for (int i = 0; i < paramLocalList.Count; i++)
                        {
                            MassPPParamLocal paramLocal = paramLocalList[i];
                            w.Write(paramLocal.StartMassRaw);
                            w.Write(paramLocal.EndMassRaw);
                            w.Write(paramLocal.Segment);
                            w.Write(paramLocal.Event);
                            w.Write(paramLocal.CompoundId);
                            w.Write(paramLocal.RefIonNo);
                            w.Write(paramLocal.PPParamPos);
                            w.Write(paramLocal.Channel);
                            w.Write(paramLocal.TimeProgPos);
                            w.Write(paramLocal.TimeProgSteps);
                            // Pad bytes at the places where LoadPPParamLocalCommonField skips
                            // them.
                            w.Write(new Byte[2]);
                            w.Write(paramLocal.TimeProgPosData);
                            w.Write(paramLocal.TimeProgStepsData);
                            w.Write(new Byte[2]);
                            w.Write(paramLocal.TimeProgPos2);
                            w.Write(paramLocal.TimeProgPosData2);
                            w.Write(paramLocal.TimeProgSteps2);
                            w.Write(paramLocal.TimeProgStepsData2);
                            w.Write(paramLocal.TimeProgPosAI);
                            w.Write(paramLocal.TimeProgPosDataAI);
                            w.Write(paramLocal.TimeProgStepsAI);
                            w.Write(paramLocal.TimeProgStepsDataAI);
                            if (isValidAI_GCMS)
                            {
                                w.Write(paramLocal.TimeProgPosAIGCMS);
                                w.Write(paramLocal.TimeProgPosDataAIGCMS);
                                w.Write(paramLocal.TimeProgStepsAIGCMS);
                                w.Write(paramLocal.TimeProgStepsDataAIGCMS);
                            }
                        }

                        result = CompoundFile.WriteStream(streamInfo, stream.ToArray());
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Writes only the entries that have a setting, and gives each its 1-based position.
        /// Entries without a setting keep position 0. With none at all, the count is 0 and one
        /// default record is still written.
        /// </summary>
        IoModuleResult SaveHakeiParam(List<MassPPParamLocal> paramLocalList, IStream streamData)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;
            if (streamData != null)
            {
                int count = 0;
                for (int i = 0; i < paramLocalList.Count; i++)
                {
                    MassPPParamLocal paramLocal = paramLocalList[i];
                    if (paramLocal.Hakei != null)
                    {
                        count++;
                    }
                    // Positions are cleared on every entry first, so an entry without a setting is
                    // saved with position 0.
                    paramLocal.PPParamPos = 0;
                }

                try
                {
                    using (MemoryStream stream = new MemoryStream())
                    using (BinaryWriter w = new BinaryWriter(stream))
                    {
                        // Always the 2019 version, so the next LoadHakeiParam reads NoiseInterval
                        // back instead of using the default.
                        w.Write(STREAM_MASS_PP_PARAM_VERSION_2019_1st);
                        w.Write(count);
                        w.Write(new Byte[8]);
                        if (count > 0)
                        {
                            Int16 pos = 0;
                            for (int i = 0; i < paramLocalList.Count; i++)
                            {
                                MassPPParamLocal paramLocal = paramLocalList[i];
                                if (paramLocal.Hakei != null)
                                {
                                    ToWriterHakeiParam(w, paramLocal.Hakei);
                                    pos++;
                                    // Example: entries with, without and with a setting get
                                    // positions 1, 0 and 2.
                                    paramLocal.PPParamPos = pos;
                                }
                            }
                        }
                        else
                        {
                            ToWriterHakeiParam(w, new HakeiParam());
                        }

                        result = CompoundFile.WriteStream(streamData, stream.ToArray());
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// The field order, widths and pad bytes must match LoadHakeiParam. New fields can only go
        /// at the end, because the reader finds optional blocks by record length.
        /// </summary>
        void ToWriterHakeiParam(BinaryWriter writer, HakeiParam hakeiParam)
        {
            // The fields up to PeakRelative form the fixed part that LoadHakeiParam reads without
            // length checks.
            writer.Write(hakeiParam.PeakWidth);
            writer.Write(hakeiParam.BaseDrift);
            writer.Write(hakeiParam.PeakSlope);
            writer.Write(hakeiParam.Tdbl);
            writer.Write(hakeiParam.MinCount);
            writer.Write(hakeiParam.IntegMode);
            writer.Write(hakeiParam.IntegMinPeaks);
            writer.Write(hakeiParam.DefaultProctimeMode);
            writer.Write(hakeiParam.DefaultProctimeWb);
            writer.Write(hakeiParam.DefaultProctimeRt);
            writer.Write((Int16)hakeiParam.SmoothingMode);
            writer.Write(hakeiParam.SmoothingWidth);
            writer.Write(hakeiParam.SmoothingTimes);
            writer.Write((Int16)hakeiParam.IntegMethod);
            writer.Write(hakeiParam.MinCountMode);
            writer.Write(hakeiParam.SpcReg);
            writer.Write(hakeiParam.MaxPeak);
            writer.Write(hakeiParam.MaxSlice);
            writer.Write(hakeiParam.StopTm);
            writer.Write(hakeiParam.RtCompMode);
            writer.Write(hakeiParam.PeakTopDetectMode);
            writer.Write(hakeiParam.MinareaUseManipulation);
            writer.Write((Int16)hakeiParam.CalcMethod);
            writer.Write(hakeiParam.TimeRange);
            writer.Write(new Byte[2]);
            writer.Write(hakeiParam.NoiseStartTime);
            writer.Write(hakeiParam.NoiseEndTime);
            writer.Write(hakeiParam.NoiseBlock);
            writer.Write(new Byte[2]);
            writer.Write(hakeiParam.Interval);
            // Written as a 4-byte 1 or 0; the reader takes any nonzero value as true.
            writer.Write(hakeiParam.IsIncludePeak ? 1 : 0);
            writer.Write(hakeiParam.DetectLimitCoef);
            writer.Write(hakeiParam.QuantLimitCoef);
            writer.Write(hakeiParam.DriftStartTime);
            writer.Write(hakeiParam.DriftEndTime);
            writer.Write(hakeiParam.WidthAtHalfHeight);
            writer.Write(hakeiParam.UseHeightFromExtrapolatedBL);
            writer.Write(hakeiParam.BaselineCorrect);
            writer.Write(hakeiParam.BaselineFollowingDegree);
            // Always written, matching the 2019 data version that SaveHakeiParam puts in the
            // header.
            writer.Write(hakeiParam.NoiseInterval);
            writer.Write(hakeiParam.UseMinIonCountAsNoise);
            writer.Write(new Byte[3]);
            writer.Write(hakeiParam.NoiseRefSmoothing);
            writer.Write(hakeiParam.SmoothingIntensity);
            writer.Write(hakeiParam.SpcAuto);
            writer.Write(hakeiParam.AutoMode);
            writer.Write(hakeiParam.PeakMax);
            writer.Write(hakeiParam.PeakRelative);
            // From here on each group is one of the optional blocks that LoadHakeiParam reads only
            // when the record is long enough.
            writer.Write((Int16)hakeiParam.NoiseDataFileKind);
            writer.Write(hakeiParam.NoiseDataFullPath);
            // The file name is written as a 384-byte field, as LoadHakeiParam reads it.
            writer.Write(Tool.StringToBytes(hakeiParam.NoiseDataFileName, 384));
            writer.Write((Int16)hakeiParam.PeakPickAlgorithm);
            writer.Write(hakeiParam.UseNewManipulation);
            writer.Write(hakeiParam.OnOffFlag);
            writer.Write(hakeiParam.IntegrationStartMin);
            writer.Write(hakeiParam.IntegrationEndMin);
            writer.Write(hakeiParam.MinArea);
            writer.Write(hakeiParam.MinHeight);
            writer.Write((UInt32)hakeiParam.CalculatedBy);
            writer.Write(hakeiParam.MaxPeakNumber);
            writer.Write(hakeiParam.RelativeValueForMainPeak);
            writer.Write(hakeiParam.TailingOff);
            writer.Write(hakeiParam.BaselineOff);
            writer.Write((Int16)hakeiParam.PeakPick2Version);
            writer.Write((Int16)hakeiParam.PeakPick2DataType);
            writer.Write(hakeiParam.NrLevel);
            writer.Write(hakeiParam.WidthMin);
            writer.Write(hakeiParam.NoiseEstimationStart);
            writer.Write(hakeiParam.NoiseEstimationEnd);
            writer.Write(hakeiParam.BaselineAdjustLevel);
            writer.Write(hakeiParam.BaselineMaxlength);
            writer.Write(hakeiParam.BaselineAdjustMode);
            writer.Write((Int16)hakeiParam.PeakPick2AlgVersion);
            writer.Write(hakeiParam.WidthMax);
            writer.Write(hakeiParam.MinVbRatio);
            writer.Write(hakeiParam.NrLevelShoulder);
            writer.Write(hakeiParam.SeparationWidth);
            writer.Write(hakeiParam.MinShoulderRatio);
            writer.Write(hakeiParam.MinDepthRatio);
            writer.Write(hakeiParam.MinAspectRatio);
            writer.Write(hakeiParam.ShoulderDetectOff);
            writer.Write(hakeiParam.NoiseEstimationIntegOff);
            writer.Write(hakeiParam.SelectAIModelID);
            writer.Write(hakeiParam.AutoDetectManipulation);
            // One pad byte after AutoDetectManipulation, matching the byte the reader skips.
            writer.Write(new Byte[1]);
            writer.Write((UInt32)hakeiParam.OnOffFlagForLcV2);
            writer.Write(hakeiParam.IntegrationStartMinForLcV2);
            writer.Write(hakeiParam.IntegrationEndMinForLcV2);
            writer.Write(hakeiParam.MinAreaForLcV2);
            writer.Write(hakeiParam.MinHeightForLcV2);
            writer.Write((UInt32)hakeiParam.CalculatedByForLcV2);
            writer.Write(hakeiParam.MaxPeakNumberForLcV2);
            writer.Write(hakeiParam.RelativeValueForMainPeakForLcV2);
        }

        /// <summary>
        /// Writes all PAC steps as one flat list and stores each entry's 1-based start and step
        /// count. For example, lists of 3 and 2 steps give positions 1 and 4. With no steps, the
        /// count is 0 and one blank step is still written, which readers ignore because of that
        /// count. The six methods below follow the same pattern for the other program lists.
        /// </summary>
        IoModuleResult SaveTimeProg(List<MassPPParamLocal> paramLocalList, IStream streamTimeProg)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;
            if (streamTimeProg != null)
            {
                // The first pass totals the steps for the header and clears every entry's PAC
                // positions.
                int count = 0;
                for (int i = 0; i < paramLocalList.Count; i++)
                {
                    MassPPParamLocal paramLocal = paramLocalList[i];
                    if (paramLocal.TimeProgList != null)
                    {
                        count += paramLocal.TimeProgList.Count;
                    }
                    // Reset first, so an entry without a program is saved with position 0.
                    paramLocal.TimeProgPos = 0;
                    paramLocal.TimeProgSteps = 0;
                }

                try
                {
                    using (MemoryStream stream = new MemoryStream())
                    using (BinaryWriter w = new BinaryWriter(stream))
                    {
                        // Header is 8 bytes: the fixed version 0 and the step count.
                        w.Write(STREAM_MASS_PP_TIMEPROG_VERSION_FIXED);
                        w.Write(count);
                        if (count > 0)
                        {
                            int pos = 0;
                            for (int i = 0; i < paramLocalList.Count; i++)
                            {
                                MassPPParamLocal paramLocal = paramLocalList[i];
                                if (paramLocal.TimeProgList != null)
                                {
                                    ToWriterTimeProg(w, paramLocal.TimeProgList);
                                    // pos counts the steps already written, so pos + 1 is this
                                    // entry's 1-based start in the flat list.
                                    paramLocal.TimeProgPos = pos + 1;
                                    paramLocal.TimeProgSteps = (Int16)paramLocal.TimeProgList.Count;
                                    pos += paramLocal.TimeProgList.Count;
                                }
                            }
                        }
                        else
                        {
                            List<TimeProg> emptyList = new List<TimeProg>();
                            emptyList.Add(new TimeProg());
                            ToWriterTimeProg(w, emptyList);
                        }

                        result = CompoundFile.WriteStream(streamTimeProg, stream.ToArray());
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Same pattern as SaveTimeProg for TimeProgList2. It fills TimeProgPos2 and
        /// TimeProgSteps2, which go into the iPreCFinder part of each info entry.
        /// </summary>
        IoModuleResult SaveTimeProg2(List<MassPPParamLocal> paramLocalList, IStream streamTimeProg)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;
            if (streamTimeProg != null)
            {
                int count = 0;
                for (int i = 0; i < paramLocalList.Count; i++)
                {
                    MassPPParamLocal paramLocal = paramLocalList[i];
                    if (paramLocal.TimeProgList2 != null)
                    {
                        count += paramLocal.TimeProgList2.Count;
                    }
                    paramLocal.TimeProgPos2 = 0;
                    paramLocal.TimeProgSteps2 = 0;
                }

                try
                {
                    using (MemoryStream stream = new MemoryStream())
                    using (BinaryWriter w = new BinaryWriter(stream))
                    {
                        w.Write(STREAM_MASS_PP_TIMEPROG_VERSION_FIXED);
                        w.Write(count);
                        if (count > 0)
                        {
                            int pos = 0;
                            for (int i = 0; i < paramLocalList.Count; i++)
                            {
                                MassPPParamLocal paramLocal = paramLocalList[i];
                                if (paramLocal.TimeProgList2 != null)
                                {
                                    ToWriterTimeProg(w, paramLocal.TimeProgList2);
                                    paramLocal.TimeProgPos2 = pos + 1;
                                    paramLocal.TimeProgSteps2 = (Int16)paramLocal.TimeProgList2.Count;
                                    pos += paramLocal.TimeProgList2.Count;
                                }
                            }
                        }
                        else
                        {
                            List<TimeProg> emptyList = new List<TimeProg>();
                            emptyList.Add(new TimeProg());
                            ToWriterTimeProg(w, emptyList);
                        }

                        result = CompoundFile.WriteStream(streamTimeProg, stream.ToArray());
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Same pattern for TimeProgListAI. It fills TimeProgPosAI and TimeProgStepsAI, which go
        /// into the AI block of each info entry.
        /// </summary>
        internal IoModuleResult SaveTimeProgAI(List<MassPPParamLocal> paramLocalList, IStream streamTimeProg)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;
            if (streamTimeProg != null)
            {
                int count = 0;
                for (int i = 0; i < paramLocalList.Count; i++)
                {
                    MassPPParamLocal paramLocal = paramLocalList[i];
                    if (paramLocal.TimeProgListAI != null)
                    {
                        count += paramLocal.TimeProgListAI.Count;
                    }
                    paramLocal.TimeProgPosAI = 0;
                    paramLocal.TimeProgStepsAI = 0;
                }

                try
                {
                    using (MemoryStream stream = new MemoryStream())
                    using (BinaryWriter w = new BinaryWriter(stream))
                    {
                        w.Write(STREAM_MASS_PP_TIMEPROG_VERSION_FIXED);
                        w.Write(count);
                        if (count > 0)
                        {
                            int pos = 0;
                            for (int i = 0; i < paramLocalList.Count; i++)
                            {
                                MassPPParamLocal paramLocal = paramLocalList[i];
                                if (paramLocal.TimeProgListAI != null)
                                {
                                    ToWriterTimeProg(w, paramLocal.TimeProgListAI);
                                    paramLocal.TimeProgPosAI = pos + 1;
                                    paramLocal.TimeProgStepsAI = (Int16)paramLocal.TimeProgListAI.Count;
                                    pos += paramLocal.TimeProgListAI.Count;
                                }
                            }
                        }
                        else
                        {
                            List<TimeProg> emptyList = new List<TimeProg>();
                            emptyList.Add(new TimeProg());
                            ToWriterTimeProg(w, emptyList);
                        }

                        result = CompoundFile.WriteStream(streamTimeProg, stream.ToArray());
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Same pattern for TimeProgListAIGCMS. Its positions reach the file only when
        /// SavePPParamLocal writes the AI-GC/MS block.
        /// </summary>
        internal IoModuleResult SaveTimeProgAIGCMS(List<MassPPParamLocal> paramLocalList, IStream streamTimeProg)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;
            if (streamTimeProg != null)
            {
                int count = 0;
                for (int i = 0; i < paramLocalList.Count; i++)
                {
                    MassPPParamLocal paramLocal = paramLocalList[i];
                    if (paramLocal.TimeProgListAIGCMS != null)
                    {
                        count += paramLocal.TimeProgListAIGCMS.Count;
                    }
                    paramLocal.TimeProgPosAIGCMS = 0;
                    paramLocal.TimeProgStepsAIGCMS = 0;
                }

                try
                {
                    using (MemoryStream stream = new MemoryStream())
                    using (BinaryWriter w = new BinaryWriter(stream))
                    {
                        w.Write(STREAM_MASS_PP_TIMEPROG_VERSION_FIXED);
                        w.Write(count);
                        if (count > 0)
                        {
                            int pos = 0;
                            for (int i = 0; i < paramLocalList.Count; i++)
                            {
                                MassPPParamLocal paramLocal = paramLocalList[i];
                                if (paramLocal.TimeProgListAIGCMS != null)
                                {
                                    ToWriterTimeProg(w, paramLocal.TimeProgListAIGCMS);
                                    paramLocal.TimeProgPosAIGCMS = pos + 1;
                                    paramLocal.TimeProgStepsAIGCMS = (Int16)paramLocal.TimeProgListAIGCMS.Count;
                                    pos += paramLocal.TimeProgListAIGCMS.Count;
                                }
                            }
                        }
                        else
                        {
                            List<TimeProg> emptyList = new List<TimeProg>();
                            emptyList.Add(new TimeProg());
                            ToWriterTimeProg(w, emptyList);
                        }

                        result = CompoundFile.WriteStream(streamTimeProg, stream.ToArray());
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Same pattern for the PAC raw-data list, filling TimeProgPosData and TimeProgStepsData.
        /// </summary>
        IoModuleResult SaveTimeProgForData(List<MassPPParamLocal> paramLocalList, IStream streamTimeProgData)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;
            if (streamTimeProgData != null)
            {
                int count = 0;
                for (int i = 0; i < paramLocalList.Count; i++)
                {
                    MassPPParamLocal paramLocal = paramLocalList[i];
                    if (paramLocal.TimeProgForDataList != null)
                    {
                        count += paramLocal.TimeProgForDataList.Count;
                    }
                    paramLocal.TimeProgPosData = 0;
                    paramLocal.TimeProgStepsData = 0;
                }

                try
                {
                    using (MemoryStream stream = new MemoryStream())
                    using (BinaryWriter w = new BinaryWriter(stream))
                    {
                        w.Write(STREAM_MASS_PP_TIMEPROG_VERSION_FIXED);
                        w.Write(count);
                        if (count > 0)
                        {
                            int pos = 0;
                            for (int i = 0; i < paramLocalList.Count; i++)
                            {
                                MassPPParamLocal paramLocal = paramLocalList[i];
                                if (paramLocal.TimeProgForDataList != null)
                                {
                                    ToWriterTimeProg(w, paramLocal.TimeProgForDataList);
                                    paramLocal.TimeProgPosData = pos + 1;
                                    paramLocal.TimeProgStepsData = (Int16)paramLocal.TimeProgForDataList.Count;
                                    pos += paramLocal.TimeProgForDataList.Count;
                                }
                            }
                        }
                        else
                        {
                            List<TimeProg> emptyList = new List<TimeProg>();
                            emptyList.Add(new TimeProg());
                            ToWriterTimeProg(w, emptyList);
                        }

                        result = CompoundFile.WriteStream(streamTimeProgData, stream.ToArray());
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Same pattern for the iPreCFinder raw-data list, filling TimeProgPosData2 and
        /// TimeProgStepsData2.
        /// </summary>
        IoModuleResult SaveTimeProgForData2(List<MassPPParamLocal> paramLocalList, IStream streamTimeProgData)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;
            if (streamTimeProgData != null)
            {
                int count = 0;
                for (int i = 0; i < paramLocalList.Count; i++)
                {
                    MassPPParamLocal paramLocal = paramLocalList[i];
                    if (paramLocal.TimeProgForDataList2 != null)
                    {
                        count += paramLocal.TimeProgForDataList2.Count;
                    }
                    paramLocal.TimeProgPosData2 = 0;
                    paramLocal.TimeProgStepsData2 = 0;
                }

                try
                {
                    using (MemoryStream stream = new MemoryStream())
                    using (BinaryWriter w = new BinaryWriter(stream))
                    {
                        w.Write(STREAM_MASS_PP_TIMEPROG_VERSION_FIXED);
                        w.Write(count);
                        if (count > 0)
                        {
                            int pos = 0;
                            for (int i = 0; i < paramLocalList.Count; i++)
                            {
                                MassPPParamLocal paramLocal = paramLocalList[i];
                                if (paramLocal.TimeProgForDataList2 != null)
                                {
                                    ToWriterTimeProg(w, paramLocal.TimeProgForDataList2);
                                    paramLocal.TimeProgPosData2 = pos + 1;
                                    paramLocal.TimeProgStepsData2 = (Int16)paramLocal.TimeProgForDataList2.Count;
                                    pos += paramLocal.TimeProgForDataList2.Count;
                                }
                            }
                        }
                        else
                        {
                            List<TimeProg> emptyList = new List<TimeProg>();
                            emptyList.Add(new TimeProg());
                            ToWriterTimeProg(w, emptyList);
                        }

                        result = CompoundFile.WriteStream(streamTimeProgData, stream.ToArray());
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Same pattern for the AI raw-data list, filling TimeProgPosDataAI and
        /// TimeProgStepsDataAI.
        /// </summary>
        IoModuleResult SaveTimeProgForDataAI(List<MassPPParamLocal> paramLocalList, IStream streamTimeProgData)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;
            if (streamTimeProgData != null)
            {
                int count = 0;
                for (int i = 0; i < paramLocalList.Count; i++)
                {
                    MassPPParamLocal paramLocal = paramLocalList[i];
                    if (paramLocal.TimeProgForDataListAI != null)
                    {
                        count += paramLocal.TimeProgForDataListAI.Count;
                    }
                    paramLocal.TimeProgPosDataAI = 0;
                    paramLocal.TimeProgStepsDataAI = 0;
                }

                try
                {
                    using (MemoryStream stream = new MemoryStream())
                    using (BinaryWriter w = new BinaryWriter(stream))
                    {
                        w.Write(STREAM_MASS_PP_TIMEPROG_VERSION_FIXED);
                        w.Write(count);
                        if (count > 0)
                        {
                            int pos = 0;
                            for (int i = 0; i < paramLocalList.Count; i++)
                            {
                                MassPPParamLocal paramLocal = paramLocalList[i];
                                if (paramLocal.TimeProgForDataListAI != null)
                                {
                                    ToWriterTimeProg(w, paramLocal.TimeProgForDataListAI);
                                    paramLocal.TimeProgPosDataAI = pos + 1;
                                    paramLocal.TimeProgStepsDataAI = (Int16)paramLocal.TimeProgForDataListAI.Count;
                                    pos += paramLocal.TimeProgForDataListAI.Count;
                                }
                            }
                        }
                        else
                        {
                            List<TimeProg> emptyList = new List<TimeProg>();
                            emptyList.Add(new TimeProg());
                            ToWriterTimeProg(w, emptyList);
                        }

                        result = CompoundFile.WriteStream(streamTimeProgData, stream.ToArray());
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Same pattern for the AI-GC/MS raw-data list. It is called only when AI-GC/MS is enabled.
        /// </summary>
        IoModuleResult SaveTimeProgForDataAIGCMS(List<MassPPParamLocal> paramLocalList, IStream streamTimeProgData)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;
            if (streamTimeProgData != null)
            {
                int count = 0;
                for (int i = 0; i < paramLocalList.Count; i++)
                {
                    MassPPParamLocal paramLocal = paramLocalList[i];
                    if (paramLocal.TimeProgForDataListAIGCMS != null)
                    {
                        count += paramLocal.TimeProgForDataListAIGCMS.Count;
                    }
                    paramLocal.TimeProgPosDataAIGCMS = 0;
                    paramLocal.TimeProgStepsDataAIGCMS = 0;
                }

                try
                {
                    using (MemoryStream stream = new MemoryStream())
                    using (BinaryWriter w = new BinaryWriter(stream))
                    {
                        w.Write(STREAM_MASS_PP_TIMEPROG_VERSION_FIXED);
                        w.Write(count);
                        if (count > 0)
                        {
                            int pos = 0;
                            for (int i = 0; i < paramLocalList.Count; i++)
                            {
                                MassPPParamLocal paramLocal = paramLocalList[i];
                                if (paramLocal.TimeProgForDataListAIGCMS != null)
                                {
                                    ToWriterTimeProg(w, paramLocal.TimeProgForDataListAIGCMS);
                                    paramLocal.TimeProgPosDataAIGCMS = pos + 1;
                                    paramLocal.TimeProgStepsDataAIGCMS = (Int16)paramLocal.TimeProgForDataListAIGCMS.Count;
                                    pos += paramLocal.TimeProgForDataListAIGCMS.Count;
                                }
                            }
                        }
                        else
                        {
                            List<TimeProg> emptyList = new List<TimeProg>();
                            emptyList.Add(new TimeProg());
                            ToWriterTimeProg(w, emptyList);
                        }

                        result = CompoundFile.WriteStream(streamTimeProgData, stream.ToArray());
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Writes 16-byte steps in the layout that LoadTimeProg reads.
        /// </summary>
        void ToWriterTimeProg(BinaryWriter writer, List<TimeProg> timeProgList)
        {
            for (int i = 0; i < timeProgList.Count; i++)
            {
                TimeProg tp = timeProgList[i];
                writer.Write(tp.Time);
                writer.Write(tp.Data);
                writer.Write(tp.Code);
                // Time (4), Data (4), Code (2) and 6 pad bytes make the 16-byte step.
                writer.Write(new Byte[6]);
            }
        }

        /// <summary>
        /// Returns the index of the model with this id, adding the model first when it is not yet
        /// known.
        /// </summary>
        internal IoModuleResult GetOrCreateAIPeakIntegrationModelIndex(Guid modelID, string modelName, out int modelIndex, PeakPickAlgorithms algorithm)
        {
            if (_aiPeakPickingInfo == null)
            {
                // modelIndex is 0 on failure, so the result must be checked before the index is
                // used.
                modelIndex = 0;
                IoModuleLogger.Error("_aiPeakPickingInfo is null.");
                return IoModuleResult.E_FAIL;
            }

            // The lookup and the insertion are both done by the AI info object held in
            // _aiPeakPickingInfo.
            return _aiPeakPickingInfo.UpsertModel(modelID, modelName, out modelIndex, algorithm);
        }

        internal IoModuleResult GetSelectedAIPeakIntegrationModels(out List<AIPeakIntegrationModel> models)
        {
            if (_aiPeakPickingInfo == null)
            {
                // An empty list is handed back on failure.
                models = new List<AIPeakIntegrationModel>();
                IoModuleLogger.Error("_aiPeakPickingInfo is null.");
                return IoModuleResult.E_FAIL;
            }

            return _aiPeakPickingInfo.GetSelectedModels(out models);
        }

        internal IoModuleResult GetAIPeakIntegrationModel(int modelIndex, out AIPeakIntegrationModel model)
        {
            if (_aiPeakPickingInfo == null)
            {
                model = new AIPeakIntegrationModel();
                IoModuleLogger.Error("_aiPeakPickingInfo is null.");
                return IoModuleResult.E_FAIL;
            }

            return _aiPeakPickingInfo.GetModel(modelIndex, out model);
        }
        #endregion

        /// <summary>
        /// Replaced by a new object at each LC/MS load, and shared by reference with another object
        /// after CopyFrom.
        /// </summary>
        internal AIPeakIntegrationInfo _aiPeakPickingInfo = new AIPeakIntegrationInfo();

        /// <summary>
        /// -1 means not yet read. IsReadable_forLCMS tests for this value.
        /// </summary>
        Int16 _streamVersionInfo = -1;
        /// <summary>
        /// Set by LoadHakeiParam; only the 2019 value makes the NoiseInterval slot be read.
        /// </summary>
        int _streamVersionData = -1;
        /// <summary>
        /// Program stream versions are recorded at LC/MS load; LoadTimeProg sets 0 for a null or
        /// empty stream.
        /// </summary>
        int _streamVersionTimeProg = -1;
        int _streamVersionTimeProgData = -1;
        int _streamVersionTimeProg2 = -1;
        int _streamVersionTimeProgData2 = -1;
        int _streamVersionTimeProgAI = -1;
        int _streamVersionTimeProgDataAI = -1;
        int _streamVersionTimeProgAIGCMS = -1;
        int _streamVersionTimeProgDataAIGCMS = -1;

        /// <summary>
        /// Written into the newer GC/MS program header, and given to records read from the older
        /// layout.
        /// </summary>
        readonly Int16 MS_PEAKPICKPROG_VERSION = 3;
        /// <summary>
        /// Slot count of the newer GC/MS time program layout and of the arrays built for saving.
        /// </summary>
        static readonly int CompMaxGcms = 4000;         // ピーク検出の時間プログラム最大配列数 for GC/MS
        /// <summary>
        /// Slot count of the older GC/MS layout, used by both its reader and its writer.
        /// </summary>
        static readonly int CompMaxOldGcms = 1000;      // ピーク検出の時間プログラム最大配列数 for GC/MS 過去
    }
}
