/*
 * Reads GC-MS raw data stored as named streams in a compound storage. It answers time, scan,
 * segment and event conversions, and builds mass, ion and total ion chromatograms and single,
 * averaged or background-subtracted spectra. The four stream loaders each open one stream through
 * _lssStgObject, parse it into a cached field and close it again; LoadStatus must run first,
 * because the others size their tables from the header's scan and group counts, and it also
 * converts old formats. The header's segment table drives most conversions: a segment has a first
 * scan, a start time, a loop count and an event count, and its scans cycle through the events loop
 * by loop, so scan group, event and loop numbers all come from it. Entry points check the event,
 * load what they need, resolve a time to a scan group from the mass parameters, read from the raw
 * data stream and close it; their arguments are mostly 1-based, while the private lookups work on
 * 0-based scans and groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassRawData;
using Calvetix.LabSolutions.IO.MassRawData.Gcms;
using Calvetix.LabSolutions.IO.MassParameters;
using Calvetix.LabSolutions.IO.MassDataLoadFormat;

namespace Calvetix.LabSolutions.IO.MassRawData.Gcms
{
    using ComTypes = System.Runtime.InteropServices.ComTypes;

    /// <summary>
    ///	GC-MSスペクトルデータ管理クラス
    /// </summary>
    internal partial class GcmsRawDataMain
    {
        #region Private members

        /// GC-MSスペクトルデータストレージ名 
        const string STGN_MASSRAWDATA = "GCMS Raw Data";
        /// <summary>
        /// Names of the streams inside the storage. Each one is opened by name through
        /// _lssStgObject.GetStream and handed back with CloseStream in the same method, so no
        /// stream stays open between calls.
        /// </summary>
        const string STMN_STATUS = "Status";
        const string STMN_MASSRAWDATA = "MS Raw Data";
        const string STMN_SCANGROUPINDEX = "Scan Group Index";
        const string STMN_SPECTRUMINDEX = "Spectrum Index";
        const string STMN_TICDATA = "TIC Data";
        const string STMN_RETENSIONTIME = "Retention Time";
        const string STMN_GCSTATUSDATA = "GC Status Data";
        const string STMN_MSSTATUSDATA = "MS Status Data";

        /// スペクトルフラグ
        const UInt32 SATURATE_MASK = 0x7FFFFFFF;
        /// <summary>
        /// The top bit of a stored chromatogram intensity marks a saturated point. SetSaturateFlag
        /// tests this bit and clears it with SATURATE_MASK, so the value becomes a plain
        /// non-negative count, then records the saturation as SPEC_FLAG_SATURATE in that point's
        /// flag byte.
        /// </summary>
        const UInt32 SATURATE_FLAG = 0x80000000;
        /// <summary>
        /// Flag values for the flag bytes of spectra and chromatograms. Code that merges spectra
        /// compares saturation entries with 1, which equals SPEC_FLAG_SATURATE, and writes
        /// SPEC_FLAG_SATURATE when a merged peak inherits saturation from any of its sources.
        /// </summary>
        const byte SPEC_FLAG_SATURATE = 0x01;
        const byte SPEC_FLAG_NOISE = 0x02;

        
        /// ノイズカット
        // 新型フィルタ用ブロック数設定(2010Ultra)
        const Int16 NOISE_FILTERING_OFF = 0;
        const Int16 NOISE_FILTERING_ON_2010ULTRA = 1;
        // 新型フィルタ用ブロック数設定(2010SPRINT)
        const Int16 NOISE_FILTERING_ON_2010SPRINT = 2;
        // 初期値
        const Int16	DEF_NF_HAKEIPARAM_MODE		=	2;	/* モードは空間+時間 */
        /// <summary>
        /// Default noise filter settings. Several are kept as decimal text rather than numbers, so
        /// a consumer has to parse them before use.
        /// </summary>
        const Int16	DEF_NF_HAKEIPARAM_PEAKNO		=	10;	/* 1空間筋の最小取り込みブロック数 */
        const string DEF_NF_HAKEIPARAM_SLOPE	=	"1000";	/* 時間筋の傾斜の閾値（%） */
	    const string DEF_NF_HAKEIPARAM_WIDTH	=	"0.5";	/* 空間筋のベースライン幅 */
	    const Int16	DEF_NF_HAKEIPARAM_MINAH		=	0;	/* 空間筋の最小アバレハバの上下限 */
	    const Int16	DEF_NF_HAKEIPARAM_BASE		=	0;	/* 空間筋のベースラインの上下限 */
	    const string DEF_NF_HAKEIPARAM_TDBL	=	"1000";	/* 時間筋の傾斜の上下限（％） */
	    const Int16	DEF_NF_HAKEIPARAM_DRIFT		=	0;	/* ドリフトの上下限 */
	    const string DEF_NF_U_ALPHA				=	"0.6";	/*	α		*/
	    const string DEF_NF_U_BETA				=	"5.0";	/*	β		*/
	    const UInt32 DEF_NF_U_GAMMA				=	40;	/*	γ		*/
	    const string DEF_NF_S_ALPHA				=	"0.6";	/*	ライブラリ用α */
	    const string DEF_NF_S_BETA				=	"5.0";	/*	ライブラリ用β */
	    const UInt32 DEF_NF_S_GAMMA				=	40;	/*	ライブラリ用γ */

        /// 自動ピークインテグレーション
        const Int16 AUTOINTEG_OFF			= 0;	/* 自動インテグレーションしない */
        const Int16 AUTOINTEGAREA_ON		= 1;	/* 自動インテグレーションし、面積積分する */
        const Int16 AUTOINTEGHEIGHT_ON		= 2;	/* 自動インテグレーションし、高さ積分する */
        const Int16 CALC_BY_DEFAULT			= 0;	/* APCIの場合と同様の自動ピークイン地レーション(デフォルトコース) */
        const Int16 CALC_BY_AREA			= 1;	/* 自動インテグレーションし、面積積分する */
        const Int16 CALC_BY_HIGHT			= 2;	/* 自動インテグレーションし、高さ積分する */

        /// ピーク高さモード
        const Int32 READ_FROM_SCAN			= 0;
        /// <summary>
        /// Read paths for get_MIC. It sets sSpcMode to READ_FROM_SCAN or READ_FROM_SIM from the
        /// acquisition mode and passes it to read_MIC. Because READ_FROM_SCAN is 0, the checks
        /// written as 0 == sSpcMode select the scan path, with its mass margins and hydrogen
        /// correction.
        /// </summary>
        const Int32 READ_FROM_SIM			= 1;
        const Int32 READ_FROM_PROFILE		= 2;
        const Int32 READ_FROM_MRM			= 3;

        /// <summary>
        /// Accepted range for the hydrogen correction factor. get_chromato_sub and get_MIC check it
        /// only on scan-type reads, where the factor scales the mass window. A value outside 0.5 to
        /// 2.0 makes them return E_INVALIDARG, while SIM and MRM reads do not use the factor.
        /// </summary>
        const double MIN_HCOMP = 0.5;
        const double MAX_HCOMP = 2.0;

        /// <summary>
        /// Offsets around a target mass, in the same raw mass units as the stored peaks. Scan-type
        /// chromatograms subtract the lower margin and add the higher one before scaling by the
        /// hydrogen correction factor, so the window is not centred on the target.
        /// </summary>
        const Int16 Mass_Margin_Lower = 8;
        const Int16 Mass_Margin_Higher = 11;

        /// read_ms_chrom用定数定義
        const int READBUFFER_SIZE = (1024 * 128);	/* ピークを読み込むバッファサイズ */
        /// <summary>
        /// Peak record layout codes. GetTopArrayPeak compares the header's scan_peak_type and
        /// sim_peak_type with the literal values 1, 2 and 3, sizing records as TGcmsPeakB1 to
        /// TGcmsPeakB3, and sizes any other value as TGcmsPeakB4. ConvertToNewVersion reuses
        /// PEAK_TYPE_MRMB2 as a format version threshold.
        /// </summary>
        const int PEAK_TYPE_B1 = 1;	/* ヘッダー：ピークデータフォーマット */
        const int PEAK_TYPE_B2 = 2;	/* ヘッダー：ピークデータフォーマット */
        const int PEAK_TYPE_B3 = 3;	/* ヘッダー：ピークデータフォーマット */
        const int PEAK_TYPE_B4 = 4;	/* ヘッダー：ピークデータフォーマット */
        const int PEAK_TYPE_MRMB1 = 101;	/* ヘッダー：ピークデータフォーマット */
        const int PEAK_TYPE_MRMB2 = 102;	/* ヘッダー：ピークデータフォーマット */
        const int PEAK_TYPE_MRMB3 = 103;	/* ヘッダー：ピークデータフォーマット */
        const int PEAK_TYPE_MRMB4 = 104;	/* ヘッダー：ピークデータフォーマット */


        /// <summary>
        /// Spectrum modes passed through GetSpcListSpec into ShiftScanOnConnectChrom and
        /// AverageSpectrum. Those two skip the connection table lookup when the mode is 1 and leave
        /// every entry 0. GetSpcListSpectrum itself passes only 2, for Triple acquisitions, or 0.
        /// </summary>
        const int SPCMODE_SINGLEMS	  = 0;	/* 一つのMS SPECで比較を行う		*/
        const int SPCMODE_QUALIFICATION = 1;	/* 定性の時はこのフラグを立てる		*/
        const int SPCMODE_QUANTITATION  = 2;	/* 定量の時はこのフラグを立てる	*/

        /// <summary>
        /// Upper limit on monitored masses in one ion chromatogram. get_MIC rejects a table with
        /// more channels with E_UNEXPECTED and allocates exactly this many McData entries, so the
        /// check must stay in front of the loops that fill them.
        /// </summary>
        const int MAX_SIM_CH			= 64;	/* 最大登録可能モニター数				*/       

        /// SGcmsRawFileHeaderの定数「n_option」の定義
        const int MAX_SEGMENT = 128;			/* セグメント数 */

        /// read_ms_param_sub関数用サブフラグ
        const int MODE_SCAN	= 0;	/*	スキャン系パラメータを読む場合	*/
        /// <summary>
        /// Range kinds for AverageSpectrum. With MODE_TIME (1), its start and end are times
        /// converted to scans through RT_to_scan; with MODE_SCAN, they are used directly as 1-based
        /// scan numbers. Spclib_GetSpectr passes MODE_TIME and Spclib_GetSpectrByScan passes
        /// MODE_SCAN.
        /// </summary>
        const int MODE_TIME	= 1;	/*	タイムテーブルを読む場合		*/

        /// <summary>
        /// Number of integer mass bins. AverageSpectrum sizes its per-bin accumulators with it and
        /// indexes them by rounded mass, so every bin must stay below this value. The output buffer
        /// there is allocated with the same count, written as the literal 2010.
        /// </summary>
        const int MAX_LOCAL_MASS = 2010;	/* 質量範囲を示すため */
        /// <summary>
        /// Divisor in the rounding expression mass / 20 + (mass % 20) / 12 used by the binning
        /// code. The remainder runs from 0 to 19, so the second term is 0 below 12 and 1 from 12 to
        /// 19. A mass is therefore rounded up once it is at least 0.6 of a unit past the whole
        /// value.
        /// </summary>
        const int GCMS_GOSYAROKUNYU = 12;	/* 20 * 0.6	*/

        // IStatusから分離
        const UInt16 RAWDATA_CURRENT_FORMAT_VERSION = 0x0067;    /* 現在のRAWDataフォーマットバージョン	*/

        #endregion

        #region Private Members

        /// <summary>
        /// Owner of the storage objects. LoadMassParameters and GetSpcForm fetch sibling objects
        /// from it by type name and cast them with as, getting null when the lookup returns another
        /// type.
        /// </summary>
        Calvetix.LabSolutions.IO.Generic.FileObject _fileObj = null;
        /// <summary>
        /// Storage that exposes the raw data streams by name. Every read in this class pairs
        /// GetStream with CloseStream in the same method, the loaders included.
        /// </summary>
        Calvetix.LabSolutions.IO.Generic.LssStgObject _lssStgObject = null;

        /// <summary>
        /// Header read from the Status stream: total scans, total scan groups, total time, format
        /// and class versions, and the segment table. It stays null until LoadStatus runs, and many
        /// helpers dereference it without loading it, so callers must load it before using them.
        /// </summary>
        SGcmsStatus _gcmsStatus = null;

        /// <summary>
        /// Mass parameter object, cached by LoadMassParameters. It holds the acquisition mode and
        /// the per-group time windows, events and periods that the time-to-group lookups scan.
        /// </summary>
        GcmsParametersObject _gcmsParameters = null;

        /// RawData
        GcmsRetensiontime _gcmsRetensiontime = null;
        /// <summary>
        /// First 0-based scan of each scan group, indexed by 0-based group and loaded from the Scan
        /// Group Index stream with one entry per group. ConvertToNewVersion reads it, and so do the
        /// one-group-per-segment paths of GetScanGroupNumber and CorrectScanNumber.
        /// </summary>
        GcmsScanIndex _gcmsScanIndex = null;
        /// <summary>
        /// Spectrum index loaded with one entry per scan. This class hands it to read_MIC, and
        /// otherwise only checks that it has been loaded.
        /// </summary>
        GcmsSpecIndex _gcmsSpecIndex = null;
        ushort _subTractSpectrumOffset = 1;
        /// <summary>
        /// Switch for ShiftChromatoToZeroLevel. It starts false; while it is false, chromatograms
        /// keep their raw baseline and Offset is left untouched.
        /// </summary>
        bool _IsSubtractOffset = false;

        /// <summary>
        /// One mass window for one monitored channel, filled by get_MIC and passed to read_MIC. In
        /// scan mode the bounds are the table masses widened by the margins and scaled by the
        /// hydrogen correction. In SIM mode they are the table masses unchanged.
        /// </summary>
        class McData
        {
            public long startMass { get; set; }
            public long endMass { get; set; }
            public MassChromatogramObject massChrom { get; set; }
        };
        #endregion

        #region Constructor and Destructor
        /// <summary>
        /// Only stores the file and storage objects. No stream is opened here, so a damaged file is
        /// first noticed when a Load method runs.
        /// </summary>
        public GcmsRawDataMain(Calvetix.LabSolutions.IO.Generic.FileObject fileObj, Calvetix.LabSolutions.IO.Generic.LssStgObject lssStgObject)
        {
            this._fileObj = fileObj;
            this._lssStgObject = lssStgObject;
        }
        #endregion

        #region Internal Method

        /// <summary>
        /// Loads the header on demand. Returns false when LoadStatus fails or leaves no header;
        /// otherwise the header's own readability check decides.
        /// </summary>
        internal Boolean IsReadableParam()
        {
            bool ret = false;

            if (Tool.Succeeded(LoadStatus()) && this._gcmsStatus != null)
            {
                ret = this._gcmsStatus.IsReadable();
            }

            return ret;
        }

        /// <summary>
        /// Rebuilds the segment table for files of format version 102 or below, which store only a
        /// scan group index. LoadStatus calls it after the totals are read. It loads the scan index
        /// and retention times itself, so those two caches are filled as a side effect. For newer
        /// formats it changes nothing and returns S_OK.
        /// </summary>
        internal IoModuleResult ConvertToNewVersion()
        {
            IoModuleResult result = IoModuleResult.S_OK;

            // Without a header there are no totals to rebuild from, so the call fails instead of
            // loading.
            if (this._gcmsStatus == null) { return IoModuleResult.E_FAIL; }

            UInt16 formatVersion = this._gcmsStatus._format_ver;

            // The format version is compared with PEAK_TYPE_MRMB2 (102) as a number. Only files at
            // or below that version get the segment table rebuilt.
            if (Tool.Succeeded(result) && (formatVersion <= PEAK_TYPE_MRMB2))
            {
                result = this.LoadScanIndex();
            }

            if (Tool.Succeeded(result) && (formatVersion <= PEAK_TYPE_MRMB2))
            {
                result = this.LoadRetTime();
            }

            if ((formatVersion <= PEAK_TYPE_MRMB2) &&
                this._gcmsScanIndex != null && this._gcmsRetensiontime != null)
            {
                const int maxSegment = MAX_SEGMENT;

                // Older files have no segment table. Each scan group becomes a segment with one
                // event, and the count is capped at MAX_SEGMENT.
                this._gcmsStatus._total_Segment = (short)this._gcmsStatus._total_scan_group;
                if (maxSegment < this._gcmsStatus._total_Segment)
                {
                    this._gcmsStatus._total_Segment = maxSegment;
                }

                for (int iIndex = 0; iIndex < this._gcmsStatus._total_Segment; iIndex++)
                {
                    // The new segment info keeps its default start time unless the retention time
                    // guard below sets one.
                    SGcmsSegmentInfo segInfo = new SGcmsSegmentInfo();

                    // Start scan of this group, 0-based, read from the scan group index. Segments
                    // are built one per group, so the group index doubles as the segment index.
                    uint Scan = this._gcmsScanIndex[(uint)iIndex];

                    // Each rebuilt segment has a single event, so its loop count equals its scan
                    // count.
                    segInfo._totalGroup = 1;

                    // Loop count is the scan span to the next group's first scan. The last group
                    // runs to the run's total scan count.
                    if ((iIndex + 1) < this._gcmsStatus._total_Segment)
                    {
                        // For example, groups starting at scans 0, 120 and 300 in a run of 500
                        // scans get loop counts 120, 180 and 200. The subtraction is unsigned, so
                        // group starts have to be ascending.
                        segInfo._totalLoop = this._gcmsScanIndex[(uint)iIndex + 1] - Scan;
                    }
                    else
                    {
                        segInfo._totalLoop = this._gcmsStatus._total_scan_no - Scan;
                    }

                    // A group starting past the recorded scans keeps the default start time,
                    // because reading the retention time at that index would overrun the table.
                    if (this._gcmsScanIndex[(uint)iIndex] < this._gcmsStatus._total_scan_no)
                    {
                        // Reading at the group's start scan gives the segment its start time.
                        // Time-to-group lookups such as GetTopScanGroupNumberFromRT compare
                        // against that start time.
                        segInfo._startRT = this._gcmsRetensiontime[Scan];
                    }
                    // Start scans stay 0-based in the table; the scan and loop conversions add 1
                    // when they report scan numbers.
                    segInfo._startScan = Scan;

                    // Writes straight into the header's table, so every later segment lookup sees
                    // the rebuilt entries. Groups beyond the MAX_SEGMENT cap get no segment entry.
                    this._gcmsStatus._SegmentInfo[iIndex] = segInfo;

                }
            }

            // The result is the status of the last loader that ran. A failed scan index load skips
            // the retention time load, and that failure is returned.
            return result;
        }

        /// ロード処理
        IoModuleResult LoadStatus()
        {
            // Each loader runs once. A cached object is returned even if its earlier load failed,
            // so later calls see S_OK with whatever was read.
            if (this._gcmsStatus != null)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult result = IoModuleResult.S_OK;
            this._gcmsStatus = new SGcmsStatus();

            ComTypes.IStream stream;
            // Opens the Status stream. The out stream is handed to CloseStream below whether or
            // not the open succeeded.
            result = this._lssStgObject.GetStream(STMN_STATUS, out stream);

            if (Tool.Succeeded(result) && stream != null)
            {
                result = this._gcmsStatus.Load(stream);
            }

            this._lssStgObject.CloseStream(stream);
            stream = null;

            // A zero scan count means an empty run (E_NODATA). A negative one cannot come from an
            // unsigned field, so only the zero branch is taken here.
            if (Tool.Succeeded(result) && 0 >= this._gcmsStatus._total_scan_no)
            {
                result = ((0 != this._gcmsStatus._total_scan_no) ? IoModuleResult.E_RAWDATAERROR : IoModuleResult.E_NODATA);
            }

            // ver1.7でスペクトル構造体が拡張されたが、1.6以前はここで補正
            // ここは、必ずスペクトル構造体に対するアクセスより前にあることが保障されること

            if (Tool.Succeeded(result) && RAWDATA_CURRENT_FORMAT_VERSION > this._gcmsStatus._format_ver)
            {
                // Old formats are converted right after the totals are validated, so anything that
                // reads the segment table afterwards sees the current layout. The conversion also
                // fills the scan index and retention time caches.
                result = ConvertToNewVersion();
            }

            return result;
        }

        /// <summary>
        /// Loads the retention time table, one time per scan, indexed by 0-based scan. It reads
        /// _total_scan_no from the header without loading it, so LoadStatus must have run first.
        /// Like the other loaders, it caches the object even when the read fails.
        /// </summary>
        IoModuleResult LoadRetTime()
        {
            if (this._gcmsRetensiontime != null)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            this._gcmsRetensiontime = new GcmsRetensiontime();

            ComTypes.IStream stream;
            result = this._lssStgObject.GetStream(STMN_RETENSIONTIME, out stream);

            if (Tool.Succeeded(result) && stream != null)
            {
                // The scan count from the header sizes the table, so lookups are valid for indices
                // 0 to total scans minus 1.
                result = this._gcmsRetensiontime.Load(stream, this._gcmsStatus._total_scan_no);
            }

            this._lssStgObject.CloseStream(stream);
            stream = null;
           
            return result;
        }

        /// <summary>
        /// Loads the first-scan table of the scan groups, sized by the header's total scan group
        /// count. It needs the header loaded and caches its object before reading.
        /// </summary>
        IoModuleResult LoadScanIndex()
        {
            if (this._gcmsScanIndex != null)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            this._gcmsScanIndex = new GcmsScanIndex();

            ComTypes.IStream stream;

            result = this._lssStgObject.GetStream(STMN_SCANGROUPINDEX, out stream);

            if (Tool.Succeeded(result) && stream != null)
            {
                result = this._gcmsScanIndex.Load(stream, this._gcmsStatus._total_scan_group);
            }
    
            this._lssStgObject.CloseStream(stream);
            stream = null;

            return result;
        }

        /// <summary>
        /// Loads the spectrum index, sized by the header's total scan count. It needs the header
        /// loaded and caches its object before reading.
        /// </summary>
        IoModuleResult LoadSpecIndex()
        {
            if (this._gcmsSpecIndex != null)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            this._gcmsSpecIndex = new GcmsSpecIndex();

            ComTypes.IStream stream;

            result = this._lssStgObject.GetStream(STMN_SPECTRUMINDEX, out stream);

            if (Tool.Succeeded(result) && stream != null)
            {
                result = this._gcmsSpecIndex.Load(stream, this._gcmsStatus._total_scan_no);
            }

            this._lssStgObject.CloseStream(stream);
            stream = null;

            return result;
        }

        /// <summary>
        /// Fetches the mass parameter object from the file object by its type name and keeps it. A
        /// null result is not cached, so the lookup is retried on each call until it succeeds.
        /// </summary>
        GcmsParametersObject LoadMassParameters()
        {
            if (this._gcmsParameters == null)
            {
                this._gcmsParameters = this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassParameters.MassParametersObject") as GcmsParametersObject;
            }

            return this._gcmsParameters;
        }

        /// セグメント・時間・スキャン系
        public Int16 GetSegmentMax()
        {
            // Returns the segment count from the header, or 0 when the header cannot be loaded.
            IoModuleResult result = LoadStatus();

            Int16 segmentMax = 0;
            if (Tool.Succeeded(result))
            {
                segmentMax = this._gcmsStatus._total_Segment;
            }

            return segmentMax;
        }

        // 数値パラメータを読む(また読む・・・)のとでは分けて考える

        internal IoModuleResult RTimeToSegment(out Int16 segmentNo, Int32 rt)
        {
            // Maps a time to a 1-based segment number using the scan group windows in the mass
            // parameters, not the header. It returns E_FAIL only when the parameters are missing;
            // otherwise it returns S_OK. When there are no groups segmentNo stays 0, which several
            // callers raise to 1.
            segmentNo = 0;

            GcmsParametersObject msParam = this.LoadMassParameters();

            if (msParam == null) { return IoModuleResult.E_FAIL; }

            SGcmsMsParam pMsParam = (SGcmsMsParam)msParam.GetMsParamRef();

            // The acquisition mode decides which parameter list the groups come from and how many
            // there are.
            AcqModes acqmode = pMsParam.AcqMode;

            UInt16 loop_max = 0;

            if ((AcqModes.None == acqmode) ||
                 (AcqModes.SIM == acqmode) ||
                 (AcqModes.eScan == acqmode) ||
                 (AcqModes.MixScan == acqmode) ||
                 (AcqModes.Triple == acqmode))
            {
                loop_max = pMsParam.EscanGroupMax;
            }
            else if (AcqModes.Hpmf == acqmode)
            {
                loop_max = pMsParam.HpmfGroupMax;
            }
            else
            {
                loop_max = pMsParam.ProfileGroupMax;
            }

            // The previous start time begins at -1, so the first group's start time differs from
            // it and opens segment 1, for any non-negative start time.
            int prevStartTime = -1;
            int startTime = 0;
            int endTime = 0;

            // Only the Escan-type modes update startTime and endTime here, so for Hpmf and Profile
            // both stay 0. The result is then the loop count or a break on the first iteration.
            for (UInt16 escanGrp = 0; escanGrp < loop_max; escanGrp++)
            {
                if ((AcqModes.None == acqmode) ||
                     (AcqModes.SIM == acqmode) ||
                     (AcqModes.eScan == acqmode) ||
                     (AcqModes.MixScan == acqmode) ||
                     (AcqModes.Triple == acqmode))
                {
                    startTime = (int)msParam.EscanPrmRef(escanGrp).StartTime;
                    endTime = (int)msParam.EscanPrmRef(escanGrp).EndTime;
                }
                //Segmentは'1'リスタート
                if(acqmode == AcqModes.Triple)
                {
                    // Triple reads the segment number stored with each group instead of counting
                    // distinct start times.
                    segmentNo = msParam.EscanPrmRef(escanGrp).Segment;
                }
                //Eventは'1'がつづく
                else if(startTime != prevStartTime)
                {
                    // For example, windows [0,300), [0,300), [300,600) and [600,900) with a time
                    // of 400 count segment 1 twice. The third window opens segment 2, and since
                    // 400 falls inside it the loop stops with segment 2.
                    segmentNo += 1;
                    prevStartTime = startTime;                    
                }
                // The loop stops at the segment holding the time or at the first segment after it.
                // For Triple the segment comes from the parameters; otherwise it is counted once
                // per distinct start time, so several events sharing a start time count as one
                // segment.
                if ((rt >= startTime) && (rt < endTime) || (rt < startTime))
                {
                    break;
                }
            }

            // When the time lies after every window, the loop runs out and the last counted
            // segment is returned.
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// [Check!]SegmentNoはFrmLab, FrmMSPeakは内部で'0'始まり
        /// ラベル表示などクライアント側は-1して'1'始まり
        /// </summary>
        /// <param name="startRT"></param>
        /// <param name="endRT"></param>
        /// <param name="segmentNo"></param>
        /// <returns></returns>
        internal IoModuleResult SegmentToRTime(out Int32 startRT, out Int32 endRT, Int16 segmentNo)
        {
            // Returns the analysis window of a 1-based segment from the mass parameters, then fits
            // it to the recorded run length from the header.
            IoModuleResult result = IoModuleResult.S_OK;

            startRT = 0;
            endRT = 0;

            GcmsParametersObject msParam = this.LoadMassParameters();

            if (msParam == null) { return IoModuleResult.E_FAIL; }
            
            // The header is loaded here because the window is compared with its total time below.
            result = this.LoadStatus();
            if (Tool.Failed(result)) { return result; }

            // The scan group count serves as the upper bound for segment numbers here.
            Int16 scanGroupMax = msParam.GetScanGroupMax();
            // Segment numbers are 1-based and must not exceed the scan group count.
            if ((null == msParam) || ((0 >= segmentNo) || (scanGroupMax < segmentNo)))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Reads the configured start and end times of the segment.
            result = msParam.GetAnalysisTime(out startRT, out endRT, segmentNo);

            // CLASS-5000のbug対応
            if (Tool.Succeeded(result) && (this._gcmsStatus != null) && ("CLASS-5000" != this._gcmsStatus._class_ver))
            {
                // A segment starting after the run ended collapses to a zero-length range at the
                // total time.
                if (this._gcmsStatus._total_time < startRT) // Segment全体が無効
                {
                    startRT = this._gcmsStatus._total_time; // .rawdのm_lTotalTimeはTime=measureend(u32MeasureEndTime)
                    endRT = this._gcmsStatus._total_time;
                }
                else if (this._gcmsStatus._total_time < endRT) // Segmentの終了時間だけ無効なら補正する
                {
                    endRT = this._gcmsStatus._total_time;
                }
                else if ((scanGroupMax == segmentNo) && (this._gcmsStatus._total_time > endRT))
                {
                    // When the segment number equals the scan group count, an end time before the
                    // run end is stretched to the run's total time. The final segment then covers
                    // every recorded scan.
                    endRT = this._gcmsStatus._total_time;
                }
            }
            return result;
        }

        /// <summary>
        ///	ScanからTimeを取得する	
        /// </summary>
        /// <param name="rt">Scanから取得されるTime</param>
        /// <param name="scanNo">Time取得対象のscan</param>
        /// <returns></returns>
        internal IoModuleResult ScanToRTime(out Int32 rt, UInt32 scanNo)
        {
            // Converts a 1-based scan number to its retention time, loading the header and the
            // retention time table first.
            IoModuleResult result = IoModuleResult.S_OK;

            rt = 0;

            result = LoadStatus();
            if (Tool.Succeeded(result))
            {
                result = this.LoadRetTime();
            }
            if (Tool.Succeeded(result))
            {
                // Scan numbers past the end are clamped to the last scan, so the retention time
                // lookup stays in range.
                if (this._gcmsStatus._total_scan_no < scanNo)
                {
                    scanNo = this._gcmsStatus._total_scan_no;
                }

                // scan_to_RT takes the 1-based number and turns it into a table index. The clamp
                // to total scans therefore keeps the index at or below the last scan.
                result = this.scan_to_RT(out rt, scanNo);
            }

            return result;
        }

        /// <summary>
        /// Converts a time to a 1-based scan number within one scan group. scanGroup is 1-based;
        /// floor selects the scan at or before the time instead of the nearest one.
        /// </summary>
        internal IoModuleResult RT_to_scan(out UInt32 scanNo, Int32 rt, Int16 scanGroup, bool floor = false)
        {
            scanNo = 0;

            // The scan group is taken as 1-based. Zero or negative values fall back to the top
            // group of the segment holding the time.
            scanGroup--;

            if (0 > scanGroup)
            {
                // The fallback group is 0-based, matching the decremented argument.
                scanGroup = (Int16)this.GetTopScanGroupNumberFromRT(rt);
            }

            UInt32 tempScanNoFrom1 = 0;

            // get_scan_no searches inside the chosen group only, stepping by the segment's event
            // count, so the result is normally a scan of that group. A time before the first
            // recorded scan yields scan index 0.
            IoModuleResult result = this.get_scan_no(ref tempScanNoFrom1, rt, scanGroup, floor);
            if (Tool.Succeeded(result))
            {
                scanNo = tempScanNoFrom1;
                // get_scan_no works on 0-based indices; the result is converted back to 1-based.
                scanNo++;
            }

            return result;
        }

        /// <summary>
        /// Converts a time and a 1-based event number to a 1-based scan number. It loads the
        /// parameters, header and retention times before resolving the event.
        /// </summary>
        internal IoModuleResult RTimeToScan(Int32 rt, out UInt32 scanNo, Int16 eventNo)
        {
            scanNo = 0;

            IoModuleResult result = IoModuleResult.S_OK;

            GcmsParametersObject msParam = this.LoadMassParameters();
            if (msParam == null)
            {
                result = IoModuleResult.E_FAIL;
            }
            if (Tool.Succeeded(result))
            {
                result = this.LoadStatus();

            }
            if (Tool.Succeeded(result))
            {
                result = this.LoadRetTime();
            }

            // Resolves the event at this time to a 1-based scan group; 0 means the event does not
            // exist in the segment at that time.
            Int16 scanGroup = this.GetScanGroupFromRTEvent(rt, eventNo);

            if (0 >= scanGroup)
            {
                return IoModuleResult.E_NOEVENTORMASS;
            }

            // RT_to_scan takes the group as 1-based and returns a 1-based scan.
            return this.RT_to_scan(out scanNo, rt, scanGroup, false);
        }

        /// <summary>
        /// Converts a 1-based scan to its time. It needs the retention time table loaded and
        /// returns E_FAIL otherwise.
        /// </summary>
        private IoModuleResult scan_to_RT(out Int32 rt, UInt32 scanNo)
        {
            rt = 0;

            // The input is 1-based; 0 is treated as the first scan rather than being rejected.
            if (scanNo != 0)
            {
                // For example, scans 0 and 1 both read table index 0.
                scanNo--;
            }

            if (null == this._gcmsRetensiontime)
            {
                return IoModuleResult.E_FAIL;
            }

            // get_RT indexes the table directly, so the scan passed in must not exceed the run's
            // scan count.
            this.get_RT(out rt, scanNo);

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Finds the analysis window of the segment holding rt through RTimeToSegment and the mass
        /// parameters. For the last segment, the window ends at the run's total time.
        /// </summary>
        private IoModuleResult GetStartEndTimeIncludedRT(GcmsParametersObject msParam, ref Int32 startRT, ref Int32 endRT, Int32 rt)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            Int16 sgm_no = 0;
            result = this.RTimeToSegment(out sgm_no, rt);
            if (Tool.Succeeded(result))
            {
                result = msParam.GetAnalysisTime(out startRT, out endRT, sgm_no);
            }
            // GetSegmentMax comes from the header while the segment number comes from the
            // parameters. Both sources must agree on the segment count for the last-segment case
            // to be detected.
            if (sgm_no == this.GetSegmentMax())
            {
                // The last segment's end is extended to the run's total time, except for
                // "CLASS-5000" files, where the parameter end stands.
                if ((this._gcmsStatus != null) && ("CLASS-5000" != this._gcmsStatus._class_ver))
                {
                    endRT = this._gcmsStatus._total_time;
                }
            }

            return result;
        }

        private void GetStartEndAndTime(Int32 startRT1, Int32 endRT1, Int32 startRT2, Int32 endRT2, ref Int32 rStartRT, ref Int32 rEndRT)
        {
            // For example, [100, 500] and [300, 800] give [300, 500]. [100, 200] and [300, 400]
            // give 300 and 200, which are swapped to [200, 300].
            rStartRT = Math.Max(startRT1, startRT2);
            rEndRT = Math.Min(endRT1, endRT2);

            // Intersects the two ranges. When they do not overlap, the bounds are swapped so
            // callers still get start <= end.
            if (rStartRT > rEndRT)
            {
                Int32 iTime = rStartRT;
                rStartRT = rEndRT;
                rEndRT = iTime;
            }
        }

        /// <summary>
        /// Clips the caller's range to the window of the segment holding rt. On success, startRT
        /// and endRT are replaced by the intersection; on failure, both are set to 0.
        /// </summary>
        private IoModuleResult GetCorrectStartEndTimeIncludedRT(GcmsParametersObject msParam,
                                                                                 ref Int32 startRT, ref Int32 endRT,
                                                                                 Int32 rt)
        {
            Int32 rstartRT = 0;
            Int32 rendRT = 0;
            IoModuleResult result = this.GetStartEndTimeIncludedRT(msParam, ref rstartRT, ref rendRT, rt);
            if (Tool.Succeeded(result))
            {
                // The segment window and the caller's range are intersected, and the result is
                // written straight back into the ref arguments.
                this.GetStartEndAndTime(rstartRT, rendRT, startRT, endRT, ref startRT, ref endRT);
                return result;
            }

            startRT = 0;
            endRT = 0;
            return result;
        }

        /// <summary>
        /// Builds a mass chromatogram for one transition over a time range. It validates the event,
        /// loads all four tables and resolves the scan group at rt. It then reads from the raw data
        /// stream, rebases the result and labels it.
        /// </summary>
        internal IoModuleResult GetMCbyRT(double hydrogenCorrection, Int32 startRT, Int32 endRT, Int32 rt, MzTransition mzTrans, Int32 startMassRange, Int32 endMassRange, MassChromatogramObject massChrom)
        {
            GcmsParametersObject msParam = this.LoadMassParameters();

            if (msParam == null)
            {
                return IoModuleResult.E_FAIL;
            }

            // Event numbers are 1-based. Negative values are rejected, and 0 means the first
            // event.
            if (0 > mzTrans.Event)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (0 == mzTrans.Event)
            {
                mzTrans.Event = 1;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            Int16 segmentNo;
            result = this.RTimeToSegment(out segmentNo, startRT);

            if (Tool.Failed(result))
            {
                return result;
            }

            if (0 >= segmentNo)
            {
                segmentNo = 1;
            }

            // All four tables are loaded in order and the first failure stops the chain.
            // get_chromato_sub refuses to run while any of them is missing.
            result = this.LoadStatus();
            if (Tool.Succeeded(result))
            {
                result = this.LoadRetTime();
            }
            if (Tool.Succeeded(result))
            {
                result = this.LoadScanIndex();
            }
            if (Tool.Succeeded(result))
            {
                result = this.LoadSpecIndex();
            }
            if (Tool.Failed(result))
            {
                return result;
            }

            // The scan group is resolved at rt rather than at startRT, so the event is interpreted
            // in the segment around that time.
            Int16 tmpScanGroup = this.GetScanGroupFromRTEvent(rt, mzTrans.Event);

            if (0 >= tmpScanGroup)
            {
                return IoModuleResult.E_NOEVENTORMASS;
            }

            SGcmsMsParam sMsParam = msParam.GetMsParamRef();
            int resultStartRT = startRT;
            int resultEndRT = endRT;

            // Clips the requested range to the segment around rt. A failure here skips the read
            // entirely and is returned.
            result = this.GetCorrectStartEndTimeIncludedRT(msParam, ref resultStartRT, ref resultEndRT, rt);

            if (Tool.Succeeded(result))
            {
                ComTypes.IStream stream;
                // The raw data stream is opened for this read only and closed below, whatever the
                // read returned.
                result = this._lssStgObject.GetStream(STMN_MASSRAWDATA, out stream);

                if (Tool.Succeeded(result))
                {
                    result = this.get_chromato_RT(massChrom, stream, sMsParam, mzTrans, startRT, endRT, hydrogenCorrection, tmpScanGroup);

                    if (Tool.Succeeded(result))
                    {
                        // Rebasing runs only after a successful read.
                        ShiftChromatoToZeroLevel(massChrom);
                    }

                }

                this._lssStgObject.CloseStream(stream);
                stream = null;

                // Copies the requested masses onto the chromatogram after the read, whether or not
                // the read succeeded.
                UpdateTransition(mzTrans, massChrom);
            }

            return result;
        }

        /// <summary>
        /// Builds a total ion chromatogram over a time range for one event, using both the raw data
        /// stream and the TIC stream.
        /// </summary>
        internal IoModuleResult GetTICbyRT(Int32 startRT, Int32 endRT, Int32 rt, MassChromatogramObject massChrom, Int16 eventNo)
        {

            if (0 > eventNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (0 == eventNo)
            {
                eventNo = 1;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            Int16 segmentNo;
            result = this.RTimeToSegment(out segmentNo, startRT);

            if (Tool.Failed(result))
            {
                return result;
            }

            if (0 >= segmentNo)
            {
                segmentNo = 1;
            }

            result = this.LoadStatus();
            if (Tool.Succeeded(result))
            {
                result = this.LoadRetTime();
            }
            // Unlike the other entry points, this one returns on a header or retention time
            // failure before the scan and spectrum indices are tried.
            if (Tool.Failed(result))
            {
                return result;
            }

            if (Tool.Succeeded(result))
            {
                result = this.LoadScanIndex();
            }
            if (Tool.Succeeded(result))
            {
                result = this.LoadSpecIndex();
            }
            if (Tool.Failed(result))
            {
                return result;
            }

            Int16 tmpScanGroup = this.GetScanGroupFromRTEvent(rt, eventNo);

            if (0 >= tmpScanGroup)
            {
                return IoModuleResult.E_NOEVENTORMASS;
            }

            int resultStartRT = startRT;
            int resultEndRT = endRT;

            // The parameters are loaded after the tables here. A missing parameter object returns
            // E_FAIL before any stream is opened.
            GcmsParametersObject msParam = this.LoadMassParameters();
            if (msParam == null)
            {
                return IoModuleResult.E_FAIL;
            }
            SGcmsMsParam sMsParam = msParam.GetMsParamRef();

            result = this.GetCorrectStartEndTimeIncludedRT(msParam, ref resultStartRT, ref resultEndRT, rt);

            // Starts as null, so CloseStream below receives null when the raw data stream fails to
            // open and the TIC stream is never requested.
            ComTypes.IStream ticStream = null;

            if (Tool.Succeeded(result))
            {
                ComTypes.IStream massStream;
                result = this._lssStgObject.GetStream(STMN_MASSRAWDATA, out massStream);

                if (Tool.Succeeded(result))
                {
                    result = this._lssStgObject.GetStream(STMN_TICDATA, out ticStream);
                }

                if (Tool.Succeeded(result))
                {                    
                    // get_TIC_RT receives the clipped range.
                    result = this.get_TIC_RT(massChrom, ticStream, massStream, sMsParam, resultStartRT, resultEndRT, tmpScanGroup);
                }                

                if (Tool.Succeeded(result))
                {
                    ShiftChromatoToZeroLevel(massChrom);
                }

                // Both streams are closed whatever the read result; the TIC stream is closed
                // first.
                this._lssStgObject.CloseStream(ticStream);
                this._lssStgObject.CloseStream(massStream);

                ticStream = null;
                massStream = null;

            }

            return result;
        }

        /// <summary>
        /// Chooses the SIM-style, position-based handling in AverageSpectrum, SubtractSpectrum,
        /// get_MIC and the background code.
        /// </summary>
        protected Boolean IsAcqModeSIM(AcqModes acqmode)
        {
            // Any mode other than None, Q3Scan and Q1Scan counts as SIM-like here, including eScan
            // and Triple.
            if ((AcqModes.None == acqmode) || (AcqModes.Q3Scan == acqmode) || (AcqModes.Q1Scan == acqmode))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// The comparer returns the mass difference, giving ascending mass order.
        /// </summary>
        private IoModuleResult sort_spec(MassSpectrumObject spectrum, UInt16 totalPeaks)
        {
            int result = (int)IoModuleResult.S_OK;

            // Lists with fewer than two peaks are already in order.
            if (1 < spectrum.CentroidList.Count)
            {
                spectrum.CentroidList.Sort(delegate(MassSpecMzObject a, MassSpecMzObject b)
                {
                    return a.Mass - b.Mass;
                });
            }

            return (IoModuleResult)result;
        }

        /// <summary>
        /// Reads the single spectrum nearest to a time within one scan group. scanGroup is 1-based;
        /// 0 or less selects the top group of the segment holding the time.
        /// </summary>
        private IoModuleResult get_msspec_RT(MassSpectrumObject massSpectrum,
                                                                ComTypes.IStream stream,
                                                                SGcmsMsParam msParam,
                                                                Int32 rT,
                                                                double hydrogenCorrection,
                                                                Int16 scanGroup)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            UInt32 scanNo = 0;

            scanGroup--;

            if (scanGroup < 0)
            {
                scanGroup = (Int16)(this.GetTopScanGroupNumberFromRT(rT));
            }

            // floor is false, so the nearest scan in the group is taken.
            result = this.get_scan_no(ref scanNo, rT, scanGroup, false);

            if (Tool.Failed(result))
            {
                return result;
            }

            // The scan index and group are passed as 1-based values.
            result = this.get_msspec(massSpectrum, stream, msParam, scanNo + 1, hydrogenCorrection, (Int16)(scanGroup + 1));

            return result;
        }

        /// <summary>
        /// Reads the single spectrum nearest to a time for one 1-based event. It loads the header,
        /// scan index, retention times and spectrum index, resolves the event to a scan group and
        /// reads from the raw data stream.
        /// </summary>
        internal IoModuleResult GetSpectrum(MassSpcForm spcForm, double hydrogenCorrection, Int32 rt, MassSpectrumObject massSpectrum, Int16 eventNo)
        {
            if (0 > eventNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (0 == eventNo)
            {
                eventNo = 1;
            }

            IoModuleResult result = this.LoadStatus();

            if (Tool.Succeeded(result))
            {
                result = this.LoadScanIndex();
            }

            if (Tool.Succeeded(result))
            {
                result = this.LoadRetTime();
            }

            if (Tool.Succeeded(result))
            {
                result = this.LoadSpecIndex();
            }

            if (Tool.Failed(result))
            {
                return result;
            }

            GcmsParametersObject msParam = this.LoadMassParameters();

            SGcmsMsParam sMsParam = msParam.GetMsParamRef();

            Int16 tmpScanGroup = this.GetScanGroupFromRTEvent(rt, eventNo);

            if (0 >= tmpScanGroup)
            {
                return IoModuleResult.E_NOEVENTORMASS;
            }

            ComTypes.IStream stream;
            result = this._lssStgObject.GetStream(STMN_MASSRAWDATA, out stream);

            if (Tool.Succeeded(result))
            {
                // get_msspec_RT decrements the 1-based group and adds 1 back before reading.
                result = this.get_msspec_RT(massSpectrum, stream, sMsParam, rt, hydrogenCorrection, tmpScanGroup);
            }

            // The stream is closed even when GetStream failed.
            this._lssStgObject.CloseStream(stream);
            stream = null;

            return result;
        }

        /// <summary>
        /// Maps a 1-based scan to its 1-based segment and event through the scan group. It needs
        /// the header already loaded and does not load it itself.
        /// </summary>
        internal IoModuleResult GetSegmentEventFromScan(ref Int16 segmentNo, ref Int16 eventNo, UInt32 scanNo)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            if (0 == scanNo || null == this._gcmsStatus)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            UInt16 tmpScanGrpMax = 0;
            // Both segment and event come out 1-based; the scan number is taken as 1-based too.
            Int16 scanGroup = this.GetScanGroupNumber(scanNo - 1, ref tmpScanGrpMax);

            Int16 dummy = 0;

            // For example, with segments of 2 and 3 events, scan group 3 (0-based) falls in
            // segment index 1 as its second event. The output is therefore segment 2, event 2.
            segmentNo = (Int16)(this.GetSegmentNumberFromScanGroup(scanGroup, ref dummy) + 1);
            eventNo = (Int16)(this.GetEventNumberFromScanGroup(scanGroup) + 1);

            return result;
        }

        /// <summary>
        /// Reads the single spectrum of a 1-based scan. The scan's segment and event are turned
        /// into the scan group the parameters assign, and that group goes with the scan to
        /// get_msspec.
        /// </summary>
        internal IoModuleResult GetSpectrumByScan(MassSpcForm spcForm, double hydrogenCorrection, UInt32 scanNo, MassSpectrumObject massSpectrum)
        {
            if (0 == scanNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult result = this.LoadStatus();

            if (Tool.Succeeded(result))
            {
                result = this.LoadScanIndex();
            }
            if (Tool.Succeeded(result))
            {
                result = this.LoadRetTime();
            }
            if (Tool.Succeeded(result))
            {
                result = this.LoadSpecIndex();
            }
            if (Tool.Failed(result))
            {
                return result;
            }

            GcmsParametersObject msParam = this.LoadMassParameters();

            SGcmsMsParam sMsParam = msParam.GetMsParamRef();

            Int16 segmentNo = 0;
            Int16 eventNo = 0;
            if (Tool.Succeeded(result))
            {
                result = this.GetSegmentEventFromScan(ref segmentNo, ref eventNo, scanNo);
            }
            Int16 tmpScanGroup = 0;
            if (Tool.Succeeded(result))
            {
                // The scan's segment and event are translated back to a scan group through the
                // parameters.
                result = this._gcmsParameters.SegmentEvent2ScanGroup(segmentNo, eventNo, ref tmpScanGroup);
            }

            if (Tool.Failed(result))
            {
                return result;
            }

            if (Tool.Succeeded(result))
            {
                ComTypes.IStream stream;
                result = this._lssStgObject.GetStream(STMN_MASSRAWDATA, out stream);

                if (Tool.Succeeded(result))
                {
                    // The scan number is passed on as it came in, 1-based, with the group from the
                    // parameters.
                    result = this.get_msspec(massSpectrum, stream, sMsParam, scanNo, hydrogenCorrection, tmpScanGroup);
                }

                this._lssStgObject.CloseStream(stream);
                stream = null;

            }

            return result;
        }

        /// <summary>
        /// Returns the run's total time from the header, or 0 when the header cannot be loaded.
        /// </summary>
        internal Int32 GetTotalTime()
        {
            Int32 totalTime = 0;
            IoModuleResult result = this.LoadStatus();

            if (Tool.Succeeded(result))
            {
                totalTime = this._gcmsStatus._total_time;
            }

            return totalTime;
        }

        /// <summary>
        /// segmentNo.以下、スキャンのループナンバーを返す
        /// </summary> 
        /// <param name="segmentNo">1 based</param>
        /// <param name="totalSegment"></param>
        /// <param name="scanLoopNo">1 based</param>
        /// <returns></returns>
        internal IoModuleResult SegmentToScanLoop(UInt32 segmentNo, UInt32 totalSegment, ref UInt32 scanLoopNo) 
        {
            // Segments are 1-based, so 0 is rejected.
            if (0 == segmentNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            IoModuleResult result = IoModuleResult.S_OK;
            UInt32 tempTSeg = 1;
            scanLoopNo = 1;

            // Sums the loop counts of all earlier segments, so the result is the 1-based loop
            // number of this segment's first loop.
            for (tempTSeg = 1; tempTSeg < segmentNo; tempTSeg++)
            {
                // For example, with loop counts 120, 180 and 200, segment 3 starts at loop 1 + 120
                // + 180 = 301. Entries 0 to segmentNo - 2 of the segment table are read.
                scanLoopNo += this._gcmsStatus._SegmentInfo[(Int16)(tempTSeg - 1)]._totalLoop;
            }

            // A segment one past the end yields the last loop of the run, with S_FALSE flagging
            // the overrun.
            if (segmentNo > totalSegment)
            {
                // Continuing the example, segment 4 of 3 sums to 501, and the decrement gives 500,
                // the run's last loop.
                scanLoopNo--;
                result = IoModuleResult.S_FALSE;
            }
            else
            {
                result = IoModuleResult.S_OK;
            }

            return result;
        }

        /// <summary>
        /// scanの時のScanLoopNo.を返す
        /// </summary>
        /// <param name="scanNo">1 based</param>
        /// <param name="totalSegment"></param>
        /// <param name="scanLoopNo">1 based</param>
        /// <returns></returns>
        internal IoModuleResult ScanToScanLoop(UInt32 scanNo, UInt32 totalSegment, ref UInt32 scanLoopNo)
        {
            // Maps a 1-based scan to its 1-based scan loop number. It needs the header loaded, and
            // totalSegment bounds the search of the segment table.
            if (0 == scanNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (null == this._gcmsStatus)
            {
                return IoModuleResult.E_FAIL;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            UInt32 tempTSeg;
            // Finds the first segment whose start scan lies after this scan, which is the 1-based
            // number of the segment holding it. When no segment qualifies, the loop ends at
            // totalSegment.
            for (tempTSeg = 0; tempTSeg < totalSegment; tempTSeg++)
            {
                // For example, with segments starting at 0-based scans 0, 120 and 300, scan 150
                // (index 149) passes the first two entries and stops at the third. That leaves
                // tempTSeg at 2, which is segment 2.
                if (this._gcmsStatus._SegmentInfo[(Int16)tempTSeg]._startScan > scanNo - 1)
                {
                    break;
                }
            }

            if (tempTSeg > totalSegment)
            {
                if (totalSegment <= 1)
                {
                    tempTSeg = 1;
                }
                else
                {
                    tempTSeg = totalSegment;
                }
            }

            UInt32 tempScanLoopNoFrom1 = 0;

            if (Tool.Succeeded(result))
            {
                // Loop number of the first loop of that segment.
                result = this.SegmentToScanLoop(tempTSeg, totalSegment, ref tempScanLoopNoFrom1);
            }

            if (Tool.Succeeded(result))
            {
                // A segment with no events would divide by zero, so it maps to the segment's first
                // loop instead.
                if (0 < this._gcmsStatus._SegmentInfo[(Int16)(tempTSeg - 1)]._totalGroup)
                {
                    // Scan loops count full cycles through a segment's events. This one is the
                    // segment's first loop number plus the complete cycles between the segment's
                    // start scan and this scan. For example, a segment starting at loop 11 and
                    // scan index 100 with 3 events maps scan 107 (index 106) to loop 11 + 6 / 3 =
                    // 13.
                    scanLoopNo = (UInt32)(tempScanLoopNoFrom1 + (scanNo - 1 - this._gcmsStatus._SegmentInfo[(Int16)(tempTSeg - 1)]._startScan) / this._gcmsStatus._SegmentInfo[(Int16)(tempTSeg - 1)]._totalGroup);
                }
                else
                {
                    scanLoopNo = tempScanLoopNoFrom1;
                }
            }

            return result;
        }

        /// <summary>
        ///	現在のscanLoopNoからsegmentNoを導き出す
        /// </summary>
        /// <param name="scanLoop">現在探しているScanLoopNo</param> 
        /// <param name="segmentNo">scanLoopNoが含まれているsegment / 1 based</param>
        /// <returns></returns>
        internal IoModuleResult ScanLoopToSegment(UInt32 scanLoop, ref UInt32 segmentNo)
        {
            // Finds the 1-based segment whose cumulative loop count first reaches scanLoop. For
            // example, with loop counts 120, 180 and 200, loop 150 sums 120 and then 300, giving
            // segment 2. Returns S_FALSE when the loop lies beyond the run.
            IoModuleResult result = IoModuleResult.S_OK;

            if (0 == scanLoop)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (null == this._gcmsStatus)
            {
                return IoModuleResult.E_FAIL;
            }

            UInt32 i;
            UInt32 tempLoopAccum = 0;
            // Runs over the 1-based segments while summing their loop counts.
            for (i = 1; i <= (UInt32)this._gcmsStatus._total_Segment; i++)
            {
                //ループ数を加算し、探しているscanLoopNoに対応したSegmentNoを見つける
                tempLoopAccum += this._gcmsStatus._SegmentInfo[(Int16)(i - 1)]._totalLoop;
                if (tempLoopAccum >= scanLoop) break;
            }

            // A loop number past the run's total is clamped to the last segment, with S_FALSE.
            if (i > this._gcmsStatus._total_Segment)
            {
                i = (UInt32)this._gcmsStatus._total_Segment;
                result = IoModuleResult.S_FALSE;
            }

            segmentNo = i;

            return result;
        }

        /// <summary>
        ///	ScanLoopからScan番号を求める
        /// </summary>
        /// <param name="scanLoop">デフォルトモードのScanLoopNo.から対応する(短い時間の)ScanLoopNo.をMCするための参照変数</param> 
        /// <param name="eventNo">GroupNo.</param>
        /// <param name="scanNo">scan番号/1 based</param>
        /// <returns></returns>
        internal IoModuleResult ScanLoopEventToScan(UInt32 scanLoop, Int16 eventNo, ref UInt32 scanNo)
        {
            // Converts a 1-based scan loop and a 1-based event to a 1-based scan number, through
            // the segment holding the loop.
            IoModuleResult result = IoModuleResult.S_OK;

            UInt32 tempSegNo = 0;

            result = this.ScanLoopToSegment(scanLoop, ref tempSegNo);
            if (Tool.Failed(result))
            {
                return result;
            }

            // Events per loop in that segment.
            Int16 tempTotalGroup = this._gcmsStatus._SegmentInfo[(Int16)(tempSegNo - 1)]._totalGroup;

            // 1-based first scan of the segment.
            UInt32 currentSegTopScanNoFrom1 = this._gcmsStatus._SegmentInfo[(Int16)(tempSegNo - 1)]._startScan + 1;

            UInt32 currentScanLoopNo = 0;
            // Loop number of the segment's first scan. It is the base for counting loops inside
            // the segment.
            result = this.ScanToScanLoop(currentSegTopScanNoFrom1, (UInt32)(this._gcmsStatus._total_Segment), ref currentScanLoopNo);
            if (Tool.Failed(result))
            {
                return result;
            }

            // Converts loop to scan: the segment's first scan plus events-per-loop times the loops
            // travelled since the segment's first loop. The event offset then picks the scan
            // within that loop.
            UInt32 tempScanNo = (UInt32)(currentSegTopScanNoFrom1 + (scanLoop - currentScanLoopNo) * tempTotalGroup);

            // Event numbers above the segment's event count are clamped to its last event.
            if (eventNo > tempTotalGroup)
            {
                eventNo = tempTotalGroup;
            }

            // For example, a segment starting at 0-based scan 120 with 2 events and first loop
            // 121, asked for loop 125 and event 2, gives 121 + 4 * 2 = 129 and then 129 + 2 - 1 =
            // 130. Event 0 yields the scan one before the loop's first scan.
            scanNo = (UInt32)(tempScanNo + eventNo - 1);

            return result;
        }

        /// <summary>
        ///  currentScanNoからscan全体を一周したときの(1)繰り返し単位
        ///  currentScanNoからscan全体を一周したときの(2)増加したあとのscan変数を返す 
        /// </summary>
        /// <param name="spcMode"></param>
        /// <param name="msParam"></param>
        /// <param name="scanSrcNo">get startScanNo. 1 based</param>
        /// <param name="shift"></param>
        /// <param name="startLimitRT"></param>
        /// <param name="endLimitRT"></param>
        /// <param name="scanDstNo"></param>
        /// <param name="shiftActual"></param>
        /// <param name="eventActual"></param>
        /// <param name="rtActual"></param>
        /// <returns></returns>
        internal IoModuleResult ShiftScanOnConnectChrom(Int16 spcMode, GcmsParametersObject msParam, UInt32 scanSrcNo, Int32 shift, Int32 startLimitRT, Int32 endLimitRT,
                          ref UInt32 scanDstNo, ref Int32 shiftActual, ref Int16 eventActual, ref Int32 rtActual)
        {
            // Moves from a 1-based source scan by shift scan loops along the event connected to
            // the source's event. It stays within the time limits and stops before a segment with
            // no connected event. It returns the reached scan, the loops actually moved, the event
            // used and that scan's time.
            IoModuleResult result = IoModuleResult.S_OK;

            result = this.LoadStatus();
            if (Tool.Failed(result))
            {
                return result;
            }

            // LoadScanIndex also returns early when cached; this outer test only skips the call.
            if (this._gcmsScanIndex == null)
            {
                result = this.LoadScanIndex();
            }

            if (Tool.Succeeded(result))
            {
                result = this.LoadRetTime();
            }

            if (Tool.Failed(result))
            {
                return result;
            }

            if ((null == this._gcmsStatus) || (null == msParam))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            UInt32 tmpScanNo = 0;		//時間から取得するスキャン番号
            Int16 tmpScanGroup = 0;

            // The start limit is snapped to the retention time of the scan at or before it on the
            // top group of its segment. Loop times are then compared against real scan times.
            if (0 < startLimitRT)//基準Scan探索における開始値 以下は終了値にも同様の処理
            {
                // GetTopScanGroupNumberFromRT returns a 0-based group, so 1 is added for
                // RT_to_scan, which expects a 1-based group.
                tmpScanGroup = (Int16)this.GetTopScanGroupNumberFromRT(startLimitRT);
                result = this.RT_to_scan(out tmpScanNo, startLimitRT, (Int16)(tmpScanGroup + 1), true);

                if (Tool.Failed(result))
                {
                    return result;
                }

                result = this.scan_to_RT(out startLimitRT, tmpScanNo);

                if (Tool.Failed(result))
                {
                    return result;
                }
            }

            // The end limit is moved to the first scan of the next scan loop. When no next loop
            // exists, it is moved to the last loop's time plus one full cycle interval, so the
            // final loop still falls before the limit.
            if (Int32.MaxValue != endLimitRT)
            {
                UInt32 tmpScanLoop = 0;

                tmpScanGroup = (Int16)this.GetTopScanGroupNumberFromRT(endLimitRT);

                result = this.RT_to_scan(out tmpScanNo, endLimitRT, (Int16)(tmpScanGroup + 1), true);

                if (Tool.Failed(result))
                {
                    return result;
                }

                // Loop number of the scan at or before the end limit.
                result = this.ScanToScanLoop(tmpScanNo, (UInt32)this._gcmsStatus._total_Segment, ref tmpScanLoop);

                if (Tool.Failed(result))
                {
                    return result;
                }

                UInt32 tmpEndSegmentNo = 0;
                // Only S_OK counts as a next loop. S_FALSE means tmpScanLoop + 1 lies past the
                // run.
                result = this.ScanLoopToSegment(tmpScanLoop + 1, ref tmpEndSegmentNo);

                if (IoModuleResult.S_OK == result)
                {
                    // The first event of the next loop gives the new end limit, so a loop whose
                    // scans come before it stays inside the range.
                    result = this.ScanLoopEventToScan(tmpScanLoop + 1, 1, ref tmpScanNo);
                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                    result = this.scan_to_RT(out endLimitRT, tmpScanNo);
                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                }
                else
                {
                    // Without a next loop, the limit starts from the first scan of the current
                    // loop, which is the last one.
                    result = this.ScanLoopEventToScan(tmpScanLoop, 1, ref tmpScanNo);
                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                    result = this.scan_to_RT(out endLimitRT, tmpScanNo);
                    if (Tool.Failed(result))
                    {
                        return result;
                    }

                    UInt32 matchScanInterval = 0;

                    SGcmsMsParam ms_param = msParam.GetMsParamRef();

                    // tmpScanNo is 1-based here and is passed as it is.
                    result = this.get_interval(tmpScanNo, ref matchScanInterval, ms_param);
                    if (Tool.Failed(result))
                    {
                        return result;
                    }

                    // The interval is the sum of event periods across one loop of the segment, so
                    // this adds one loop cycle.
                    endLimitRT += (Int32)matchScanInterval;
                }
            }

            UInt32 currentScanLoopNo = 0;
            UInt32 resultSegmentNo = 0;
            UInt32 shiftedScanLoopNo = 0;				//シフトで移動後のScanLoopNo.
            Int16 currentEventNo = 0;
            UInt32 shiftedSegNo = 0;
            // Loop number of the source scan.
            result = this.ScanToScanLoop(scanSrcNo, (UInt32)(this._gcmsStatus._total_Segment), ref currentScanLoopNo);

            if (Tool.Failed(result))
            {
                return result;
            }

            Int16 segmentNo = 0;
            // 1-based segment and event of the source; the event selects which chain of connected
            // events is followed.
            result = GetSegmentEventFromScan(ref segmentNo, ref currentEventNo, scanSrcNo);
            if (Tool.Failed(result))
            {
                return result;
            }

            resultSegmentNo = (UInt32)segmentNo;

            // The sum is computed in 64 bits, so a shift of Int32.MaxValue or Int32.MinValue
            // cannot overflow. The shifted loop is then clamped to 1..0x7FFFFFFF.
            Int64 tempScanLoop = currentScanLoopNo + shift;
            if (tempScanLoop > Int32.MaxValue)
            {
                shiftedScanLoopNo = 0x7fffffff;
            }

            else if (1 > tempScanLoop)
            {
                shiftedScanLoopNo = 1;
            }

            else
            {
                // Here the sum lies between 1 and Int32.MaxValue, so the cast is exact.
                shiftedScanLoopNo = (UInt32)(currentScanLoopNo + shift);
            }

            // S_FALSE here means the clamped loop is past the run's last loop.
            result = this.ScanLoopToSegment(shiftedScanLoopNo, ref shiftedSegNo);

            if (Tool.Failed(result))
            {
                return result;
            }

            // S_FALSE means the shifted loop is past the last segment. The target is then pulled
            // back to the final scan loop of the run.
            if (IoModuleResult.S_FALSE == result)
            {
                // Segment total + 1 makes SegmentToScanLoop return the run's last loop with
                // S_FALSE. shiftedSegNo keeps the last segment set by ScanLoopToSegment.
                result = this.SegmentToScanLoop((UInt32)(this._gcmsStatus._total_Segment) + 1, (UInt32)this._gcmsStatus._total_Segment, ref shiftedScanLoopNo);
            }

            UInt32 min_segmentNo = 0;
            UInt32 max_segmentNo = 0;
            // The table has to cover every segment between source and target, whichever direction
            // the shift goes.
            if (resultSegmentNo < shiftedSegNo)
            {
                min_segmentNo = resultSegmentNo;
                max_segmentNo = shiftedSegNo;
            }
            else
            {
                min_segmentNo = shiftedSegNo;
                max_segmentNo = resultSegmentNo;
            }
            // Holds one event number per segment between the source and target segments. It is
            // indexed by segment number minus min_segmentNo; a 0 entry means that segment has no
            // connected event.
            Int16[] connectGroupInfo = new Int16[max_segmentNo - min_segmentNo + 1];
            if (null == connectGroupInfo)
            {
                return IoModuleResult.E_OUTOFMEMORY;
            }

            // With spcMode 1 the connection table stays all zero. Each ScanLoopEventToScan call
            // below then receives event 0.
            if (1 != spcMode)
            {
                // For the source segment and event, fills one connected event per segment from
                // min_segmentNo to max_segmentNo. The parameters decide which events are
                // connected.
                result = msParam.Tool_GetConnectChromInfoByMSParam((Int16)resultSegmentNo, (Int16)currentEventNo, (Int16)min_segmentNo, (Int16)max_segmentNo, ref connectGroupInfo);

                if (Tool.Failed(result))
                {
                    return result;
                }
            }

            // Walk direction is +1 for a positive shift. A zero shift takes -1, and the walk then
            // visits only the source loop.
            Int16 proccess = 0;

            if (shift > 0)
            {
                proccess = 1;
            }
            else
            {
                proccess = -1;
            }
            Int32 lTmpTime = 0;
            uint loopIndex = 0;
            uint tmpSegmentNo = 0;

            // Walks scan loops from the source toward the target, one loop per step. For each loop
            // it converts to a scan on the connected event, and stops at the first scan outside
            // the start and end limits.
            for (loopIndex = currentScanLoopNo; (1 == proccess) ? (loopIndex <= shiftedScanLoopNo) : (loopIndex >= shiftedScanLoopNo); loopIndex += (uint)proccess)
            {
                // The segment of each visited loop chooses its entry in the connection table,
                // offset by min_segmentNo.
                result = this.ScanLoopToSegment(loopIndex, ref tmpSegmentNo);
                if (Tool.Succeeded(result))
                {
                    // A 0 entry passes event 0, and ScanLoopEventToScan then returns the scan one
                    // before the loop's first scan.
                    result = this.ScanLoopEventToScan(loopIndex, connectGroupInfo[tmpSegmentNo - min_segmentNo], ref tmpScanNo);
                }
                if (Tool.Succeeded(result))
                {
                    result = this.scan_to_RT(out lTmpTime, tmpScanNo);
                }
                if (Tool.Succeeded(result))
                {
                    // A scan before the start limit ends the walk. When moving forward, the source
                    // is advanced to that loop. When moving backward, the target stops one loop
                    // short of it, or at the source.
                    if (lTmpTime < startLimitRT)
                    {
                        if (shift > 0)
                        {
                            currentScanLoopNo = loopIndex;
                            result = this.ScanLoopToSegment(currentScanLoopNo, ref resultSegmentNo);
                        }
                        else
                        {
                            if (loopIndex < currentScanLoopNo)
                            {
                                // Backward walks stop one loop short of the loop that fell before
                                // the start limit, so the target stays inside the limit.
                                shiftedScanLoopNo = (uint)(loopIndex + 1);
                            }
                            else
                            {
                                shiftedScanLoopNo = currentScanLoopNo;
                            }
                            result = this.ScanLoopToSegment(shiftedScanLoopNo, ref shiftedSegNo);
                        }
                        break;
                    }

                    // A scan at or after the end limit ends the walk. Forward shifts stop one loop
                    // before it, or at the source; backward shifts collapse the target to the
                    // source.
                    if (lTmpTime >= endLimitRT)
                    {
                        if (shift > 0)
                        {
                            if (currentScanLoopNo < loopIndex)
                            {
                                shiftedScanLoopNo = (uint)(loopIndex - 1);
                            }
                            else
                            {
                                shiftedScanLoopNo = currentScanLoopNo;
                            }
                            result = this.ScanLoopToSegment(shiftedScanLoopNo, ref shiftedSegNo);
                        }
                        else
                        {
                            shiftedScanLoopNo = currentScanLoopNo;
                            result = this.ScanLoopToSegment(currentScanLoopNo, ref resultSegmentNo);
                        }
                        break;
                    }

                }
                else
                {
                    return result;
                }
            }

            Int16 tmpSegNo = 0;
            // The gap search starts at the segment next to the source in walk direction and runs
            // through the target segment.
            Int16 startSegNo = (Int16)(resultSegmentNo + proccess);
            // Any segment in the travelled range with no connected event cuts the chain. The
            // target is then moved to the last scan loop of the segment before the gap (forward)
            // or the first loop of the segment after it (backward).
            for (tmpSegNo = startSegNo; tmpSegNo != (Int16)shiftedSegNo + proccess; tmpSegNo += proccess)
            {
                if (connectGroupInfo[(uint)(tmpSegNo - min_segmentNo)] == 0)
                {
                    // The target becomes the last segment before the gap in walk direction.
                    shiftedSegNo = (UInt32)(tmpSegNo - proccess);
                    if (shift > 0)
                    {
                        result = this.SegmentToScanLoop((UInt32)(shiftedSegNo + 1), (UInt32)this._gcmsStatus._total_Segment, ref shiftedScanLoopNo);
                        if (Tool.Failed(result))
                        {
                            return result;
                        }
                        else if (IoModuleResult.S_FALSE == result)
                        {
                            break;
                        }
                        else
                        {
                            // For example, moving forward from segment 2 to 5 with no connected
                            // event in segment 4, the target is segment 3. SegmentToScanLoop(4)
                            // gives the first loop of segment 4, and one less is the last loop of
                            // segment 3. S_FALSE above means the next segment lies past the run,
                            // and the value returned is already the run's last loop.
                            shiftedScanLoopNo--;
                            break;

                        }
                    }
                    else
                    {
                        // When moving backward, shiftedSegNo is the segment after the gap, and its
                        // first loop becomes the target.
                        result = this.SegmentToScanLoop((UInt32)shiftedSegNo, (UInt32)this._gcmsStatus._total_Segment, ref shiftedScanLoopNo);
                        if (Tool.Failed(result))
                        {
                            return result;
                        }
                        break;
                    }

                }
            }

            // The destination scan is the target loop at the event connected in the target
            // segment.
            result = this.ScanLoopEventToScan(shiftedScanLoopNo, connectGroupInfo[shiftedSegNo - min_segmentNo], ref scanDstNo);

            if (Tool.Failed(result))
            {
                return result;
            }

            // The actual shift can be smaller than requested when a limit or a gap in the
            // connection stopped the walk.
            shiftActual = (int)shiftedScanLoopNo - (int)currentScanLoopNo;
            eventActual = connectGroupInfo[shiftedSegNo - min_segmentNo];
            // The reported time is that of the destination scan.
            this.scan_to_RT(out rtActual, scanDstNo);

            return result;
        }

        /// <summary>
        /// Averages the spectra of one event over a scan range. Spectra are read scan by scan,
        /// stepping by the segment's event count and jumping to the connected event at segment
        /// boundaries. They are summed into mass bins or SIM slots and divided by the number of
        /// scans read. The result goes to msSpec with its base peak and the most intense interior
        /// scan.
        /// </summary>
        internal IoModuleResult AverageSpectrum(Int16 spcMode, MassSpectrumObject msSpec, ComTypes.IStream stream, GcmsParametersObject msPrm, Int32 startRT, Int32 endRT,
                                        double hydrogenCorrection, Int16 mode, Int16 scanGroupNo, Int16 scanGroupNo1, Int16 eventNo)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            MassSpectrumObject sTempSpec = new MassSpectrumObject();

            // Highest single-peak intensity seen per mass bin. It decides which raw mass
            // represents the bin.
            Int64[] maxIntList = new Int64[MAX_LOCAL_MASS];
            if (maxIntList == null)
            {
                return IoModuleResult.E_OUTOFMEMORY;
            }

            // Running sums per mass bin or SIM slot; slot 0 is never emitted.
            MassSpecMzObject[] tempIntList = new MassSpecMzObject[MAX_LOCAL_MASS]; //4倍もメモリを圧迫するのも馬鹿らしいので実体でつくる
            for(int i=0;i<tempIntList.Length;i++)
            {
                tempIntList[i] = new MassSpecMzObject();
            }
            if (tempIntList == null)
            {
                return IoModuleResult.E_OUTOFMEMORY;
            }


            // Saturation per bin or slot. Once set to 1, it stays set for the rest of the range.
            byte[] saturateTempIntList = new byte[MAX_LOCAL_MASS];
            if (saturateTempIntList == null)
            {
                return IoModuleResult.E_OUTOFMEMORY;
            }

            Int16 newScanGroup;
            UInt32 startScanNo = 0;

            // A missing second group defaults to the first. When the two groups differ, the group
            // of each scan is recomputed inside the loop.
            if (0 >= scanGroupNo1)
            {
                scanGroupNo1 = scanGroupNo;
            }

            newScanGroup = scanGroupNo;

            startScanNo = 0;
            UInt32 endScanNo = 0;

            // Mode 1 (MODE_TIME) converts the range from times to scans; otherwise startRT and
            // endRT already hold 1-based scan numbers.
            if (1 == mode)
            {
                // Each end is converted in its own group, with nearest-scan rounding.
                result = this.RT_to_scan(out startScanNo, startRT, scanGroupNo, false);

                if (Tool.Succeeded(result))
                {
                    result = this.RT_to_scan(out endScanNo, endRT, scanGroupNo1, false);
                }

                if (Tool.Failed(result))
                {
                    return result;
                }
            }
            else
            {
                // Scan mode: the bounds are already 1-based scan numbers.
                startScanNo = (UInt32)startRT;
                endScanNo = (UInt32)endRT;
            }


            Int64 tmpBiggestInt = 0;
            UInt32 biggestScanNo = startScanNo;
            UInt16 maxMass = 0;
            Int16 prevSegNo = 0;
            Int16 prevEvNo = 0;
            UInt32 scanCount = 0;
            Int16[] connectGroupInfo = null;//新CMS_Parameterの為に追加

            Int16 tmpSegNo_to_RT = 0;
            Int16 tmpEvNo = 0;

            // prevSegNo is the start scan's segment and also the base index of the connection
            // table; tmpSegNo_to_RT below is the end scan's segment.
            result = this.GetSegmentEventFromScan(ref prevSegNo, ref prevEvNo, startScanNo);
            if (Tool.Failed(result))
            {
                return result;
            }
            //RT<->Scan Convert

            //終了点のSegNo.取得しなければならない。

            result = this.GetSegmentEventFromScan(ref tmpSegNo_to_RT, ref tmpEvNo, endScanNo);
            if (Tool.Failed(result))
            {
                return result;
            }
            // One entry per segment from the start segment to the end segment inclusive, indexed
            // by segment minus prevSegNo. With spcMode 1 it stays all zero.
            connectGroupInfo = new Int16[tmpSegNo_to_RT - prevSegNo + 1];

            if (connectGroupInfo == null)
            {
                return IoModuleResult.E_OUTOFMEMORY;
            }
            //新CMS_Paramの為に追加
            if (1 != spcMode)
            {
                // The start segment serves both as the reference segment for the event and as the
                // first segment of the table.
                result = msPrm.Tool_GetConnectChromInfoByMSParam(prevSegNo, eventNo, prevSegNo, tmpSegNo_to_RT, ref connectGroupInfo);
                if (Tool.Failed(result))
                {
                    return result;
                }
            }

            SGcmsMsParam ms_param = msPrm.GetMsParamRef();
            // Step between averaged scans. It starts at 1 and is then set from the first
            // spectrum's segment.
            UInt32 matchScanInterval = 1;
            for (UInt32 matchScanNo = startScanNo; matchScanNo <= endScanNo; )
            {

                newScanGroup = scanGroupNo;
                if (scanGroupNo != scanGroupNo1)
                {
                    UInt16 scanGrpMax = 0;

                    // Scans are 1-based, while GetScanGroupNumber takes a 0-based scan and returns
                    // a 0-based group, hence the -1 and the +1.
                    newScanGroup = (Int16)(this.GetScanGroupNumber(matchScanNo - 1, ref scanGrpMax) + 1);
                }

                // sTempSpec is reused for every scan in the range.
                result = this.get_msspec(sTempSpec, stream, ms_param, matchScanNo, hydrogenCorrection, newScanGroup);

                if (Tool.Failed(result))
                {
                    return result;
                }

                // scanCount is the divisor for the averages, so it counts spectra read, not
                // distinct masses.
                scanCount++;

                if (matchScanNo == startScanNo)
                {
                    // The averaged spectrum takes its segment, event, mode and collision energy
                    // from the first scan read.
                    msSpec.SegmentNo = sTempSpec.SegmentNo;
                    msSpec.EventNo = sTempSpec.EventNo;
                    msSpec.AnalysisMode = sTempSpec.AnalysisMode;
                    msSpec.CollisionEnergy = sTempSpec.CollisionEnergy;

                    // Scans of one event recur every totalGroup scans, so this is the step between
                    // averaged scans.
                    matchScanInterval = (UInt32)this._gcmsStatus._SegmentInfo[msSpec.SegmentNo - 1]._totalGroup;
                }

                // SIM peaks are merged by exact mass into the first free or matching slot,
                // starting at slot 1. Slot 0 is never used, so the output loop can start at 1.
                if (AcqModes.SIM == msSpec.AnalysisMode)
                {
                    Int32 iCountMaxMass;

                    for (iCountMaxMass = 0; iCountMaxMass < sTempSpec.CentroidList.Count; iCountMaxMass++)
                    {
                        Int32 iCountTemp;

                        for (iCountTemp = 1; iCountTemp < MAX_LOCAL_MASS; iCountTemp++)
                        {
                            if (0 < tempIntList[iCountTemp].Intensity && 0 < tempIntList[iCountTemp].Mass)
                            {
                                // Matching is by exact mass only; Q1 mass is not compared on this
                                // path.
                                if (tempIntList[iCountTemp].Mass == sTempSpec.CentroidList[iCountMaxMass].Mass)
                                {
                                    tempIntList[iCountTemp].Intensity = tempIntList[iCountTemp].Intensity + sTempSpec.CentroidList[iCountMaxMass].Intensity;
                                    if (1 == sTempSpec.SaturateList[iCountMaxMass])
                                    {
                                        saturateTempIntList[iCountTemp] = 1;
                                    }
                                    break;
                                }
                            }
                            else
                            {
                                // The slot is empty (zero intensity or zero mass), so the peak
                                // claims it.
                                tempIntList[iCountTemp].Intensity = tempIntList[iCountTemp].Intensity + sTempSpec.CentroidList[iCountMaxMass].Intensity;
                                tempIntList[iCountTemp].Mass = sTempSpec.CentroidList[iCountMaxMass].Mass;

                                if (1 == sTempSpec.SaturateList[iCountMaxMass])
                                {
                                    saturateTempIntList[iCountTemp] = 1;
                                }
                                break;
                            }
                        }
                    }
                }
                else if (this.IsAcqModeSIM(msSpec.AnalysisMode))
                {
                    Int32 iCountMaxMass;
                    for (iCountMaxMass = 0; iCountMaxMass < sTempSpec.CentroidList.Count; iCountMaxMass++)
                    {
                        // For other SIM-type modes, peaks are accumulated by position. This
                        // assumes every scan lists its monitored masses in the same order.
                        tempIntList[iCountMaxMass + 1].Intensity = tempIntList[iCountMaxMass + 1].Intensity + sTempSpec.CentroidList[iCountMaxMass].Intensity;
                        tempIntList[iCountMaxMass + 1].Mass = sTempSpec.CentroidList[iCountMaxMass].Mass;
                        tempIntList[iCountMaxMass + 1].Q1Mass = sTempSpec.CentroidList[iCountMaxMass].Q1Mass;
                        if (1 == sTempSpec.SaturateList[iCountMaxMass])
                        {
                            saturateTempIntList[iCountMaxMass + 1] = 1;
                        }
                    }
                }
                else
                {
                    Int32 iCountMaxMass;

                    for (iCountMaxMass = 0; iCountMaxMass < sTempSpec.CentroidList.Count; iCountMaxMass++)
                    {
                        // The raw mass is cast to 16 bits before binning.
                        UInt16 massGosya = (UInt16)sTempSpec.CentroidList[iCountMaxMass].Mass;
                        // Masses are stored in units of 1/20. This folds a raw mass to an integer
                        // bin and rounds up once the remainder reaches 12 (0.6 of a unit). For
                        // example, 1011 gives 50 + 11/12 = 50, and 1012 gives 50 + 12/12 = 51.
                        UInt16 iMass = (UInt16)(massGosya / 20 + (massGosya % 20) / GCMS_GOSYAROKUNYU);

                        tempIntList[iMass].Intensity = tempIntList[iMass].Intensity + sTempSpec.CentroidList[iCountMaxMass].Intensity;

                        // Within a bin the reported mass is that of the most intense single peak
                        // seen. The intensity is the running sum.
                        if (maxIntList[iMass] <= sTempSpec.CentroidList[iCountMaxMass].Intensity)
                        {
                            maxIntList[iMass] = sTempSpec.CentroidList[iCountMaxMass].Intensity;
                            tempIntList[iMass].Mass = massGosya;
                        }
                        if (1 == sTempSpec.SaturateList[iCountMaxMass])
                        {
                            saturateTempIntList[iMass] = 1;
                        }

                        maxMass = Math.Max(maxMass, massGosya);

                    }
                }

                // The representative scan is the interior scan with the largest total intensity;
                // on a tie the earlier scan stays.
                if (tmpBiggestInt < sTempSpec.TotalInt)
                {
                    // The first and last scans never become the representative scan, even if they
                    // hold the largest total intensity.
                    if (matchScanNo != startScanNo && matchScanNo != endScanNo) //量論的なTIC最大のScan番号の場合は、インターバルの影響で境目付近に来るケースがある。そのため両端はカウントしない
                    {
                        tmpBiggestInt = sTempSpec.TotalInt;
                        biggestScanNo = matchScanNo;
                    }
                }
                // At a segment boundary, the scan counter jumps to the connected event's scan in
                // the next segment, minus one interval to cancel the increment below. A segment
                // with no connected event ends the average there.
                if (sTempSpec.SegmentNo < tmpSegNo_to_RT)//テーブル内、最終Segmentではない
                {
                    //次スキャンが最終Segmentにくるか？
                    //!!最終Segmentの場合はわざと途切れさせるので飛ばしてはいけない

                    if (this._gcmsStatus._SegmentInfo[sTempSpec.SegmentNo]._startScan + 1 <= matchScanNo + matchScanInterval)
                    {
                        // The index equals (SegmentNo + 1) - prevSegNo, which is the table entry
                        // of the next segment.
                        if (connectGroupInfo[(Int16)(sTempSpec.SegmentNo - (prevSegNo - 1))] == 0)
                        {
                            // Ending here also shrinks the recorded range: RawEnd becomes the last
                            // scan read.
                            endScanNo = matchScanNo;
                            break;

                        }
                        matchScanInterval = (UInt16)this._gcmsStatus._SegmentInfo[sTempSpec.SegmentNo]._totalGroup;
                        // For example, a next segment whose first 0-based scan is 300, with
                        // connected event 2 and 3 events, gives 301 + 2 - 1 - 3 = 299. The step
                        // below turns that into 302, the event-2 scan of that segment's first
                        // loop.
                        matchScanNo = (UInt32)this._gcmsStatus._SegmentInfo[sTempSpec.SegmentNo]._startScan + 1 +
                            (uint)connectGroupInfo[(Int16)(sTempSpec.SegmentNo - (prevSegNo - 1))] - 1 - matchScanInterval;
                        //ここでscanNoフィードとintervalを取得

                    }

                }
                matchScanNo += matchScanInterval;
            }
            int iTime;
            UInt16 iOutBPMass;
            UInt16 iMass2;
            int lTimeTemp2;
            UInt16 iTotNewPeaks = 0;
            UInt32 total_intensity;
            // Output buffer of 2010 entries, trimmed afterwards to the peaks actually written.
            result = msSpec.AllocateMassCentroid(2010);

            if (Tool.Failed(result))
            {
                return result;
            }

            iOutBPMass = 0;
            lTimeTemp2 = 0;

            // Summed intensities are divided by the number of scans read. A count of 0 is treated
            // as 1 to avoid division by zero.
            total_intensity = (UInt32)scanCount;
            if (total_intensity == 0)
            {
                total_intensity = 1;
            }

            // Output starts at slot 1, and anything summed into slot 0 is not emitted. Bins come
            // out in ascending bin order, so scan-type output is sorted by mass.
            for (iMass2 = 1; iMass2 < MAX_LOCAL_MASS; iMass2++)
            {
                // Integer division truncates: a sum of 1001 over 3 scans gives 333.
                tempIntList[iMass2].Intensity /= (Int32)total_intensity;

                if (0 < tempIntList[iMass2].Intensity)
                {
                    msSpec.CentroidList[iTotNewPeaks].Intensity = tempIntList[iMass2].Intensity;
                    msSpec.CentroidList[iTotNewPeaks].Mass = tempIntList[iMass2].Mass;
                    msSpec.CentroidList[iTotNewPeaks].Q1Mass = tempIntList[iMass2].Q1Mass;

                    // The base peak is the highest averaged bin; on a tie the lower bin stays.
                    if (lTimeTemp2 < tempIntList[iMass2].Intensity)
                    {
                        lTimeTemp2 = tempIntList[iMass2].Intensity;
                        iOutBPMass = (UInt16)tempIntList[iMass2].Mass;
                    }

                    if (1 == saturateTempIntList[iMass2])
                    {
                        msSpec.SaturateList[iTotNewPeaks] = SPEC_FLAG_SATURATE;
                    }
                    iTotNewPeaks++;
                }
            }
            // Trims both lists to the number of peaks written.
            result = msSpec.ReallocateMassCentroid(iTotNewPeaks);
            result = msSpec.ReallocateMassSaturate(iTotNewPeaks);
            if (Tool.Failed(result))
            {
                return result;
            }
            if (AcqModes.SIM == msSpec.AnalysisMode)
            {
                Int32 iCountMin;
                UInt16 iMass;
                UInt16 tempMass = 0;
                Int32 iTempInt = 0;
                byte sFlgTemp = 0;


                // The merged SIM slots are in first-seen order; this bubble sort puts them in
                // ascending mass with intensity and flag moved alongside.
                for (iMass = 0; iMass < iTotNewPeaks - 1; iMass++)
                {
                    for (iCountMin = iTotNewPeaks - 1; iCountMin > iMass; iCountMin--)
                    {
                        if (msSpec.CentroidList[iCountMin].Mass < msSpec.CentroidList[iCountMin - 1].Mass)
                        {
                            tempMass = (UInt16)(msSpec.CentroidList[iCountMin - 1].Mass);
                            msSpec.CentroidList[iCountMin - 1].Mass = msSpec.CentroidList[iCountMin].Mass;
                            msSpec.CentroidList[iCountMin].Mass = tempMass;

                            iTempInt = msSpec.CentroidList[iCountMin - 1].Intensity;
                            msSpec.CentroidList[iCountMin - 1].Intensity = msSpec.CentroidList[iCountMin].Intensity;
                            msSpec.CentroidList[iCountMin].Intensity = iTempInt;

                            sFlgTemp = (byte)msSpec.SaturateList[iCountMin - 1];
                            msSpec.SaturateList[iCountMin - 1] = msSpec.SaturateList[iCountMin];
                            msSpec.SaturateList[iCountMin] = sFlgTemp;
                        }
                    }
                }
            }

            // biggestScanNo stays at the start scan when no interior scan has a positive total,
            // and the spectrum's time then comes from the first scan.
            result = this.scan_to_RT(out iTime, biggestScanNo);
            if (Tool.Failed(result))
            {
                return result;
            }

            msSpec.RetentionTime = iTime;
            // Type 2 marks an averaged spectrum, and the scan range is recorded in RawStart and
            // RawEnd.
            msSpec.SpecType = 2;
            msSpec.ScanNo = biggestScanNo;

            msSpec.RawStart = (uint)startScanNo;
            msSpec.RawEnd = (uint)endScanNo;
            msSpec.BackScan = 0;
            msSpec.BackStart = 0;
            msSpec.BackEnd = 0;
            msSpec.BPMass = iOutBPMass;
            msSpec.BPInt = lTimeTemp2;

            return result;
        }
        /// <summary>
        /// Reads either one spectrum at rt, when rt1 is 0, or the average from rt to rt1 in the
        /// given 1-based groups.
        /// </summary>
        internal IoModuleResult Spclib_GetSpectr(Int16 spcMode, MassSpectrumObject msSpec, ComTypes.IStream stream, GcmsParametersObject msPrm, Int32 rt, Int32 rt1,
                                        double hydrogenCorrection, Int16 scanGroup, Int16 scanGroup1, Int16 eventNo)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            if (0 == rt1)
            {
                SGcmsMsParam pMsParam = msPrm.GetMsParamRef();
                result = this.get_msspec_RT(msSpec, stream, pMsParam, rt, hydrogenCorrection, scanGroup);
            }
            else
            {
                result = this.AverageSpectrum(spcMode,msSpec, stream, msPrm, rt, rt1, hydrogenCorrection, MODE_TIME, scanGroup, scanGroup1, eventNo);
            }

            return result;
        }

        /// <summary>
        /// Scan-number counterpart of Spclib_GetSpectr. A scan1 of 0 reads the single 1-based scan;
        /// any other value averages from scan to scan1.
        /// </summary>
        internal IoModuleResult Spclib_GetSpectrByScan(Int16 spcMode, MassSpectrumObject msSpec, ComTypes.IStream stream, GcmsParametersObject msPrm, Int32 scan, Int32 scan1,
                                        double hydrogenCorrection, Int16 scanGroup, Int16 scanGroup1, Int16 eventNo)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            if (0 == scan1)
            {
                SGcmsMsParam pMsParam = msPrm.GetMsParamRef();
                // scanGroup goes straight to get_msspec as a 1-based group.
                result = this.get_msspec(msSpec, stream, pMsParam, (UInt32)scan, hydrogenCorrection, scanGroup);
            }
            else
            {
                result = this.AverageSpectrum(spcMode, msSpec, stream, msPrm, scan, scan1, hydrogenCorrection, MODE_SCAN, scanGroup, scanGroup1, eventNo);
            }

            return result;
        }

        /// <summary>
        /// Folds a spectrum into whole-unit mass bins in place. Peaks are binned with the 0.6
        /// rounding rule, intensities in a bin are summed, and each bin is reported at bin times
        /// 20. The base peak is taken from the most intense single peak.
        /// </summary>
        internal IoModuleResult GosyaRokunyu(MassSpectrumObject msSpec)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            if (msSpec.CentroidList.Count == 0)
            {
                return result;
            }

            // Only the first and last peaks are read for the range, so the list must be sorted by
            // mass.
            UInt16 minMass = (UInt16)msSpec.CentroidList[0].Mass;
            UInt16 maxMass = (UInt16)msSpec.CentroidList[msSpec.CentroidList.Count - 1].Mass;

            // The lower bound is floor-divided, not rounded, and clamped to 1. When the clamp
            // raises it, a peak whose rounded bin is 0 is skipped by the check in the loop.
            minMass = (UInt16)(Math.Max(1, minMass / 20));


            UInt16 numPeaks;
            // The bin count runs from the lowest bin (clamped to at least 1) to the rounded bin of
            // the last peak. This assumes CentroidList is sorted by mass, because only the first
            // and last entries are read. For example, masses 40..1012 give minMass 2 and max bin
            // 51, so 50 slots.
            numPeaks = (UInt16)(maxMass / 20 + ((maxMass % 20) / GCMS_GOSYAROKUNYU) - minMass + 1);

            MassSpecMzObject[] tempIntList = new MassSpecMzObject[numPeaks];
            for (int i = 0; i < tempIntList.Length; i++)
            {
                tempIntList[i] = new MassSpecMzObject();
            }

            if (tempIntList == null)
            {
                return IoModuleResult.E_OUTOFMEMORY;
            }

            byte[] saturateTemplist = new byte[numPeaks];
            if (saturateTemplist == null)
            {
                return IoModuleResult.E_OUTOFMEMORY;
            }
            UInt16 iMass;
            UInt16 iMass2;
            Int32 lTime;
            UInt16 nTemp;
            int iTemp;
            UInt16 iMass_ctr;
            byte flgSaturate;


            /* 変数初期化 */
            nTemp = 0;
            iMass_ctr = 0;
            iMass = 0;
            iTemp = 0;
            lTime = 0;
            iMass_ctr = 0;

            // SaturateList is read at the same index as the peaks, so the two lists must have the
            // same length.
            for (iMass = 0; iMass < msSpec.CentroidList.Count; iMass++)
            {
                nTemp = (ushort)msSpec.CentroidList[iMass].Mass;
                iTemp = msSpec.CentroidList[iMass].Intensity;

                if (1 == msSpec.SaturateList[iMass])
                    flgSaturate = (byte)1;
                else
                    flgSaturate = (byte)0;

                // This uses the same 1/20 binning as AverageSpectrum. For example, a raw mass of
                // 1012 lands in bin 51, and the stored mass becomes 51 * 20 = 1020, so every peak
                // in a bin is reported at the whole-unit mass.
                nTemp = (UInt16)(nTemp / 20 + (nTemp % 20) / GCMS_GOSYAROKUNYU);


                if (nTemp >= minMass)
                {
                    // The base peak uses the single peak intensity, not the bin sum, and its mass
                    // is stored in raw units as bin times 20.
                    if (lTime < iTemp)
                    {
                        iMass_ctr = (UInt16)(nTemp * 20);
                        lTime = iTemp;


                    }
                    tempIntList[nTemp - minMass].Mass = (int)(nTemp * 20);

                    tempIntList[nTemp - minMass].Intensity += iTemp;


                    // Saturation is sticky per bin: once any contributing peak is flagged, the bin
                    // stays flagged.
                    if (1 == flgSaturate ||
                        1 == saturateTemplist[nTemp - minMass])
                    {
                        saturateTemplist[nTemp - minMass] = (byte)1;
                    }
                    else
                    {
                        saturateTemplist[nTemp - minMass] = (byte)0;
                    }
                }
            }
            iMass = 0;
            iMass2 = 0;
            // Filled bins are written back in ascending order over the front of the same lists.
            // There are never more of them than input peaks, because each filled bin received at
            // least one peak. Empty bins keep Mass 0 and are skipped.
            for (iMass = 0; iMass < numPeaks; iMass++)
            {
                if (0 != tempIntList[iMass].Mass)
                {
                    iMass2++;
                    msSpec.CentroidList[iMass2 - 1].Mass = (tempIntList[iMass].Mass);
                    msSpec.CentroidList[iMass2 - 1].Intensity = tempIntList[iMass].Intensity;
                    msSpec.SaturateList[iMass2 - 1] = saturateTemplist[iMass];
                }
            }

            msSpec.BPMass = iMass_ctr;
            msSpec.BPInt = (int)lTime;

            // Both lists are trimmed only when the count changed.
            if (msSpec.CentroidList.Count != iMass2)
            {
                msSpec.ReallocateMassCentroid(iMass2);
                msSpec.ReallocateMassSaturate(iMass2);
            }
            return result;
        }

        /// <summary>
        /// Estimates the background at a peak top. It builds a start-side and an end-side
        /// background spectrum and bins both with GosyaRokunyu unless the mode is SIM-like. It then
        /// mixes them linearly by where the top lies between the two background times.
        /// </summary>
        internal IoModuleResult Spclib_CalculatePeakTopBackground(Int16 spcMode, MassSpectrumObject msSpec, ComTypes.IStream stream, GcmsParametersObject msPrm, MassSpecListObject spcList,
                                                        double hydrogenCorrection, Int16 scanGroupNo, Int16 scanGroupNo1, Int16 eventNo)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            Int16 scanGroupNo1From1 = scanGroupNo1;
            MassSpectrumObject startSpec = new MassSpectrumObject();
            MassSpectrumObject endSpec = new MassSpectrumObject();
            SGcmsMsParam pMsParam = msPrm.GetMsParamRef();

            // バック側Start測定のの積算平均スペクトルの取得
            if (0 < spcList.BackSpc.StartScan)
            {
                // When one point or fewer is averaged, the single spectrum at the background start
                // is used.
                if (1 >= spcList.SubavePoints)
                {
                    // A single start spectrum is read directly at the background start scan, in
                    // the caller's first group.
                    result = this.get_msspec(startSpec, stream, pMsParam, spcList.BackSpc.StartScan, hydrogenCorrection, scanGroupNo);
                }
                else
                {
                    long startScanNo = 1;
                    uint tempStartScanNo = 1;
                    int tempShiftActual = 0;
                    int tempRt = 0;
                    Int16 tempEventAct = 0;
                    // This reads SubavePoints scans ending at the background start. The shift of
                    // -(SubavePoints + 1) moves back in scan loops along the connected event, with
                    // no time limits.
                    result = this.ShiftScanOnConnectChrom(spcMode, msPrm, spcList.BackSpc.StartScan, -(spcList.SubavePoints + 1), 0, Int32.MaxValue, ref tempStartScanNo, ref tempShiftActual, ref tempEventAct, ref tempRt);
                    if (Tool.Succeeded(result))
                    {
                        startScanNo = tempStartScanNo;
                    }
                    scanGroupNo1From1 = scanGroupNo;
                    // When the shift reached another scan, the group is recomputed from it through
                    // a 0-based lookup with a 1-based result.
                    if ((UInt32)startScanNo != spcList.BackSpc.StartScan)
                    {
                        UInt16 tmpScanGrpMax = 0;
                        scanGroupNo1From1 = (Int16)(this.GetScanGroupNumber((UInt32)startScanNo - 1, ref tmpScanGrpMax) + 1);
                    }
                    // The event number is recomputed from the scan actually reached, which may lie
                    // in another segment.
                    eventNo = (Int16)(this.GetEventNumberFromScanGroup((Int16)(scanGroupNo1From1 - 1)) + 1);
                    // Averages by scan number from the shifted scan up to the background start.
                    // The reached scan's group goes first, or the caller's group when the scan did
                    // not move; the caller's group goes second.
                    result = this.Spclib_GetSpectrByScan(spcMode, startSpec, stream, msPrm, (Int32)startScanNo, (Int32)spcList.BackSpc.StartScan, hydrogenCorrection, scanGroupNo1From1, scanGroupNo, eventNo);

                }
                if (Tool.Succeeded(result) && !this.IsAcqModeSIM(startSpec.AnalysisMode))
                {
                    this.GosyaRokunyu(startSpec);
                }
            }

            // The end scan defaults to the background end; the single-spectrum branch replaces it
            // with the scan the shift reaches.
            UInt32 endScanNo = spcList.BackSpc.EndScan;
            // バック側End測定のの積算平均スペクトルの取得
            if (0 < spcList.BackSpc.EndScan && Tool.Succeeded(result))
            {
                // With one point or fewer, a single end spectrum is used.
                if (1 >= spcList.SubavePoints)
                {
                    Int16 tmpScanGroup = 0;
                    int tmpShiftActual = 0;
                    int tmpRT = 0;
                    // A shift of int.MaxValue, limited by the background end time, makes
                    // ShiftScanOnConnectChrom stop at the last connected scan before that time.
                    // The result becomes the end scan.
                    result = this.ShiftScanOnConnectChrom(spcMode, msPrm, spcList.BackSpc.StartScan, int.MaxValue, 0, spcList.BackSpc.EndRetentionTime, ref endScanNo, ref tmpShiftActual, ref tmpScanGroup, ref tmpRT);

                    if (Tool.Succeeded(result))
                    {
                        // The 0-based top group at the reached time plus the event reached gives
                        // the 1-based group for the read.
                        scanGroupNo1 = (Int16)(this.GetTopScanGroupNumberFromRT(tmpRT) + tmpScanGroup);
                    }

                    // Reads the single end spectrum at the scan the shift reached.
                    result = this.get_msspec(endSpec, stream, pMsParam, endScanNo, hydrogenCorrection, scanGroupNo1);
                }
                else
                {
                    int tempEndScanNo = 1;
                    UInt32 tempEndScan = 1;
                    Int16 tmpScanGroup = 0;

                    int shilftActual = 0;
                    int lTime = 0;

                    // The end-side average spans SubavePoints scans starting at the background
                    // end, so a shift of SubavePoints - 1 loops moves forward.
                    result = this.ShiftScanOnConnectChrom(spcMode, msPrm, spcList.BackSpc.EndScan, spcList.SubavePoints - 1, 0, Int32.MaxValue, ref tempEndScan, ref shilftActual, ref tmpScanGroup, ref lTime);

                    if (Tool.Succeeded(result))
                    {
                        tempEndScanNo = (int)tempEndScan;
                    }
                    scanGroupNo1From1 = scanGroupNo1;
                    if (tempEndScanNo != spcList.BackSpc.EndScan)
                    {
                        UInt16 tmpScanGrpMax = 0;
                        scanGroupNo1From1 = (Int16)(this.GetScanGroupNumber((UInt32)tempEndScanNo - 1, ref tmpScanGrpMax) + 1);
                    }
                    eventNo = (Int16)(this.GetEventNumberFromScanGroup((Int16)(scanGroupNo1 - 1)) + 1);
                    // Averages from the background end scan up to the scan the shift reached.
                    result = this.Spclib_GetSpectrByScan(spcMode, endSpec, stream, msPrm, (Int32)spcList.BackSpc.EndScan, tempEndScanNo, hydrogenCorrection, scanGroupNo1, scanGroupNo1From1, eventNo);
                }

                // Both sides test the start spectrum's mode, so the two spectra are binned
                // consistently for the later merge. Binning is skipped for SIM-type modes.
                if (Tool.Succeeded(result) && !this.IsAcqModeSIM(startSpec.AnalysisMode))
                {
                    this.GosyaRokunyu(endSpec);
                }
            }

            if (Tool.Succeeded(result))
            {
                double massIntMagnification;

                // This is the fraction of the background window that lies before the peak top. For
                // example, start 100, top 130 and end 200 give 30 / 100 = 0.3. The background at
                // the top is then start + (end - start) * 0.3.
                massIntMagnification = (double)(spcList.BackSpc.TopRetentionTime - spcList.BackSpc.StartRetentionTime) /
                    (double)(spcList.BackSpc.EndRetentionTime - spcList.BackSpc.StartRetentionTime);

                if (Tool.Succeeded(result))
                {
                    Int16 newMassPeaks = 0;

                    // Capacity for the case where no mass appears in both spectra.
                    UInt32 newMaxPeaks = (UInt32)(startSpec.CentroidList.Count + endSpec.CentroidList.Count);

                    msSpec.ReallocateMassCentroid(newMaxPeaks);
                    msSpec.ReallocateMassSaturate(newMaxPeaks);

                    UInt16 loopIndexStart, loopIndexEnd;

                    double dTempInt;

                    loopIndexStart = 0;
                    loopIndexEnd = 0;
                    
                    // A two-pointer merge over both spectra in ascending mass. It needs both lists
                    // sorted, which the binning provides for non-SIM modes.
                    while (loopIndexStart < startSpec.CentroidList.Count)
                    {
                        if (loopIndexEnd < endSpec.CentroidList.Count && startSpec.CentroidList[loopIndexStart].Mass == endSpec.CentroidList[loopIndexEnd].Mass)
                        {
                            // A zero fraction means the top coincides with the start. This branch
                            // then adds nothing, so the start intensity is used as it is.
                            if (0.0f == massIntMagnification)
                            {
                                dTempInt = 0.0;
                            }
                            else
                            {
                                // A mass present at both ends is linearly interpolated between the
                                // start and end intensities. The + 0.5 rounds to the nearest count
                                // before the value is added to the start intensity.
                                dTempInt = (double)(endSpec.CentroidList[loopIndexEnd].Intensity - startSpec.CentroidList[loopIndexStart].Intensity) * massIntMagnification;
                            }

                            msSpec.CentroidList[newMassPeaks].Mass = endSpec.CentroidList[loopIndexEnd].Mass;
                            msSpec.CentroidList[newMassPeaks].Q1Mass = endSpec.CentroidList[loopIndexEnd].Q1Mass;
                            msSpec.CentroidList[newMassPeaks].Intensity = (int)(startSpec.CentroidList[loopIndexStart].Intensity + (long)(dTempInt + 0.5));
                                
                            // Saturation in either source marks the merged peak.
                            if (0 != startSpec.SaturateList[loopIndexStart] ||
                                0 != endSpec.SaturateList[loopIndexEnd])
                            {
                                msSpec.SaturateList[newMassPeaks] = SPEC_FLAG_SATURATE;
                            }
                            
                            // 0xFFFF marks an end-spectrum peak as consumed, so the trailing loop
                            // below does not add it a second time.
                            endSpec.CentroidList[loopIndexEnd].Mass = 0xFFFF;
                            loopIndexStart++;
                            loopIndexEnd++;
                        }
                        else if (loopIndexEnd < endSpec.CentroidList.Count && startSpec.CentroidList[loopIndexStart].Mass > endSpec.CentroidList[loopIndexEnd].Mass)
                        {
                            // A mass found only in the end spectrum grows from zero at the start
                            // to its end value, so it contributes the end intensity times the
                            // fraction. For example, end intensity 1000 at fraction 0.3 gives 300.
                            dTempInt = (double)(endSpec.CentroidList[loopIndexEnd].Intensity * massIntMagnification);

                            msSpec.CentroidList[newMassPeaks].Mass = endSpec.CentroidList[loopIndexEnd].Mass;
                            msSpec.CentroidList[newMassPeaks].Q1Mass = endSpec.CentroidList[loopIndexEnd].Q1Mass;
                            msSpec.CentroidList[newMassPeaks].Intensity = (int)(dTempInt + 0.5);

                            if (0 != endSpec.SaturateList[loopIndexEnd])
                            {
                                msSpec.SaturateList[newMassPeaks] = SPEC_FLAG_SATURATE;
                            }

                            endSpec.CentroidList[loopIndexEnd].Mass = 0xFFFF;
                            loopIndexEnd++;
                        }
                        else
                        {
                            if (0 == massIntMagnification)
                            {
                                dTempInt = 0.0;
                            }
                            else
                            {
                                // For example, start intensity 1000 at fraction 0.3 gives 1000 -
                                // 300 = 700.
                                dTempInt = (double)startSpec.CentroidList[loopIndexStart].Intensity * massIntMagnification;
                            }

                            msSpec.CentroidList[newMassPeaks].Mass = startSpec.CentroidList[loopIndexStart].Mass;
                            msSpec.CentroidList[newMassPeaks].Q1Mass = startSpec.CentroidList[loopIndexStart].Q1Mass;
                            // A mass found only in the start spectrum falls toward zero at the
                            // end. Its interpolated value is the start intensity minus its scaled
                            // share.
                            msSpec.CentroidList[newMassPeaks].Intensity = (int)(startSpec.CentroidList[loopIndexStart].Intensity - (long)(dTempInt + 0.5));

                            if (0 != startSpec.SaturateList[loopIndexStart])
                            {
                                msSpec.SaturateList[newMassPeaks] = SPEC_FLAG_SATURATE;
                            }
                            
                            loopIndexStart++;
                        }

                        newMassPeaks++;
                    }


                    UInt16 loopCount = 0;

                    // End-spectrum peaks above the last start mass were never reached by the merge
                    // loop. They are appended here, bounded by the buffer size allocated from both
                    // peak counts.
                    for (loopCount = 0; loopCount < endSpec.CentroidList.Count; loopCount++)
                    {
                        // With an empty start spectrum the merge loop never ran. The end spectrum
                        // then contributes nothing, because the last start mass cannot be read.
                        if (0 == startSpec.CentroidList.Count)
                        {
                            break;
                        }

                        // After the merge, every end peak not marked 0xFFFF lies above the highest
                        // start mass; this loop appends them.
                        if (0xFFFF != endSpec.CentroidList[loopCount].Mass && 
                            endSpec.CentroidList[loopCount].Mass > startSpec.CentroidList[startSpec.CentroidList.Count - 1].Mass)
                        {
                            // Stops once the buffer sized from both counts is full.
                            if (newMassPeaks == (startSpec.CentroidList.Count + endSpec.CentroidList.Count))
                            {
                                break;
                            }

                            dTempInt = endSpec.CentroidList[loopCount].Intensity * massIntMagnification;
                            msSpec.CentroidList[newMassPeaks].Mass = endSpec.CentroidList[loopCount].Mass;
                            msSpec.CentroidList[newMassPeaks].Q1Mass = endSpec.CentroidList[loopCount].Q1Mass;
                            msSpec.CentroidList[newMassPeaks].Intensity = (int)(dTempInt + 0.5);

                            if (0 != endSpec.SaturateList[loopCount])
                            {
                                msSpec.SaturateList[newMassPeaks] = SPEC_FLAG_SATURATE;
                            }
                            newMassPeaks++;
                            endSpec.CentroidList[loopCount].Mass = 0xFFFF;
                        }
                    }

                    msSpec.ReallocateMassCentroid((UInt32)(newMassPeaks));
                    msSpec.ReallocateMassSaturate((UInt32)(newMassPeaks));

                    // Type 2 marks a computed spectrum spanning a range, with its raw start and
                    // end scans recorded below.
                    msSpec.SpecType = 2;

                    msSpec.ScanNo = spcList.BackSpc.TopScan;
                    msSpec.RawStart = spcList.BackSpc.StartScan;
                    msSpec.RawEnd = endScanNo;
                    msSpec.BackScan = 0;
                    msSpec.BackStart = 0;
                    msSpec.BackEnd = 0;

					//LabSolutions で、msspecを強引に追加したときに後から必要
					// GCのIOModuleでBPを計算していないのでここで計算する
					UInt16 BPMass = 0;
					Int32  BPInt  = 0;
					UInt32 totalInt = 0;
					Int16 loop;
					for ( loop=0 ; loop<newMassPeaks ; loop++ ) {
						if (BPInt < (int)(msSpec.CentroidList[loop].Intensity))
						{
							BPMass = (UInt16)(msSpec.CentroidList[loop].Mass);
							BPInt  = msSpec.CentroidList[loop].Intensity;
						}
						// The total is summed unsigned and clamped below, because TotalInt is
						// signed.
						totalInt += (UInt32)(msSpec.CentroidList[loop].Intensity);
					}

					msSpec.BPMass = BPMass;
					msSpec.BPInt  = BPInt;

					// The total is clamped to Int32.MaxValue so a large sum of peak intensities
					// cannot wrap to a negative TotalInt.
					if ( totalInt > 0x7fffffff )
					{
						msSpec.TotalInt = 0x7fffffff; 
					}
					else
					{
						msSpec.TotalInt = (Int32)totalInt;
					}
					// The background is stamped with the time of the peak top.
					msSpec.RetentionTime = spcList.BackSpc.TopRetentionTime;
                }
            }
            
            return result;
        }

        /// <summary>
        /// Subtracts a background spectrum (msSpec2) from msSpec1 in place. Scan-type peaks are
        /// matched by rounded whole-unit bin over the combined mass range, and SIM-type peaks by
        /// exact mass and Q1 mass. baseNo 0 floors each result at zero. msSpec1 ends with the
        /// surviving peaks, base peak, clamped total, updated spectrum type and a record of the
        /// background used.
        /// </summary>
        internal IoModuleResult SubtractSpectrum(MassSpectrumObject msSpec1, ref MassSpectrumObject msSpec2, Int16 baseNo)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            if (msSpec1 == null || msSpec2 == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // An empty background leaves msSpec1 unchanged.
            if (msSpec2.CentroidList.Count == 0)
            {
                return result;
            }
            if (msSpec1.CentroidList.Count == 0 && baseNo == 0)
            {
                return result;
            }

            int iTemp;

            UInt16 minMass;
            UInt16 maxMass;
            // The combined mass range reads only the first and last peaks of each spectrum, so
            // both must be sorted by mass.
            minMass = (UInt16)msSpec1.CentroidList[0].Mass;
            maxMass = (UInt16)msSpec1.CentroidList[msSpec1.CentroidList.Count - 1].Mass;

            if (minMass > msSpec2.CentroidList[0].Mass)
            {
                minMass = (UInt16)msSpec2.CentroidList[0].Mass;
            }
            if (maxMass < msSpec2.CentroidList[msSpec2.CentroidList.Count - 1].Mass)
            {
                maxMass = (UInt16)msSpec2.CentroidList[msSpec2.CentroidList.Count - 1].Mass;
            }


            // The lower bound is clamped to bin 1, so masses below 20 never index below zero.
            // Later, peaks whose bin is below minMass are skipped by the iMass >= minMass tests
            // rather than stored.
            minMass = (UInt16)(Math.Max(1, minMass / 20));

            // The upper bound is rounded with the same 0.6 rule, so the range covers the rounded
            // bin of the highest peak in either spectrum.
            maxMass = (UInt16)(maxMass / 20 + ((maxMass % 20) / GCMS_GOSYAROKUNYU));

            UInt16 tempMaxPeaks;
            // For SIM-type modes, peaks are not binned. Each peak keeps its own slot, so the
            // buffer must hold every peak of both spectra.
            if (IsAcqModeSIM(msSpec1.AnalysisMode))
            {
                // The sum of both peak counts is cast to 16 bits.
                tempMaxPeaks = (UInt16)(msSpec1.CentroidList.Count + msSpec2.CentroidList.Count);
            }
            else
            {
                // For example, masses from 40 to 1012 give bins 2 to 51, which is 50 bins.
                tempMaxPeaks = (UInt16)(maxMass - minMass + 1);
            }

            MassSpecMzObject[] tempIntList = new MassSpecMzObject[tempMaxPeaks];
            for (int i = 0; i < tempIntList.Length; i++)
            {
                tempIntList[i] = new MassSpecMzObject();
            }
            if (tempIntList == null)
            {
                return IoModuleResult.E_OUTOFMEMORY;
            }

            byte[] saturateTempList = new byte[tempMaxPeaks];
            if (saturateTempList == null)
            {
                return IoModuleResult.E_OUTOFMEMORY;
            }

            Int32 jj;
            for (jj = 0; jj < msSpec1.CentroidList.Count; jj++)
            {
                // For SIM-type data, slot jj mirrors peak jj of the first spectrum. The higher
                // intensity wins only against the slot's zero start, so each slot simply takes
                // that peak.
                if (IsAcqModeSIM(msSpec1.AnalysisMode))	//Intensity高いほうをとるSIMの場合そもそもDropなしで表示MZはずれることないのであてはめておk->全部のperiod dropするときfailうぜぇぇぇ
                {
                    if (tempIntList[jj].Intensity < msSpec1.CentroidList[jj].Intensity)
                    {
                        tempIntList[jj].Mass = msSpec1.CentroidList[jj].Mass;
                        tempIntList[jj].Q1Mass = msSpec1.CentroidList[jj].Q1Mass;
                        tempIntList[jj].Intensity = msSpec1.CentroidList[jj].Intensity;
                        saturateTempList[jj] = msSpec1.SaturateList[jj];
                    }
                }
                else
                {
                    UInt16 iMass = (UInt16)(msSpec1.CentroidList[jj].Mass);
                    iMass = (UInt16)(iMass / 20 + ((iMass % 20) / GCMS_GOSYAROKUNYU));
                    // In each bin the most intense sample peak wins, and its mass and saturation
                    // flag represent the bin.
                    if (iMass >= minMass && tempIntList[iMass - minMass].Intensity < msSpec1.CentroidList[jj].Intensity)
                    {
                        tempIntList[iMass - minMass].Mass = msSpec1.CentroidList[jj].Mass;
                        tempIntList[iMass - minMass].Intensity = msSpec1.CentroidList[jj].Intensity;
                        saturateTempList[iMass - minMass] = msSpec1.SaturateList[jj];
                    }
                }
            }

            for (jj = 0; jj < msSpec2.CentroidList.Count; jj++)
            {
                if (IsAcqModeSIM(msSpec1.AnalysisMode))
                {
                    Int16 iSimIntConter;
                    // This loop scans slots until it finds one with the same mass and Q1 mass or
                    // an empty one. An unmatched background peak claims the first empty slot and
                    // enters with a zero or negative intensity.
                    for (iSimIntConter = 0; iSimIntConter <= tempMaxPeaks; iSimIntConter++)
                    {
                        if (0 != tempIntList[iSimIntConter].Mass)
                        {
                            if (tempIntList[iSimIntConter].Mass != msSpec2.CentroidList[jj].Mass ||
                                 tempIntList[iSimIntConter].Q1Mass != msSpec2.CentroidList[jj].Q1Mass)
                            {
                                continue;
                            }
                            // With baseNo 0, subtraction never goes below zero: a background peak
                            // larger than the sample peak zeroes the slot. Any other baseNo allows
                            // negative results.
                            if (tempIntList[iSimIntConter].Intensity < msSpec2.CentroidList[jj].Intensity
                                && baseNo == 0) //新SIM仕様baseNoは使用していない
                            {
                                tempIntList[iSimIntConter].Intensity = 0;
                                break;
                            }
                            else
                            {
                                tempIntList[iSimIntConter].Intensity -=
                            msSpec2.CentroidList[jj].Intensity;
                                break;
                            }
                        }
                        else
                        {
                            // An unmatched background peak takes the empty slot with its mass and
                            // Q1 mass, and the slot keeps saturation 0.
                            tempIntList[iSimIntConter].Mass = msSpec2.CentroidList[jj].Mass;
                            tempIntList[iSimIntConter].Q1Mass = msSpec2.CentroidList[jj].Q1Mass;
                            if (tempIntList[iSimIntConter].Intensity < msSpec2.CentroidList[jj].Intensity
                                && baseNo == 0) //新SIM仕様baseNoは使用していない
                            {
                                tempIntList[iSimIntConter].Intensity = 0;
                            }
                            else
                            {
                                tempIntList[iSimIntConter].Intensity -=
                            msSpec2.CentroidList[jj].Intensity;
                            }
                            break;
                        }
                    }
                }
                else
                {
                    // Background peaks use the same bin rule as the sample.
                    UInt16 iMass = (UInt16)((msSpec2.CentroidList[jj].Mass) / 20 + ((msSpec2.CentroidList[jj].Mass) % 20) / GCMS_GOSYAROKUNYU);

                    if (iMass >= minMass)
                    {
                        // Here the same zero floor applies per 1/20-rounded bin. A background-only
                        // bin adopts the background mass so it still has a mass if a nonzero
                        // baseNo leaves it negative.
                        if (tempIntList[iMass - minMass].Intensity < msSpec2.CentroidList[jj].Intensity
                            && baseNo == 0)
                        {
                            tempIntList[iMass - minMass].Intensity = 0;
                        }
                        else
                        {
                            if (tempIntList[iMass - minMass].Mass == 0)
                            {
                                tempIntList[iMass - minMass].Mass = msSpec2.CentroidList[jj].Mass;
                            }

                            tempIntList[iMass - minMass].Intensity -=
                                msSpec2.CentroidList[jj].Intensity;
                        }
                    }
                }

            }

            UInt16 tempNewMassPeaks = 0;
            UInt16 biggestMass = 0;
            Int32 biggestIntensity = 0;
            tempNewMassPeaks = 0;
            biggestMass = 0;
            biggestIntensity = 0;
            // First pass: counts the nonzero bins and finds the most intense one, whose mass
            // becomes the base peak. On a tie the lower bin stays.
            for (jj = 0; jj < tempMaxPeaks; jj++)
            {
                // Only nonzero bins survive. Zeroed bins drop out of the result, and negative ones
                // (possible when baseNo is not 0) are kept and count toward the total.
                if (0 != tempIntList[jj].Intensity)
                {
                    tempNewMassPeaks++;
                    iTemp = tempIntList[jj].Intensity;
                    if (iTemp > biggestIntensity)
                    {
                        biggestIntensity = iTemp;
                        biggestMass = (UInt16)tempIntList[jj].Mass;
                    }
                }
            }
            UInt32 iTotalInt = 0;

            UInt16 TempjTotNewPeaks = 0;
            // Second pass: writes the nonzero bins over the front of msSpec1's lists in bin order
            // and sums their intensities.
            for (jj = 0; jj < tempMaxPeaks; jj++)
            {
                if (0 != tempIntList[jj].Intensity)
                {
                    msSpec1.CentroidList[TempjTotNewPeaks].Intensity = tempIntList[jj].Intensity;
                    msSpec1.CentroidList[TempjTotNewPeaks].Mass = tempIntList[jj].Mass;
                    msSpec1.CentroidList[TempjTotNewPeaks].Q1Mass = tempIntList[jj].Q1Mass;
                    if (1 == saturateTempList[jj])
                    {
                        msSpec1.SaturateList[TempjTotNewPeaks] = (byte)1;
                    }
                    else
                    {
                        msSpec1.SaturateList[TempjTotNewPeaks] = (byte)0;
                    }
                    iTotalInt += (uint)msSpec1.CentroidList[TempjTotNewPeaks].Intensity;
                    TempjTotNewPeaks++;
                }
            }
            if (IsAcqModeSIM(msSpec1.AnalysisMode))
            {
                Int32 jj2;
                UInt16 tempMass;
                Int32 tempIntense2 = 0;
                UInt16 tempQ1Mass = 0;

                byte saturateFlg = 0;

                // SIM slots follow encounter order, not mass order. This bubble sort restores
                // ascending mass and moves Q1 mass, intensity and saturation flag with each swap
                // so they stay paired.
                for (jj = 0; jj < TempjTotNewPeaks - 1; jj++)
                {
                    for (jj2 = TempjTotNewPeaks - 1; jj2 > jj; jj2--)
                    {
                        if (msSpec1.CentroidList[jj2].Mass < msSpec1.CentroidList[jj2 - 1].Mass)
                        {
                            tempMass = (UInt16)(msSpec1.CentroidList[jj2 - 1].Mass);
                            msSpec1.CentroidList[jj2 - 1].Mass = msSpec1.CentroidList[jj2].Mass;
                            msSpec1.CentroidList[jj2].Mass = tempMass;

                            tempQ1Mass = (UInt16)(msSpec1.CentroidList[jj2 - 1].Q1Mass);
                            msSpec1.CentroidList[jj2 - 1].Q1Mass = msSpec1.CentroidList[jj2].Q1Mass;
                            msSpec1.CentroidList[jj2].Q1Mass = tempQ1Mass;

                            tempIntense2 = msSpec1.CentroidList[jj2 - 1].Intensity;
                            msSpec1.CentroidList[jj2 - 1].Intensity = msSpec1.CentroidList[jj2].Intensity;
                            msSpec1.CentroidList[jj2].Intensity = tempIntense2;

                            saturateFlg = msSpec1.SaturateList[jj2 - 1];
                            msSpec1.SaturateList[jj2 - 1] = msSpec1.SaturateList[jj2];
                            msSpec1.SaturateList[jj2] = saturateFlg;
                        }
                    }
                }
            }
            msSpec1.BPMass = (UInt16)biggestMass;
            msSpec1.BPInt = biggestIntensity;
            if (msSpec1.CentroidList.Count != TempjTotNewPeaks)
            {
                msSpec1.ReallocateMassCentroid(TempjTotNewPeaks);
                msSpec1.ReallocateMassSaturate(TempjTotNewPeaks);
            }
            // The sum is accumulated unsigned and then clamped to Int32.MaxValue, so a large total
            // never wraps into a negative TotalInt.
            if (iTotalInt > 0x7fffffff)
            {
                msSpec1.TotalInt = 0x7fffffff;
            }
            else
            {
                msSpec1.TotalInt = (Int32)iTotalInt;
            }
            // Spectrum type bookkeeping: 0 or 1 (single scan) becomes 1. An averaged type (2 to 4)
            // becomes 3 when the background was a single scan, and 4 when the background was
            // itself averaged.
            if (msSpec1.SpecType == 0 || 1 == msSpec1.SpecType)
            {
                msSpec1.SpecType = 1;
            }
            if (2 == msSpec1.SpecType || 3 == msSpec1.SpecType || 4 == msSpec1.SpecType)
            {
                if (msSpec2.SpecType == 0 || 1 == msSpec2.SpecType)
                {
                    msSpec1.SpecType = 3;
                }
                else
                {
                    msSpec1.SpecType = 4;
                }
            }
            // A single-scan background is recorded by its scan number. An averaged background is
            // recorded by its raw start and end scans instead, and BackScan is cleared.
            if (msSpec2.SpecType == 0 || 1 == msSpec2.SpecType)
            {
                msSpec1.BackScan = msSpec2.ScanNo;
                msSpec1.BackStart = 0;
                msSpec1.BackEnd = 0;
            }
            if (2 == msSpec2.SpecType || 3 == msSpec2.SpecType || 4 == msSpec2.SpecType)
            {
                msSpec1.BackScan = 0;
                msSpec1.BackStart = (UInt32)msSpec2.RawStart;
                msSpec1.BackEnd = (UInt32)msSpec2.RawEnd;
            }

            return result;
        }
        /// <summary>
        /// Resolves one spectrum list entry to a spectrum. It fills in missing raw and background
        /// scans or times on a clone of the entry and reads the raw spectrum, single or averaged.
        /// It then builds the background the subtraction mode asks for and subtracts it. Shifts
        /// along connected events keep every scan on the same chain of events.
        /// </summary>
        internal IoModuleResult GetSpcListSpec(Int16 spcMode, MassSpectrumObject massSpectrum,
                                        ComTypes.IStream stream, GcmsParametersObject msPrm, MassSpecListObject spcList, double hydrogenCorrection)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            if (this._gcmsStatus == null || null == spcList)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            Int16 eventNo = spcList.EventNo;

            if (0 > eventNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (0 == eventNo)
            {
                eventNo = 1;
            }
            Int16 rawEventNo = 0;
            Int16 dummy = 0;
            Int16 sGroup = 0;
            UInt32 tempScan = 0;
            MassSpecListObject sTempMassList = new MassSpecListObject();
            // Works on a clone, so the caller's entry is not changed here; the object allocated on
            // the previous line is replaced.
            sTempMassList = spcList.Clone();

            if (0 == sTempMassList.EventNo)
            {
                sTempMassList.EventNo = 1;
            }

            // Without a top scan, the top time is located by time, from the start time when no top
            // time is set.
            if (0 == sTempMassList.RawSpc.TopScan)
            {
                //CompoundにモードがStart and EndとRetention Timを指定
                if (0 >= sTempMassList.RawSpc.TopRetentionTime)
                {

                    // The 0-based top group of the segment at that time plus the 1-based event
                    // gives a 1-based scan group.
                    dummy = (Int16)(this.GetTopScanGroupNumberFromRT(sTempMassList.RawSpc.StartRetentionTime) + eventNo);
                    result = this.RT_to_scan(out tempScan, sTempMassList.RawSpc.StartRetentionTime, dummy, false);

                    // With no top time, the start time serves as the top time from here on.
                    sTempMassList.RawSpc.TopRetentionTime = sTempMassList.RawSpc.StartRetentionTime;


                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                }
                else
                {
                    dummy = (Int16)(this.GetTopScanGroupNumberFromRT(sTempMassList.RawSpc.TopRetentionTime) + eventNo);
                    result = this.RT_to_scan(out tempScan, sTempMassList.RawSpc.TopRetentionTime, dummy, false);

                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                }
            }

            // In averaging mode, missing start or end bounds fall back to the top time, which
            // makes a single-point range.
            if (1 == sTempMassList.RawMode)
            {
                if (0 == sTempMassList.RawSpc.StartScan && 0 == sTempMassList.RawSpc.StartRetentionTime)
                {
                    sTempMassList.RawSpc.StartRetentionTime = sTempMassList.RawSpc.TopRetentionTime;

                }
                if (0 == sTempMassList.RawSpc.EndScan && 0 == sTempMassList.RawSpc.EndRetentionTime)
                {
                    sTempMassList.RawSpc.EndRetentionTime = sTempMassList.RawSpc.TopRetentionTime;
                }
            }

            int tempShiftActual = 0;
            int lTime = 0;
            Int16 tempEventAct = 0;
            uint endScanNoForComp = 0;

            // A time-only end is resolved to the last connected scan before that time by shifting
            // forward with no loop limit.
            if (0 == sTempMassList.RawSpc.EndScan && 0 < sTempMassList.RawSpc.EndRetentionTime)
            {
                // Shifts forward from the top scan as far as possible, limited by the end time, to
                // find the last connected scan before it.
                result = this.ShiftScanOnConnectChrom(spcMode, msPrm, sTempMassList.RawSpc.TopScan, Int32.MaxValue, 0, sTempMassList.RawSpc.EndRetentionTime,
                                                ref endScanNoForComp, ref tempShiftActual, ref tempEventAct, ref lTime);
                if (Tool.Failed(result))
                {
                    return result;
                }

                sTempMassList.RawSpc.EndScan = endScanNoForComp;
                // The end time becomes the time of the scan reached.
                sTempMassList.RawSpc.EndRetentionTime = lTime;

            }
            UInt16 tmp_scanGrpMax = 0;
            if (1 == sTempMassList.RawMode) 
            {
                if (0 == sTempMassList.RawSpc.StartScan && 0 < sTempMassList.RawSpc.StartRetentionTime)
                {
                    // A time-only start is found by shifting backward from the end scan to the
                    // first connected scan at or after the start time.
                    result = this.ShiftScanOnConnectChrom(spcMode, msPrm, sTempMassList.RawSpc.EndScan, Int32.MinValue, sTempMassList.RawSpc.StartRetentionTime, Int32.MaxValue,
                                                    ref endScanNoForComp, ref tempShiftActual, ref tempEventAct, ref lTime);
                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                    sTempMassList.RawSpc.StartScan = endScanNoForComp;
                    // Remembers the event the shift arrived on, so the raw average uses it.
                    rawEventNo = tempEventAct;
                }
                // 1-based group of the start scan.
                sGroup = (Int16)(this.GetScanGroupNumber(sTempMassList.RawSpc.StartScan - 1, ref tmp_scanGrpMax) + 1);

            }
            else
            {
                if (0 != sTempMassList.RawSpc.TopScan)
                {
                    sGroup = (Int16)(this.GetScanGroupNumber(sTempMassList.RawSpc.TopScan - 1, ref tmp_scanGrpMax) + 1);
                }
                else
                {
                    // Single-spectrum mode without a top scan takes the group from the top time
                    // and the requested event.
                    sGroup = (Int16)(this.GetTopScanGroupNumberFromRT(sTempMassList.RawSpc.TopRetentionTime) + eventNo);

                }
            }

            if (0 == rawEventNo)
            {
                Int16 dummySegNo = 0;
                if (0 != sTempMassList.RawSpc.StartScan)
                {
                    // Otherwise the event comes from the start scan, or from the entry's event
                    // when no start scan is known.
                    result = this.GetSegmentEventFromScan(ref dummySegNo, ref rawEventNo, sTempMassList.RawSpc.StartScan);
                }
                else
                {
                    rawEventNo = (Int16)(sTempMassList.EventNo);
                }
            }
            Int16 endScanGroup = sGroup;
            if (0 < sTempMassList.RawSpc.EndRetentionTime)
            {
                if (0 == sTempMassList.RawSpc.EndScan)
                {
                    result = this.ShiftScanOnConnectChrom(spcMode, msPrm, sTempMassList.RawSpc.TopScan, Int32.MaxValue, 0, sTempMassList.RawSpc.EndRetentionTime,
                                                    ref endScanNoForComp, ref tempShiftActual, ref tempEventAct, ref lTime);
                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                    
                    sTempMassList.RawSpc.EndScan = endScanNoForComp;

                }

                // 1-based group of the end scan.
                endScanGroup = (Int16)(this.GetScanGroupNumber(sTempMassList.RawSpc.EndScan - 1, ref tmp_scanGrpMax) + 1);
            }

            // The end group is never allowed to come before the start group.
            if (sGroup > endScanGroup)
            {
                endScanGroup = sGroup;
            }

            if (sTempMassList.RawMode == 0)
            {
                // Raw mode 0 reads the spectrum nearest the top time in group sGroup.
                result = this.Spclib_GetSpectr(spcMode, massSpectrum, stream, msPrm, sTempMassList.RawSpc.TopRetentionTime, 0,
                    hydrogenCorrection, sGroup, 0, eventNo);
            }
            else
            {
                // Other raw modes average from the start time to the end time, with the start and
                // end groups and the event found above.
                result = this.Spclib_GetSpectr(spcMode, massSpectrum, stream, msPrm, sTempMassList.RawSpc.StartRetentionTime, sTempMassList.RawSpc.EndRetentionTime,
                    hydrogenCorrection, sGroup, endScanGroup, rawEventNo);
            }

            
            if (Tool.Failed(result))
            {
                return result;
            }

            Int16 backTopEventNo = 0;
            Int16 backStartEventNo = 0;
            Int16 backStartScanGroup = 0;

            if (0 < sTempMassList.BackSpc.StartRetentionTime)
            {

                // Direction of the search for the background start, relative to the raw top time.
                Int16 dir = -1;
                if (sTempMassList.BackSpc.StartRetentionTime > sTempMassList.RawSpc.TopRetentionTime)
                {
                    dir = 1;
                }

                // A background start before the top is searched backward and one after it forward,
                // both along the connected event.
                if (dir < 0)
                {
                    result = this.ShiftScanOnConnectChrom(spcMode, msPrm, sTempMassList.RawSpc.TopScan, Int32.MinValue, sTempMassList.BackSpc.StartRetentionTime,
                                                    Int32.MaxValue, ref endScanNoForComp, ref tempShiftActual, ref tempEventAct, ref lTime);
                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                    sTempMassList.BackSpc.StartScan = endScanNoForComp;
                    sTempMassList.BackSpc.StartRetentionTime = lTime;
                }
                else
                {
                    // 0-based top group at the requested background start, compared below with the
                    // group at the time reached.
                    Int16 raw_sgNo = (Int16)(this.GetTopScanGroupNumberFromRT(sTempMassList.BackSpc.StartRetentionTime));

                    result = this.ShiftScanOnConnectChrom(spcMode, msPrm, sTempMassList.RawSpc.TopScan, Int32.MaxValue, 0, sTempMassList.BackSpc.StartRetentionTime, ref endScanNoForComp,
                        ref tempShiftActual, ref tempEventAct, ref lTime);
                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                    sTempMassList.BackSpc.StartScan = endScanNoForComp;
                    sTempMassList.BackSpc.StartRetentionTime = lTime;


                    if (Tool.Succeeded(result))
                    {
                        // For subtraction modes 3 and 4, a background start landing in a different
                        // segment from the requested time ends the call with the peak spectrum
                        // left unsubtracted.
                        if (3 == sTempMassList.SubMode || 4 == sTempMassList.SubMode)
                        {
                            Int16 sg = (Int16)(this.GetTopScanGroupNumberFromRT(sTempMassList.BackSpc.StartRetentionTime));
                            if (raw_sgNo != sg)
                            {
                                // Returns S_OK with massSpectrum holding the raw spectrum only.
                                return result;
                            }
                        }
                    }
                }

                if (Tool.Failed(result))
                {
                    return result;
                }

                // 1-based group of the background start scan.
                backStartScanGroup = (Int16)(this.GetScanGroupNumber(sTempMassList.BackSpc.StartScan - 1, ref tmp_scanGrpMax) + 1);

            }
            Int16 backEndScanGroup = 0;

            if (0 < sTempMassList.BackSpc.EndRetentionTime)
            {
                // The background end is found by shifting forward from the background start scan,
                // limited by the end time.
                result = this.ShiftScanOnConnectChrom(spcMode, msPrm, sTempMassList.BackSpc.StartScan, Int32.MaxValue, 0, sTempMassList.BackSpc.EndRetentionTime,
                                                ref endScanNoForComp, ref tempShiftActual, ref tempEventAct, ref lTime);
                if (Tool.Failed(result))
                {
                    return result;
                }
                sTempMassList.BackSpc.EndScan = endScanNoForComp;
                sTempMassList.BackSpc.EndRetentionTime = lTime;

                backEndScanGroup = (Int16)(this.GetScanGroupNumber(sTempMassList.BackSpc.EndScan - 1, ref tmp_scanGrpMax) + 1);
            }

            // The end group is never allowed below the start group.
            if (backStartScanGroup > backEndScanGroup)
            {
                backEndScanGroup = backStartScanGroup;
            }

            // The background top group defaults to the raw spectrum's group.
            Int16 backTopScanGroup = sGroup;


            if (0 < sTempMassList.BackSpc.TopRetentionTime)
            {
                Int16 sg = (Int16)(this.GetTopScanGroupNumberFromRT(sTempMassList.BackSpc.TopRetentionTime));

                Int16 dir = -1;
                if (sTempMassList.BackSpc.TopRetentionTime > sTempMassList.RawSpc.TopRetentionTime)
                {
                    dir = 1;
                }

                if (dir < 0)
                {
                    result = this.ShiftScanOnConnectChrom(spcMode, msPrm, sTempMassList.RawSpc.TopScan, Int32.MinValue, sTempMassList.BackSpc.TopRetentionTime,
                                                    Int32.MaxValue, ref endScanNoForComp, ref tempShiftActual, ref tempEventAct, ref lTime);
                }
                else
                {
                    result = this.ShiftScanOnConnectChrom(spcMode, msPrm, sTempMassList.RawSpc.TopScan, Int32.MaxValue, 0, sTempMassList.BackSpc.TopRetentionTime, ref endScanNoForComp,
                    ref tempShiftActual, ref tempEventAct, ref lTime);
                }

                if (Tool.Failed(result))
                {
                    return result;
                }

                sTempMassList.BackSpc.TopScan = endScanNoForComp;
                // Event reached at the background top; it is used to read the single background
                // spectrum.
                backTopEventNo = tempEventAct;
                sTempMassList.BackSpc.TopRetentionTime = lTime;


                // In other subtraction modes, a background top that lands in a different segment
                // disables subtraction.
                if (3 != sTempMassList.SubMode && 4 != sTempMassList.SubMode)
                {
                    Int16 sg2 = (Int16)(this.GetTopScanGroupNumberFromRT(sTempMassList.BackSpc.TopRetentionTime));
                    {
                        if (sg != sg2)
                        {
                            // Subtraction mode 0 skips the background entirely.
                            sTempMassList.SubMode = 0;
                            sTempMassList.BackSpc.TopRetentionTime = 0;
                            sTempMassList.BackSpc.TopScan = 0;
                        }
                    }
                }
                // 1-based group at the background top: the 0-based top group at its time plus the
                // event reached.
                backTopScanGroup = (Int16)(this.GetTopScanGroupNumberFromRT(sTempMassList.BackSpc.TopRetentionTime) + backTopEventNo);
            }

            // Events not set by a shift are taken from the scan, or from the entry's event when
            // there is no scan.
            if (0 == backTopEventNo)
            {
                if (0 != sTempMassList.BackSpc.TopScan)
                {
                    Int16 dummySegNo = 0;
                    result = this.GetSegmentEventFromScan(ref dummySegNo, ref backTopEventNo, sTempMassList.BackSpc.TopScan);
                }
                else
                {
                    backTopEventNo = (Int16)(sTempMassList.EventNo);
                }
            }

            if (0 == backStartEventNo)
            {
                if (0 != sTempMassList.BackSpc.StartScan)
                {
                    Int16 dummySegNo = 0;
                    result = this.GetSegmentEventFromScan(ref dummySegNo, ref backStartEventNo, sTempMassList.BackSpc.StartScan);
                }
                else
                {
                    backStartEventNo = (Int16)(sTempMassList.EventNo);
                }
            }


            // A background range of one scan cannot be averaged or interpolated, so subtraction is
            // turned off.
            if (3 == sTempMassList.SubMode || 4 == sTempMassList.SubMode)
            {
                if (sTempMassList.BackSpc.StartScan == sTempMassList.BackSpc.EndScan)
                {
                    sTempMassList.SubMode = 0;
                }
            }

            if (0 < sTempMassList.SubMode)
            {
                // A new spectrum receives the background.
                MassSpectrumObject backSpec = new MassSpectrumObject();

                // Mode 3 subtracts the averaged background range and mode 4 subtracts the value
                // interpolated to the peak top. Any other mode subtracts the single spectrum at
                // the background top.
                if (sTempMassList.SubMode == 3)
                {
                    result = this.Spclib_GetSpectr(spcMode, backSpec, stream, msPrm, sTempMassList.BackSpc.StartRetentionTime, sTempMassList.BackSpc.EndRetentionTime,
                      hydrogenCorrection, backStartScanGroup, backEndScanGroup, backStartEventNo);
                }
                else if (4 == sTempMassList.SubMode && sTempMassList.BackSpc.StartScan != sTempMassList.BackSpc.EndScan)
                {
                    // Mode 4 interpolates between the background start and end spectra to the time
                    // of the peak top.
                    result = this.Spclib_CalculatePeakTopBackground(spcMode, backSpec, stream, msPrm, sTempMassList,
                        hydrogenCorrection, backStartScanGroup, backEndScanGroup, backStartEventNo);
                }
                else
                {
                    result = this.Spclib_GetSpectr(spcMode, backSpec, stream, msPrm, sTempMassList.BackSpc.TopRetentionTime, 0,
                        hydrogenCorrection, backTopScanGroup, 0, backTopEventNo);
                }

                if (Tool.Failed(result))
                {
                    return result;
                }

                // baseNo 0 floors each subtracted intensity at zero.
                result = this.SubtractSpectrum(massSpectrum, ref backSpec, 0);
            }

            return result;
        }
        /// <summary>
        /// Public entry for spectrum lists. It loads the header, retention times and both indices,
        /// and chooses the spectrum mode from the acquisition mode. It computes the spectrum on a
        /// clone of the entry, then writes the scans and times actually used back into the caller's
        /// entry.
        /// </summary>
        internal IoModuleResult GetSpcListSpectrum(MassSpcForm spcForm, double hydrogenCorrection, MassSpecListObject spcList, MassSpectrumObject massSpectrum)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            result = this.LoadStatus();

            if (Tool.Succeeded(result))
            {
                result = this.LoadRetTime();

            }
            if (Tool.Failed(result))
            {
                return result;
            }
            // Each index is loaded only when it is still missing.
            if (null == this._gcmsScanIndex)
            {
                result = this.LoadScanIndex();
            }
            if (null == this._gcmsSpecIndex)
            {
                result = this.LoadSpecIndex();
            }

            if (Tool.Failed(result))
            {
                return result;
            }

            MassSpecListObject localSpcList = spcList.Clone();

            GcmsParametersObject msParam = this.LoadMassParameters();

            SGcmsMsParam gcmsParam = msParam.GetMsParamRef();

            // Only Triple acquisitions use mode 2, which reads connection info. All other modes
            // use mode 0.
            Int16 spcMode = SPCMODE_QUANTITATION; //IMA定性エンジンではSPCMODE_QUALIFICATIONだったが
            if ((AcqModes.Triple != gcmsParam.AcqMode))//Tripleの場合のみSPCMODE_QUANTITATIONを設定し、それ以外はSPCMODE_SINGLEMS
            {
                spcMode = 0;
            }
            ComTypes.IStream stream;
            // The raw data stream stays open for the whole list computation and is closed
            // afterwards.
            result = this._lssStgObject.GetStream(STMN_MASSRAWDATA, out stream);

            if (Tool.Succeeded(result))
            {
                result = this.GetSpcListSpec(spcMode, massSpectrum, stream, msParam, localSpcList, hydrogenCorrection);
            }

            this._lssStgObject.CloseStream(stream);
            stream = null;

            Int32 lTime1 = 0;

            // output is the caller's own entry, so the fields below are written back in place.
            MassSpecListObject output = spcList;

            if (Tool.Succeeded(result))
            {
                if (spcList.RawMode == 0)
                {
                    // Single mode records the scan read and its time as the top.
                    output.RawSpc.TopScan = massSpectrum.ScanNo;
                    this.ScanToRTime(out lTime1, output.RawSpc.TopScan);
                    output.RawSpc.TopRetentionTime = lTime1;
                }
                else
                {
                    // Averaged mode records the scan range actually averaged and the times of its
                    // ends.
                    output.RawSpc.StartScan = massSpectrum.RawStart;
                    output.RawSpc.EndScan = massSpectrum.RawEnd;

                    this.ScanToRTime(out lTime1, output.RawSpc.StartScan);
                    output.RawSpc.StartRetentionTime = lTime1;

                    this.ScanToRTime(out lTime1, output.RawSpc.EndScan);
                    output.RawSpc.EndRetentionTime = lTime1;
                }
            }

            if (Tool.Succeeded(result))
            {
                // Background scans recorded on the spectrum are copied back together with their
                // times.
                if (massSpectrum.BackScan != 0)
                {
                    output.BackSpc.TopScan = massSpectrum.BackScan;
                    this.ScanToRTime(out lTime1, output.BackSpc.TopScan);
                    output.BackSpc.TopRetentionTime = lTime1;
                }

                if (massSpectrum.BackStart != 0)
                {
                    output.BackSpc.StartScan = massSpectrum.BackStart;
                    this.ScanToRTime(out lTime1, output.BackSpc.StartScan);
                    output.BackSpc.StartRetentionTime = lTime1;
                }

                if (massSpectrum.BackEnd != 0)
                {
                    output.BackSpc.EndScan = massSpectrum.BackEnd;
                    this.ScanToRTime(out lTime1, output.BackSpc.EndScan);
                    output.BackSpc.EndRetentionTime = lTime1;
                }
                // When no background was used, all background fields are cleared and the
                // subtraction mode is reset.
                if (massSpectrum.BackScan == 0 && massSpectrum.BackStart == 0 && massSpectrum.BackEnd == 0)
                {
                    output.BackSpc.TopScan = 0;
                    output.BackSpc.TopRetentionTime = 0;
                    output.BackSpc.StartScan = 0;
                    output.BackSpc.StartRetentionTime = 0;
                    output.BackSpc.EndRetentionTime = 0;
                    output.SubMode = 0;
                }
            }

            return result;
        }
        /// <summary>
        /// Returns the stream length cast to 32 bits. The chromatogram readers use it as the end of
        /// the readable data.
        /// </summary>
        UInt32 GetEOR(ComTypes.IStream stream)
        {
            return (UInt32)(CompoundFile.GetStreamSize(stream));
        }

        /// <summary>
        /// Returns the acquisition mode of one segment and event, or the run's mode for segment 0.
        /// Invalid numbers return AcqModes.None.
        /// </summary>
        internal AcqModes GetAnalysisMode(Int16 segmentNo, Int16 eventNo)
        {
            AcqModes refAcqMode = AcqModes.None;
            // Segment 0 returns the run-wide mode. Otherwise the segment and event must both
            // exist.
            if ((0 > segmentNo) || (this.GetSegmentMax() < segmentNo) ||
                ((0 < segmentNo) && (0 >= eventNo)) ||
                ((0 < segmentNo) && (this.GetEventCount(segmentNo) < eventNo)))
            {
                return refAcqMode;
            }

            IoModuleResult result = IoModuleResult.S_OK;
            GcmsParametersObject msParam = this.LoadMassParameters();

            if (msParam == null)
            {
                result = IoModuleResult.E_FAIL;
            }

            if (Tool.Succeeded(result))
            {
                SGcmsMsParam ms_param = (SGcmsMsParam)msParam.GetMsParamRef();

                if (0 == segmentNo)
                {
                    return ms_param.AcqMode;
                }

                switch (ms_param.AcqMode)
                {
                    case AcqModes.Scan:			//	モード Scan Full	で、vacuo=On。
                    case AcqModes.SIM:			//	モード SIM
                    case AcqModes.eScan:		//	モード Scan Full	で、vacuo=Off。
                    case AcqModes.MixScan:
                    case AcqModes.Triple:
                        {
                            // ScanGroup単位の解析に時間がかかる。
                            Int16 esIdx;
                            // Linear search of the scan group parameters for the entry with this
                            // segment and event; no match returns AcqModes.None.
                            for (esIdx = 0;
                                 esIdx < (Int16)ms_param.EscanGroupMax;
                                 ++esIdx)
                            {
                                if ((ms_param.EscanPrmList[esIdx].Segment == segmentNo) &&
                                    (ms_param.EscanPrmList[esIdx].Event == eventNo))
                                {
                                    refAcqMode = ms_param.EscanPrmList[esIdx].AnalMode;
                                    break;
                                }
                            }
                        }
                        break;
                    case AcqModes.Hpmf:			//	モード SFC		コンベンショナル連結リアルタイムスキャン
                        // Hpmf and Profile runs have one mode for every segment and event.
                        refAcqMode = AcqModes.Hpmf;
                        break;
                    case AcqModes.Profile:	//	モード SMF		IonCurrentTimecourse
                        refAcqMode = AcqModes.Profile;
                        break;
                    default:
                        break;
                }
            }

            return refAcqMode;
        }

        /// <summary>
        /// Returns the address of a peak array inside a raw record. The header is followed by the
        /// scan peak array and then the SIM peak array.
        /// </summary>
        unsafe Byte* GetTopArrayPeak(TGcmsRawdHead* pRawHead, int mode)
        {
            byte* pPeakB2 = null;

            // Adding 1 to the typed header pointer moves past one whole header, to the first peak
            // array.
            pPeakB2 = (byte*)(pRawHead + 1);

            // Any other mode returns the address just past the header.
            if ((1 == mode) || (3 == mode) || (2 == mode))
            {
                if (1 == pRawHead->scan_peak_type)
                {
                    // The peak arrays follow the header. Mode 2 skips both the scan and the SIM
                    // arrays, and modes 1 and 3 skip only the scan array, each sized by its peak
                    // record type.
                    pPeakB2 += sizeof(TGcmsPeakB1) * pRawHead->scan_peak_no;
                }
                else if (2 == pRawHead->scan_peak_type)
                {
                    pPeakB2 += sizeof(TGcmsPeakB2) * pRawHead->scan_peak_no;
                }
                else if (3 == pRawHead->scan_peak_type)
                {
                    pPeakB2 += sizeof(TGcmsPeakB3) * pRawHead->scan_peak_no;
                }
                else
                {
                    pPeakB2 += sizeof(TGcmsPeakB4) * pRawHead->scan_peak_no;
                }

                if (2 == mode)
                {
                    if (1 == pRawHead->sim_peak_type)
                    {
                        pPeakB2 += sizeof(TGcmsPeakB1) * pRawHead->sim_peak_no;
                    }
                    else if (2 == pRawHead->sim_peak_type)
                    {
                        pPeakB2 += sizeof(TGcmsPeakB2) * pRawHead->sim_peak_no;
                    }
                    else if (3 == pRawHead->sim_peak_type)
                    {
                        pPeakB2 += sizeof(TGcmsPeakB3) * pRawHead->sim_peak_no;
                    }
                    else
                    {
                        pPeakB2 += sizeof(TGcmsPeakB4) * pRawHead->sim_peak_no;
                    }
                }
            }

            return pPeakB2;
        }

        /// start(スキャン番号)からendまでを検索してそのマスのクロマトグラムを求める
        private IoModuleResult get_chromato_sub(MassChromatogramObject massChrom, ComTypes.IStream rawdataStream, SGcmsMsParam msParam, MzTransition mzTrans,
                                          UInt32 pStart, UInt32 pEnd, double hydrogenCorrection, int mode, Int16 scanGroup)
        {
            // Reads one chromatogram between two 1-based scans, or the whole run for 0 and 0. It
            // checks the loaded tables, snaps the range to the scan group and chooses scan, SIM or
            // MRM reading. It reads through read_MC, moves saturation flags out of the
            // intensities, subtracts any second trace and fills in the descriptive fields.
            IoModuleResult result = IoModuleResult.S_OK;
            // Converts the 1-based input to 0-based. 0 stays 0, which together with a 0 end means
            // the whole run.
            if (0 != pStart)
            {
                pStart--;
            }

            if (0 != pEnd)
            {
                pEnd--;
            }

            // Every table the readers use must be loaded, and the start scan must lie inside the
            // run.
            if (null == this._gcmsStatus || null == rawdataStream || null == this._gcmsScanIndex || null == this._gcmsSpecIndex ||
                null == this._gcmsRetensiontime || null == msParam || pStart > this._gcmsStatus._total_scan_no - 1)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (0 == this._gcmsStatus._total_scan_no)
            {
                return IoModuleResult.E_RAWDATAERROR;
            }

            // Explicit scan mode checks the hydrogen correction here. Automatic mode checks it
            // later, and only for MixScan and Triple scan groups.
            if (0 == mode)
            {
                // Scan-mode mass windows are scaled by the hydrogen correction factor, which must
                // lie in 0.5..2.0.
                if ((hydrogenCorrection < MIN_HCOMP) || (MAX_HCOMP < hydrogenCorrection))
                {
                    return IoModuleResult.E_INVALIDARG;
                }
            }
            /* シーク位置の設定	*/
            UInt32 correctedScanNum = CorrectScanNumber(pStart, pEnd, ref pStart, ref pEnd);

            // One point per scan of the group between the snapped bounds; CorrectScanNumber has
            // already rewritten pStart and pEnd.
            result = massChrom.AllocatePoint((int)correctedScanNum);

            if (Tool.Failed(result))
            {
                return result;
            }

            Int16 chromatoType;

            UInt16 start, end, startRaw, endRaw;

            // モードの決定 (Scanその他、Simその他)
            if (-1 == mode)
            {
                // Mode -1 means the read mode is chosen from the acquisition mode: 0 is scan, 1 is
                // SIM and 3 is MRM.
                switch (msParam.AcqMode)
                {
                    case AcqModes.Scan:			//	モード Scan Full	で、vacuo=On。
                    case AcqModes.eScan:		//	モード Scan Full	で、vacuo=Off。
                    case AcqModes.Profile:		//	モード SMF		IonCurrentTimecourse
                        mode = 0;
                        break;

                    case AcqModes.SIM:			//	モード SIM
                    case AcqModes.Hpmf:			//	モード SFC		コンベンショナル連結リアルタイムスキャン
                        mode = 1;
                        break;

                    case AcqModes.MixScan:
                    case AcqModes.Triple:
                        // With scanGroup -1, which is a whole-run request, mode stays -1 here.
                        if (-1 != scanGroup)
                        {
                            SGcmsEscanParam eScanParam = null;
                            SGcmsHpmfParam hpmfParam = null;
                            SGcmsProfileParam profileParam = null;

                            eScanParam = new SGcmsEscanParam();

                            // scanGroup is 0-based here.
                            this.GetEachParameter((UInt32)scanGroup, ref eScanParam, ref hpmfParam, ref profileParam, msParam);

                            if (eScanParam == null)
                            {
                                return IoModuleResult.E_FAIL;
                            }

                            // The group's own mode decides: MRM reads a transition, the SIM
                            // variants read one exact mass, and anything else reads a mass window.
                            if (AcqModes.MRM == eScanParam.AnalMode)
                            {
                                mode = 3;
                            }
                            else if (AcqModes.SIM == eScanParam.AnalMode ||
                                        AcqModes.Q3Sim == eScanParam.AnalMode ||
                                        AcqModes.Q1Sim == eScanParam.AnalMode)
                            {
                                mode = 1;
                            }
                            else
                            {
                                mode = 0;
                            }

                            if ((AcqModes.None == eScanParam.AnalMode) ||
                                (AcqModes.Q3Scan == eScanParam.AnalMode) ||
                                (AcqModes.Q1Scan == eScanParam.AnalMode) ||
                                (AcqModes.ProductIonScan == eScanParam.AnalMode) ||
                                (AcqModes.PrecursorIonScan == eScanParam.AnalMode) ||
                                (AcqModes.NeutralLosScan == eScanParam.AnalMode))
                            {
                                if ((hydrogenCorrection < MIN_HCOMP) || (MAX_HCOMP < hydrogenCorrection))
                                {
                                    return IoModuleResult.E_INVALIDARG;
                                }
                            }
                        }
                        break;

                    default:
                        mode = 0;
                        break;
                }
            }

            //SCAN時 starte, end, 
            // SIM時 start, end, startRaw, endRawの値を決定する。

            start = end = startRaw = endRaw = 0;
            if (0 == mode)
            {
                // The scan-mode window spans from 8 below to 11 above the target mass in raw
                // units, scaled by the correction factor and rounded. For example, mass 1000 at
                // factor 1.0 gives 992..1011.
                start = (UInt16)((mzTrans.StartMass - Mass_Margin_Lower) * hydrogenCorrection + 0.5);
                end = (UInt16)((mzTrans.StartMass + Mass_Margin_Higher) * hydrogenCorrection + 0.5);
                chromatoType = 2;	// ANALYSIS_MC
            }
            else if (1 == mode)
            {	// SIM
                // SIM reads the exact target mass with no margin.
                start = (UInt16)mzTrans.StartMass;
                end = (UInt16)mzTrans.StartMass;
                chromatoType = 3;	// ANALYSIS_MIC
            }
            else if (3 == mode)
            {
                // MRM uses the end mass as the main pair and the start mass as the raw pair.
                start = (UInt16)mzTrans.EndMass;
                end = (UInt16)mzTrans.EndMass;
                startRaw = (UInt16)mzTrans.StartMass;
                endRaw = (UInt16)mzTrans.StartMass;
                chromatoType = 3;	// ANALYSIS_MIC
            }
            else
            {
                // Any other mode, including a -1 left from a whole-run MixScan or Triple request,
                // uses the scan-mode window.
                start = (UInt16)((mzTrans.StartMass - Mass_Margin_Lower) * hydrogenCorrection + 0.5);
                end = (UInt16)((mzTrans.StartMass + Mass_Margin_Higher) * hydrogenCorrection + 0.5);

                chromatoType = 2;	// ANALYSIS_MC
            }

            /* クロマトグラフストリームの終端を取得する */
            UInt32 rawDataStreamEOR = this.GetEOR(rawdataStream);

            // read_MC may return a second trace here; when it does, it is subtracted from the
            // chromatogram below.
            int[] tempChromIntList = null;

            // A start mass of -65536 skips reading, leaving the allocated points unread before the
            // flags are applied.
            if (-65536 != mzTrans.StartMass)
            {

                // For non-MRM modes a nonzero end mass means no data is read; only the descriptive
                // fields are set.
                if (3 != mode && 0 != mzTrans.EndMass)
                {
                    this.SetOtherItems(massChrom, chromatoType, (UInt16)mzTrans.StartMass, (UInt16)mzTrans.EndMass, (UInt16)mzTrans.StartMassRaw,
                                         (UInt16)mzTrans.EndMassRaw, mzTrans.Channel, correctedScanNum, pStart, pEnd, 0, 0, msParam);
                    return IoModuleResult.S_OK;
                }
                else
                {
                    /* クロマトグラフに取り出す */
                    result = this.read_MC(start, end, startRaw, endRaw, mzTrans.Channel, pStart, pEnd,
                           this._gcmsStatus._total_scan_no, rawdataStream, massChrom, rawDataStreamEOR,
                            mode, ref tempChromIntList, scanGroup);
                }

            }

            if (Tool.Failed(result))
            {
                return result;
            }
            Int32 lMaxInt = 0;
            Int32 lMinInt = 0;
            // Clears the saturation bit from every point and collects the min and max.
            this.SetSaturateFlag(massChrom, ref lMaxInt, ref lMinInt, correctedScanNum);

            // When the reader returns a second trace, it is subtracted point by point and the min
            // and max are recomputed from the difference.
            if (null != tempChromIntList)
            {
                lMaxInt = Int32.MinValue;
                lMinInt = Int32.MaxValue;
                UInt32 lCount;


                int[] ChromIntList = massChrom.ChromIntList;
                for (lCount = 0; lCount < correctedScanNum; lCount++)
                {
                    ChromIntList[lCount] -= tempChromIntList[lCount];
                    lMinInt = Math.Min(ChromIntList[lCount], lMinInt);
                    lMaxInt = Math.Max(ChromIntList[lCount], lMaxInt);
                }
            }

            // Descriptive fields; the point times come from the first scan's time and the group's
            // loop interval.
            this.SetOtherItems(massChrom, chromatoType, (UInt16)mzTrans.StartMass, (UInt16)mzTrans.EndMass, (UInt16)mzTrans.StartMassRaw,
                                     (UInt16)mzTrans.EndMassRaw, mzTrans.Channel, correctedScanNum, pStart, pEnd, lMaxInt, lMinInt, msParam);

            return result;
        }
        /// <summary>
        /// Reads a chromatogram between 1-based scans in one 1-based scan group. Profile and Hpmf
        /// runs are not supported here.
        /// </summary>
        private IoModuleResult get_chromato(MassChromatogramObject massChrom, ComTypes.IStream rawdataStream, SGcmsMsParam msParam,
            MzTransition mzTrans, UInt32 start, UInt32 end, double hydrogenCorrection, Int16 scanGroup)
        {
            if ((AcqModes.Profile == msParam.AcqMode) || (AcqModes.Hpmf == msParam.AcqMode))
            {
                return IoModuleResult.E_NOTIMPL;
            }
            scanGroup--;

            if (scanGroup < 0)
            {
                ushort tmpScanGroupMax = 0;
                scanGroup = this.GetScanGroupNumber(start, ref tmpScanGroupMax);
            }

            // A whole-run request carries scan group -1, so mode selection below does not depend
            // on one group.
            if ((0 == start) && (0 == end))
            {
                scanGroup = -1;
            }
            // Mode -1 lets get_chromato_sub choose the read mode.
            return this.get_chromato_sub(massChrom, rawdataStream, msParam, mzTrans, start, end, hydrogenCorrection, -1, scanGroup);

        }
        /// <summary>
        /// Converts a time range to 1-based scans within one scan group and reads the chromatogram
        /// between them.
        /// </summary>
        private IoModuleResult get_chromato_RT(MassChromatogramObject massChrom, ComTypes.IStream rawdataStream,
                   SGcmsMsParam msParam, MzTransition mzTrans, Int32 startRT, Int32 endRT,
                   double hydrogenCorrection, Int16 scanGroup)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            UInt32 start = 0;
            UInt32 end = 0;

            scanGroup--;

            if (0 > scanGroup)
            {
                // When the argument was 0 or less, this is the 0-based top group of the segment at
                // startRT.
                scanGroup = (Int16)this.GetTopScanGroupNumberFromRT(startRT);
            }

            // Both ends are converted in the same group with nearest-scan rounding, giving 0-based
            // scans.
            result = this.get_scan_no(ref start, startRT, scanGroup, false);
            if (Tool.Failed(result))
            {
                return result;
            }

            result = this.get_scan_no(ref end, endRT, scanGroup, false);
            if (Tool.Failed(result))
            {
                return result;
            }

            // 0/0 is reserved to mean the whole run, so both are converted to 1-based only when at
            // least one is nonzero.
            if ((0 != start) || (0 != end))
            {
                start++;
                end++;
            }

            // The group is passed back as 1-based.
            result = this.get_chromato(massChrom, rawdataStream, msParam, mzTrans, start, end, hydrogenCorrection, (Int16)(scanGroup + 1));

            return result;
        }
        /// <summary>
        /// Builds a mass chromatogram like GetMCbyRT, but resolves the scan group at startRT and
        /// does not clip the range to a segment window.
        /// </summary>
        internal IoModuleResult GetMC(double hydrogenCorrection, Int32 startRT, Int32 endRT, MzTransition mzTrans, Int32 startMassRange, Int32 endMassRange, MassChromatogramObject massChrom)
        {

            if (0 > mzTrans.Event)
            {
                return IoModuleResult.E_INVALIDARG;
            }


            if (0 == mzTrans.Event)
            {
                mzTrans.Event = 1;
            }

            GcmsParametersObject msParam = this.LoadMassParameters();
            if (msParam == null)
            {
                // A missing parameter object is reported as E_INVALIDARG here.
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult result;
            Int16 segmentNo;
            result = this.RTimeToSegment(out segmentNo, startRT);
            if (Tool.Failed(result))
            {
                return result;
            }

            if (0 >= segmentNo)
            {
                segmentNo = 1;
            }

            result = this.LoadStatus();
            if (Tool.Succeeded(result))
            {
                result = this.LoadRetTime();

            }
            if (Tool.Succeeded(result))
            {
                result = this.LoadScanIndex();
            }
            if (Tool.Succeeded(result))
            {
                result = this.LoadSpecIndex();
            }

            if (Tool.Failed(result))
            {
                return result;
            }
            Int16 tmpScanGroup = this.GetScanGroupFromRTEvent(startRT, mzTrans.Event);

            if (0 >= tmpScanGroup)
            {
                return IoModuleResult.E_NOEVENTORMASS;
            }

            ComTypes.IStream stream = null;
            result = this._lssStgObject.GetStream(STMN_MASSRAWDATA, out stream);
            if (Tool.Succeeded(result))
            {
                SGcmsMsParam sMsParam = (SGcmsMsParam)msParam.GetMsParamRef();

                result = this.get_chromato_RT(massChrom, stream, sMsParam, mzTrans, startRT, endRT, hydrogenCorrection, tmpScanGroup);

                if (Tool.Succeeded(result))
                {
                    this.ShiftChromatoToZeroLevel(massChrom);
                }

            }

            this._lssStgObject.CloseStream(stream);
            stream = null;

            // The requested masses are copied onto the chromatogram whatever the read result.
            this.UpdateTransition(mzTrans, massChrom);

            return result;
        }

        /// <summary>
        /// Copies the four mass fields of the request onto the chromatogram's transition. Channel,
        /// segment and event are left as the read set them.
        /// </summary>
        void UpdateTransition(MzTransition mzTrans, MassChromatogramObject massChrom)
        {
            massChrom.Transition.StartMass = mzTrans.StartMass;
            massChrom.Transition.StartMassRaw = mzTrans.StartMassRaw;
            massChrom.Transition.EndMass = mzTrans.EndMass;
            massChrom.Transition.EndMassRaw = mzTrans.EndMassRaw;
        }

        /// <summary>
        /// Returns the 0-based scan group of the first event in the segment whose start time is the
        /// last one at or before rT. Times before the second segment give 0, and 0 is also returned
        /// when there is no header.
        /// </summary>
        private UInt16 GetTopScanGroupNumberFromRT(Int32 rT)
        {
            UInt16 scanGroup = 0;

            if (null == this._gcmsStatus)
            {
                return 0;
            }

            Int16 loopIndex;
            for (loopIndex = 0; loopIndex < this._gcmsStatus._total_Segment; loopIndex++)
            {
                // Sums the event counts of all segments that start at or before this time. The
                // result is the 0-based global scan group of the first event in the segment
                // holding the time.
                if ((loopIndex == this._gcmsStatus._total_Segment - 1) ||
                   (rT < this._gcmsStatus._SegmentInfo[loopIndex + 1]._startRT))
                {
                    break;
                }

                // For example, segments starting at 0, 300000 and 600000 ms with 2, 3 and 1 events
                // give 2 for a time of 420000 ms.
                scanGroup += (UInt16)this._gcmsStatus._SegmentInfo[loopIndex]._totalGroup;
            }

            return scanGroup;
        }

        /// <summary>
        /// Rebases a chromatogram so its minimum becomes 0 and stores the removed amount in Offset.
        /// It does nothing for null or while the switch is off.
        /// </summary>
        private void ShiftChromatoToZeroLevel(MassChromatogramObject massChrom)
        {
            if (null == massChrom)
            {
                return;
            }

            // The minimum is read once, before any point changes.
            Int32 minInt = massChrom.MinInt;

            // Only applies when offset subtraction is on and for chromatogram types up to 5. The
            // curve is shifted so its minimum sits at 0, and the removed minimum is kept in
            // Offset.
            if ((this._IsSubtractOffset) && (5 >= massChrom.ChromType))
            {
                UInt32 i;
                for (i = 0; i < massChrom.TotalPoints; i++)
                {
                    massChrom.ChromIntList[i] -= minInt;
                }

                massChrom.MaxInt -= minInt;
                massChrom.MinInt -= minInt;
                massChrom.Offset = minInt;
            }
        }

        /// <summary>
        ///	指定したスキャングループのマスクロマを求める。
        ///	現在選択されているメソッド(mMsPrm)を使用する。
        /// </summary>
        /// <param name="massChrom">指定したマスのクロマトグラム</param>
        /// <param name="micTable">クロマトグラムに取り出す質量(単一)*ScanDataOnlyMode時、スキャンの修正を行うため参照型</param>
        /// <param name="startRT">クロマトグラフを求める範囲</param>
        /// <param name="endRT">クロマトグラフを求める範囲</param>
        /// <param name="HComp">水素補正係数</param>
        /// <returns></returns>
        internal IoModuleResult GetMIC(MassChromatogramObject massChrom, MassMicTable micTable,
                                      Int32 startRT, Int32 endRT, Int32 micPageId, double HComp, Int16 eventNo, bool firstLoadFlg)
        {
            // Builds a multi-mass ion chromatogram from a table of monitored masses over a time
            // range for one event, with the scan group resolved at startRT.
            IoModuleResult result = IoModuleResult.S_OK;
            if (null == massChrom || 0 > eventNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            GcmsParametersObject msParam = this.LoadMassParameters();
            if (null == msParam)
            {
                return IoModuleResult.E_FAIL;
            }

            if (0 == eventNo)
            {
                eventNo = 1;
            }

            Int16 tmpStartSegNo;
            result = this.RTimeToSegment(out tmpStartSegNo, startRT);

            if (Tool.Failed(result))
            {
                return result;
            }

            if (0 >= tmpStartSegNo)
            {
                tmpStartSegNo = 1;
            }

            result = this.LoadStatus();
            if (Tool.Succeeded(result))
            {
                result = this.LoadRetTime();
            }
            if (Tool.Succeeded(result))
            {
                result = this.LoadScanIndex();
            }
            if (Tool.Succeeded(result))
            {
                result = this.LoadSpecIndex();
            }
            if (Tool.Failed(result))
            {
                return result;
            }

            Int16 tmpScanGroup = this.GetScanGroupFromRTEvent(startRT, eventNo);
            if (0 >= tmpScanGroup)
            {
                return IoModuleResult.E_NOEVENTORMASS;
            }

            SGcmsMsParam sMsParam = msParam.GetMsParamRef();

            Int32 correctedStartRT = startRT;
            Int32 correctedEndRT = endRT;
            result = this.GetCorrectStartEndTimeIncludedRT(msParam, ref correctedStartRT, ref correctedEndRT, startRT);
            if (Tool.Succeeded(result))
            {
                ComTypes.IStream stream;
                result = this._lssStgObject.GetStream(STMN_MASSRAWDATA, out stream);
                if (Tool.Succeeded(result))
                {
                    // The loaded indices and retention table are passed in explicitly.
                    result = this.get_MIC_RT(massChrom, stream, this._gcmsScanIndex, this._gcmsSpecIndex, this._gcmsRetensiontime,
                        sMsParam, micTable, startRT, endRT, HComp, tmpScanGroup);
                    if (Tool.Succeeded(result))
                    {
                        this.ShiftChromatoToZeroLevel(massChrom);
                    }

                }
                this._lssStgObject.CloseStream(stream);
                stream = null;

            }

            return result;
        }

        /// <summary>
        ///指定した時間での複数モニタークロマトグラムを取得する
        /// </summary>
        /// <param name="chrom"></param>
        /// <param name="micTable"></param>
        /// <param name="startRT"></param>
        /// <param name="endRT"></param>
        /// <param name="rt"></param>
        /// <param name="micPageId"></param>
        /// <param name="HComp"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        public IoModuleResult GetMICbyRT(MassChromatogramObject chrom, MassMicTable micTable, Int32 startRT, Int32 endRT, Int32 rt, Int32 micPageId, double HComp, Int16 eventNo)
        {
            // Same as GetMIC, except that the event and the clipping window are resolved at rt
            // instead of startRT.
            if (null == chrom)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (0 > eventNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (0 == eventNo)
            {
                eventNo = 1;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            Int16 tmpSegNo;
            result = this.RTimeToSegment(out tmpSegNo, rt);

            if (Tool.Failed(result))
            {
                return result;
            }

            if (0 >= tmpSegNo)
            {
                tmpSegNo = 1;
            }

            result = this.LoadStatus();
            if (Tool.Succeeded(result))
            {
                result = this.LoadRetTime();
            }
            if (Tool.Succeeded(result))
            {
                result = this.LoadScanIndex();
            }
            if (Tool.Succeeded(result))
            {
                result = this.LoadSpecIndex();
            }
            if (Tool.Failed(result))
            {
                return result;
            }

            Int16 tmpScanGroup = this.GetScanGroupFromRTEvent(rt, eventNo);

            if (0 >= tmpScanGroup)
            {
                return IoModuleResult.E_NOEVENTORMASS;
            }

            Int32 tmpStartRT = startRT;
            Int32 tmpEndRT = endRT;

            GcmsParametersObject msParam = this.LoadMassParameters();

            SGcmsMsParam sMsParam = msParam.GetMsParamRef();

            if (null == sMsParam)
            {
                return IoModuleResult.E_FAIL;
            }

            result = this.GetCorrectStartEndTimeIncludedRT(msParam, ref tmpStartRT, ref tmpEndRT, rt);
            if (Tool.Succeeded(result))
            {
                ComTypes.IStream stream;
                result = this._lssStgObject.GetStream(STMN_MASSRAWDATA, out stream);

                if (Tool.Succeeded(result))
                {
                    result = this.get_MIC_RT(chrom, stream, this._gcmsScanIndex, this._gcmsSpecIndex, this._gcmsRetensiontime,
                                            sMsParam, micTable, startRT, endRT, HComp, tmpScanGroup);

                    if (Tool.Succeeded(result))
                    {
                        this.ShiftChromatoToZeroLevel(chrom);
                    }
                }

                this._lssStgObject.CloseStream(stream);
                stream = null;
            }

            return result;
        }

        /// <summary>
        /// Converts a time range to 1-based scans within one scan group and reads the total ion
        /// chromatogram.
        /// </summary>
        private IoModuleResult get_TIC_RT(MassChromatogramObject massChrom, ComTypes.IStream ticStream, ComTypes.IStream stream, SGcmsMsParam pMsParam,
                                    Int32 startRT, Int32 endRT, Int16 scanGroup)
        {
            UInt32 tempScanStart = 0;
            UInt32 tempScanEnd = 0;
            scanGroup--;

            if (0 > scanGroup)
            {
                scanGroup = (Int16)this.GetTopScanGroupNumberFromRT(startRT);
            }
            IoModuleResult result = IoModuleResult.S_OK;
            result = this.get_scan_no(ref tempScanStart, startRT, scanGroup, false);

            if (Tool.Failed(result))
            {
                return result;
            }

            result = this.get_scan_no(ref tempScanEnd, endRT, scanGroup, false);

            if (Tool.Failed(result))
            {
                return result;
            }

            if (0 != tempScanStart || 0 != tempScanEnd)
            {
                tempScanStart++;
                tempScanEnd++;

            }

            result = this.get_TIC(massChrom, ticStream, stream, pMsParam, tempScanStart, tempScanEnd, (Int16)(scanGroup + 1));

            return result;
        }

        /// <summary>
        /// Converts a time range to 1-based scans within one scan group and reads the ion
        /// chromatogram for the table.
        /// </summary>
        private IoModuleResult get_MIC_RT(MassChromatogramObject massChrom,
                                    ComTypes.IStream micStream,
                                    GcmsScanIndex scanIndex, GcmsSpecIndex specIndex, GcmsRetensiontime retensionTime,
                                    SGcmsMsParam sMsParam, MassMicTable micTable,
                                    Int32 startRT, Int32 endRT,
                                    double HComp, Int16 scanGroup)
        {
            UInt32 scanNoStart;
            UInt32 scanNoEnd;
            scanNoStart = scanNoEnd = 0;

            scanGroup--;

            if (0 > scanGroup)
            {
                scanGroup = (Int16)this.GetTopScanGroupNumberFromRT(startRT);
            }

            IoModuleResult result = IoModuleResult.S_OK;

            result = this.get_scan_no(ref scanNoStart, startRT, scanGroup, false);
            if (Tool.Failed(result))
            {
                return result;
            }

            result = this.get_scan_no(ref scanNoEnd, endRT, scanGroup, false);
            if (Tool.Failed(result))
            {
                return result;
            }

            if ((0 != scanNoStart) || (0 != scanNoEnd))
            {
                scanNoStart++;
                scanNoEnd++;
            }

            result = this.get_MIC(massChrom, micStream, scanIndex, specIndex, retensionTime,
                                      sMsParam, micTable, scanNoStart, scanNoEnd, HComp, (Int16)(scanGroup + 1));

            return result;
        }

        /// <summary>
        /// Reads an ion chromatogram for every monitored mass in the table between two 1-based
        /// scans. It picks the scan or SIM read path and builds the per-channel mass windows. It
        /// reads through read_MIC, moves saturation flags out, subtracts any second trace and fills
        /// the descriptive fields, labelling the transition with the page number.
        /// </summary>
        private IoModuleResult get_MIC(MassChromatogramObject massChrom, ComTypes.IStream micStream, GcmsScanIndex scanIndex, GcmsSpecIndex specIndex, GcmsRetensiontime retensionTime, SGcmsMsParam sMsParam, MassMicTable micTable, UInt32 startScanNo, UInt32 endScanNo, double HComp, Int16 scanGroup)
        {

            if (AcqModes.Hpmf == sMsParam.AcqMode || AcqModes.Profile == sMsParam.AcqMode)
            {
                return IoModuleResult.E_NOTIMPL;
            }
            // Converts the 1-based scans to 0-based. 0 stays 0, so 0 and 0 still mean the whole
            // run.
            if (0 != startScanNo)
            {
                startScanNo--;
            }

            if (0 != endScanNo)
            {
                endScanNo--;
            }

            // The start scan must lie inside the run, and every table passed in must be present.
            if (null == this._gcmsStatus || null == micStream || null == scanIndex || null == specIndex || null == retensionTime ||
                null == sMsParam || this._gcmsStatus._total_scan_no - 1 < startScanNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // ＲＡＷファイルが壊れているか
            if (0 == this._gcmsStatus._total_scan_no)
            {
                return IoModuleResult.E_RAWDATAERROR;
            }

            // Runs with mode None check the hydrogen correction here; MixScan and Triple check it
            // once their read path is known.
            if (AcqModes.None == sMsParam.AcqMode)
            {
                if ((HComp < MIN_HCOMP) || (MAX_HCOMP < HComp))
                {
                    return IoModuleResult.E_INVALIDARG;
                }
            }

            // scanGroup arrives 1-based; 0 or less is replaced by the group of the start scan.
            scanGroup--;

            if (scanGroup < 0)
            {
                UInt16 tmpScanGroupMax = 0;
                scanGroup = this.GetScanGroupNumber(startScanNo, ref tmpScanGroupMax);
            }

            if ((0 == startScanNo) && (0 == endScanNo))
            {
                // A whole-run request has no single group.
                scanGroup = -1;
            }

            /* 測定方法の決定 */
            Int16 sMonitor = micTable.MicMax;
            // At most 64 monitored masses are supported, because mcData holds exactly that many
            // channels.
            if (MAX_SIM_CH < sMonitor)
            {
                return IoModuleResult.E_UNEXPECTED;
            }

            // Snaps the range to the group's scans and gives the point count used for the
            // allocation and the loops below.
            UInt32 correctedScanNum = CorrectScanNumber(startScanNo, endScanNo, ref startScanNo, ref endScanNo);

            IoModuleResult result = massChrom.AllocatePoint((int)correctedScanNum);
            if (Tool.Failed(result))
            {
                return result;
            }

            /* クロマトグラフストリームの終端を取得する */
            UInt32 rawDataStreamEOR = this.GetEOR(micStream);

            // Stays -1 for acquisition modes not listed below, and for MixScan and Triple with a
            // whole-run request; that value reaches read_MIC unchanged.
            Int16 sSpcMode = -1;

            // モードの決定 (Scanその他、Simその他)

            if (AcqModes.None == sMsParam.AcqMode)
            {
                sSpcMode = 0;
            }
            else if (AcqModes.eScan == sMsParam.AcqMode)	//	モード Scan Full	で、vacuo=Off。
            {
                sSpcMode = READ_FROM_SCAN;
            }
            else if (AcqModes.SIM == sMsParam.AcqMode)	//	モード SIM
            {
                sSpcMode = READ_FROM_SIM;
            }
            else if ((AcqModes.MixScan == sMsParam.AcqMode) || (AcqModes.Triple == sMsParam.AcqMode))
            {
                if (-1 != scanGroup)
                {
                    SGcmsEscanParam eScanParam = null;
                    SGcmsHpmfParam hpmfParam = null;
                    SGcmsProfileParam profileParam = null;
                    eScanParam = new SGcmsEscanParam();

                    this.GetEachParameter((UInt32)scanGroup, ref eScanParam, ref hpmfParam, ref profileParam, sMsParam);

                    if (eScanParam == null)
                    {
                        return IoModuleResult.E_UNEXPECTED;
                    }

                    // For MixScan and Triple, the group's own mode decides between SIM and scan
                    // reading.
                    if (this.IsAcqModeSIM(eScanParam.AnalMode))
                    {
                        sSpcMode = READ_FROM_SIM;
                    }
                    else
                    {
                        sSpcMode = READ_FROM_SCAN;
                    }

                    if (0 == sSpcMode)
                    {
                        if ((HComp < MIN_HCOMP) || (MAX_HCOMP < HComp))
                        {
                            return IoModuleResult.E_INVALIDARG;
                        }
                    }

                }

            }

            /* パラメータチェック */
            Int32 tempMin, tempMax;
            // All 64 entries are created, though only the first sMonitor are filled.
            McData[] mcData = new McData[MAX_SIM_CH];

            for (int i = 0; i < MAX_SIM_CH; i++)
            {
                McData temp = new McData();
                mcData[i] = temp;
            }

            if (0 == sSpcMode)
            {
                /* SCAN */
                for (Int16 cCh = 0; cCh < sMonitor; cCh++)
                {
                    // Start masses at or below the lower margin would go negative, so the window
                    // starts at 0.
                    if (micTable.MicList[cCh].StartMass <= Mass_Margin_Lower)
                    {
                        tempMin = 0;
                    }
                    else
                    {
                        tempMin = (Int32)((micTable.MicList[cCh].StartMass - Mass_Margin_Lower) * HComp + 0.5);
                    }

                    // The upper bound uses the channel's end mass, so each channel can cover a
                    // range rather than a single mass.
                    tempMax = (Int32)((micTable.MicList[cCh].EndMass + Mass_Margin_Higher) * HComp + 0.5);

                    mcData[cCh].startMass = tempMin;
                    mcData[cCh].endMass = tempMax;
                }
            }
            else
            {
                /* SIM */
                for (Int16 cCh = 0; cCh < sMonitor; cCh++)
                {
                    // SIM channels use the table masses unchanged, with no margins or correction.
                    mcData[cCh].startMass = micTable.MicList[cCh].StartMass;
                    mcData[cCh].endMass = micTable.MicList[cCh].EndMass;
                }
            }


            /* クロマトグラフに取り出す */
            int[] tempChromIntList = null;
            // Reads every channel from startScanNo to endScanNo after CorrectScanNumber has
            // snapped them.
            result = this.read_MIC(sMonitor, mcData, startScanNo, endScanNo, this._gcmsStatus._total_scan_no,
                micStream, massChrom, specIndex, rawDataStreamEOR, sSpcMode, ref tempChromIntList, scanGroup);

            if (Tool.Failed(result))
            {
                return result;
            }
            Int32 lMaxInt = 0;
            Int32 lMinInt = 0;

            this.SetSaturateFlag(massChrom, ref lMaxInt, ref lMinInt, correctedScanNum);

            if (null != tempChromIntList)
            {
                lMaxInt = Int32.MinValue;
                lMinInt = Int32.MaxValue;
                Int32 lCount;

                int[] ChromIntList = massChrom.ChromIntList;

                for (lCount = 0; lCount < correctedScanNum; lCount++)
                {
                    ChromIntList[lCount] -= tempChromIntList[lCount];
                    lMinInt = Math.Min(ChromIntList[lCount], lMinInt);
                    lMaxInt = Math.Max(ChromIntList[lCount], lMaxInt);
                }
            }

            // MIC transitions encode the page as 0xFFFFFFFF minus page plus 1, truncated to 16
            // bits. Page 0 maps to 0xFFFF.
            this.SetOtherItems(massChrom, 1, (UInt16)(0 == micTable.MicPageNo ? 0xffffffffL : 0xffffffffL - micTable.MicPageNo + 1), (UInt16)(0), (UInt16)(0 == micTable.MicPageNo ? 0xffffffffL : 0xffffffffL - micTable.MicPageNo + 1),
                          0, 0, correctedScanNum, startScanNo, endScanNo, lMaxInt, lMinInt, sMsParam);

            return result;
        }

        /// <summary>
        /// 全体TICのクロマトグラムを取得する
        /// </summary>
        /// <param name="startRT"></param>
        /// <param name="endRT"></param>
        /// <param name="massChrom"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        internal IoModuleResult GetTIC(Int32 startRT, Int32 endRT, MassChromatogramObject massChrom, Int16 eventNo)
        {
            // Builds the total ion chromatogram for one event over a time range, with the scan
            // group resolved at startRT and no clipping to a segment window.
            GcmsParametersObject msParam = this.LoadMassParameters();
            if (null == msParam)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            if (0 > eventNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (0 == eventNo)
            {
                eventNo = 1;
            }

            IoModuleResult result = IoModuleResult.S_OK;

            Int16 tempSegNo;
            result = this.RTimeToSegment(out tempSegNo, startRT);

            if (Tool.Failed(result))
            {
                return result;
            }

            if (0 >= tempSegNo)
            {
                tempSegNo = 1;
            }

            result = this.LoadStatus();
            if (Tool.Succeeded(result))
            {
                result = this.LoadRetTime();
            }
            if (Tool.Succeeded(result))
            {
                result = this.LoadScanIndex();
            }
            if (Tool.Succeeded(result))
            {
                result = this.LoadSpecIndex();
            }
            if (Tool.Failed(result))
            {
                return result;
            }

            Int16 tmpScanGroup = 0;

            tmpScanGroup = this.GetScanGroupFromRTEvent(startRT, eventNo);
            if (0 >= tmpScanGroup)
            {
                return IoModuleResult.E_NOEVENTORMASS;
            }

            SGcmsMsParam sMsParam = msParam.GetMsParamRef();

            ComTypes.IStream ticStream = null;
            ComTypes.IStream stream;
            result = this._lssStgObject.GetStream(STMN_MASSRAWDATA, out stream);
            if (Tool.Succeeded(result))
            {
                result = this._lssStgObject.GetStream(STMN_TICDATA, out ticStream);
            }

            if (Tool.Succeeded(result))
            {
                result = this.get_TIC_RT(massChrom, ticStream, stream, sMsParam, startRT, endRT, tmpScanGroup);
            }

            // Both streams are closed whatever happened; a TIC stream that was never opened is
            // passed as null.
            this._lssStgObject.CloseStream(ticStream);
            this._lssStgObject.CloseStream(stream);
            ticStream = null;
            stream = null;

            if (Tool.Succeeded(result))
            {
                this.ShiftChromatoToZeroLevel(massChrom);
            }

            return result;
        }

        /// <summary>
        /// Returns the number of events in a 1-based segment, from the header's segment table.
        /// </summary>
        internal Int16 GetEventCount(Int16 segmentNo)
        {
            Int16 EventNo = 0;
            // Segments are 1-based, and out-of-range values return 0 events.
            if (0 >= segmentNo || this.GetSegmentMax() < segmentNo)
            {
                return EventNo;
            }
            IoModuleResult result = this.LoadStatus();
            if (Tool.Succeeded(result))
            {
                EventNo = this._gcmsStatus._SegmentInfo[segmentNo - 1]._totalGroup;
            }

            return EventNo;
        }

        /// <summary>
        /// Returns the run's total scan count, or 0 when the header cannot be loaded.
        /// </summary>
        internal UInt32 GetTotalScanNumber()
        {
            UInt32 m_totalScan = 0;
            IoModuleResult result = this.LoadStatus();
            if (Tool.Succeeded(result))
            {
                m_totalScan = this._gcmsStatus._total_scan_no;
            }

            return m_totalScan;
        }

        /// <summary>
        /// Returns the 1-based scan of the first event in the loop next to the current scan. A
        /// direction above 0 moves one loop forward, below 0 one loop back, and 0 stays in the
        /// current loop. The result is clamped to the segment's loops and is 0 when the header
        /// cannot be loaded.
        /// </summary>
        internal UInt32 GetNextLoopTopScanNo(UInt32 curScanNo, Int16 direction)
        {
            if (Tool.Failed(this.LoadStatus()))
            {
                return 0;
            }

            UInt32 scanNo = 0;
            // Scans past the end are clamped to the last scan and then made 0-based.
            if (curScanNo > this._gcmsStatus._total_scan_no)
            {
                curScanNo = this._gcmsStatus._total_scan_no;
            }

            if (curScanNo > 0)
            {
                curScanNo--;
            }

            // セグメントの判別
            Int16 NowSegment = 1;
            Int32 loopIndex = 0;

            for (loopIndex = 0; loopIndex < this._gcmsStatus._total_Segment; ++loopIndex)
            {
                // Stops at the first segment starting after the scan. The index equals the 1-based
                // number of the segment holding the scan, because segment 0 starts at scan 0.
                if (curScanNo < this._gcmsStatus._SegmentInfo[loopIndex]._startScan)
                {
                    NowSegment = (Int16)loopIndex;
                    break;
                }
            }

            // keep NowSegment = m_sTotalSegment loopIndex == m_sTotalSegment
            if (loopIndex == this._gcmsStatus._total_Segment)
            {
                NowSegment = this._gcmsStatus._total_Segment;
            }
            if (NowSegment > 0 && NowSegment <= this._gcmsStatus._total_Segment)
            {
                Int32 lTopScan = (Int32)this._gcmsStatus._SegmentInfo[NowSegment - 1]._startScan;
                Int16 sGroup = this._gcmsStatus._SegmentInfo[NowSegment - 1]._totalGroup;
                if (sGroup > 0)
                {
                    // Position within the segment, moved one loop forward or back; direction 0
                    // snaps to the current loop.
                    Int32 lTmp = (Int32)(curScanNo - lTopScan);
                    if (direction > 0)
                    {
                        lTmp += sGroup;
                    }
                    else if (direction < 0)
                    {
                        lTmp -= sGroup;
                    }
                    // Integer division gives the loop index, clamped to the segment's loops. For
                    // example, offset 7 with 3 events moving forward gives (7 + 3) / 3 = 3, so
                    // loop 3.
                    Int32 lLoop = lTmp / sGroup;
                    // Loops are clamped to 0 through totalLoop - 1 inside the segment.
                    if (lLoop < 0)
                    {
                        lLoop = 0;
                    }
                    else if (lLoop >= this._gcmsStatus._SegmentInfo[NowSegment - 1]._totalLoop)
                    {
                        lLoop = (Int32)(this._gcmsStatus._SegmentInfo[NowSegment - 1]._totalLoop) - 1;
                    }

                    // For example, a segment starting at 0-based scan 100 with 3 events and loop
                    // index 3 gives 100 + 9 + 1 = 110.
                    scanNo = (UInt32)(lTopScan + lLoop * sGroup + 1);
                }
            }

            return scanNo;
        }

        /// <summary>
        /// Fetches the load-format object by its type name and asks it for the spectrum form.
        /// Returns E_FAIL when the object cannot be obtained.
        /// </summary>
        internal IoModuleResult GetSpcForm(out MassSpcForm specForm)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;
            specForm = null;
            Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject massDataLoadFormatObj = this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject") as Calvetix.LabSolutions.IO.MassDataLoadFormat.MassDataLoadFormatObject;
            if (massDataLoadFormatObj != null)
            {
                result = massDataLoadFormatObj.GetSpcForm(out specForm);
            }

            return result;
        }

        /// <summary>
        /// Returns the 1-based scan group of a 1-based event at a time, using the parameter
        /// windows. Returns 0 when the parameters are missing or the event does not exist in that
        /// segment.
        /// </summary>
        internal Int16 GetScanGroupFromRTEvent(Int32 rt, Int16 eventNo)
        {
            Int16 ScanGroup = 0;

            GcmsParametersObject msParam = this.LoadMassParameters();
            if (null == msParam)
            {
                return 0;
            }

            // 0 or less means the first event.
            if (0 >= eventNo)
            {
                eventNo = 1;
            }

            SGcmsMsParam sMsParam = msParam.GetMsParamRef();
            if (null == sMsParam)
            {
                return 0;
            }

            AcqModes sCondition = sMsParam.AcqMode;

            // Number of scan groups defined in the parameters.
            Int16 scanGrp = msParam.GetScanGroupMax();
            Int32 iTopTime, iEndTime;

            Int16 loopIndex = 0;

            for (; loopIndex < scanGrp; ++loopIndex)
            {
                if ((AcqModes.None == sCondition) ||
                     (AcqModes.SIM == sCondition) ||
                     (AcqModes.Triple == sCondition) ||
                    (AcqModes.eScan == sCondition) ||
                    (AcqModes.MixScan == sCondition))
                {
                    // Group windows come from the list that matches the acquisition mode.
                    iTopTime = (Int32)(sMsParam.EscanPrmList[loopIndex].StartTime);	/* iLoopIndex=0の場合 */
                    iEndTime = (Int32)(sMsParam.EscanPrmList[loopIndex].EndTime);
                }
                else if (AcqModes.Hpmf == sCondition)
                {
                    iTopTime = (Int32)(sMsParam.HpmfPrm[loopIndex].StartTime);	/* iLoopIndex=0の場合 */
                    iEndTime = (Int32)(sMsParam.HpmfPrm[loopIndex].EndTime);
                }
                else
                {
                    iTopTime = (Int32)(sMsParam.ProfPrm[loopIndex].StartTime);	/* iLoopIndex=0の場合 */
                    iEndTime = (Int32)(sMsParam.ProfPrm[loopIndex].EndTime);
                }

                // A time inside a group's window, or before it, selects that group. Since windows
                // are scanned in order, a time in a gap picks the next group.
                if (((iTopTime <= rt) && (iEndTime > rt)) || (rt < iTopTime))
                {
                    Int16 sSeg;
                    Int16 sEvent;

                    // Translates the matching group to its segment, so the event can be checked
                    // against that segment's event count.
                    IoModuleResult result = msParam.ScanGroup2SegmentEvent((Int16)(loopIndex + 1), out sSeg, out sEvent);
                    if (Tool.Succeeded(result))
                    {
                        // An event beyond that segment's count makes the lookup fail.
                        if (msParam.GetEventCount(sSeg) < eventNo)
                        {
                            result = IoModuleResult.E_INVALIDARG;
                        }
                    }

                    if (Tool.Succeeded(result))
                    {
                        // The result is 1-based: the matching group index plus the event number.
                        // An event beyond the segment's event count yields 0, which callers report
                        // as E_NOEVENTORMASS.
                        ScanGroup = (Int16)(loopIndex + eventNo);
                        break;
                    }
                    else
                    {
                        ScanGroup = 0;
                        break;
                    }
                }
            }

            // Times after every window fall to the last scan group.
            if (loopIndex == scanGrp)
            {
                // After every window the last group is returned, regardless of eventNo.
                ScanGroup = scanGrp;
            }

            return ScanGroup;
        }

        /// <summary>
        ///	指定された時刻から、スカンナンバーを得る。
        /// </summary>
        /// <param name="rt">ミリ秒単位の時刻</param>
        /// <param name="scanGroup">スキャングループ</param>
        /// <returns></returns>
        private IoModuleResult get_scan_no(ref UInt32 scanNo, Int32 rt, Int16 scanGroup, bool floor)
        {
            // Converts a time to a 0-based scan within one 0-based scan group. Negative times
            // count as 0, and the group's scans are found from the segment table.
            IoModuleResult result = IoModuleResult.S_OK;

            if (0 > scanNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            UInt32 index;

            if (0 > rt)
            {
                rt = 0;
            }

            if ((null == this._gcmsRetensiontime || null == this._gcmsStatus))
            {
                scanNo = 0;
                return IoModuleResult.E_INVALIDARG;
            }


            // Times before the first recorded scan map to scan index 0.
            if (this._gcmsRetensiontime[0] > rt)
            {
                scanNo = 0;
            }
            else
            {

                UInt32 scanAreaTop;
                UInt32 scanAreaEnd;

                scanAreaTop = scanAreaEnd = 0;

                // First and last 0-based scans of the group. Both must be 0 going in, because
                // GetTopEndScanFromScanGroup fills only zero arguments.
                this.GetTopEndScanFromScanGroup(ref scanAreaTop, ref scanAreaEnd, scanGroup);

                short sGroup = 0;
                // The segment is found from the group, so its event count sets the search step.
                Int16 sSeg = this.GetSegmentNumberFromScanGroup(scanGroup, ref sGroup);

                Int32 sTotalGroup = 1;

                if (0 <= sSeg && this._gcmsStatus._total_Segment > sSeg)
                {
                    // Events per loop in the group's segment; the default of 1 stays when the
                    // segment lookup fails.
                    sTotalGroup = this._gcmsStatus._SegmentInfo[sSeg]._totalGroup;

                }
                // Searches only the scans of the one scan group, stepping by the segment's event
                // count, so scans of other events in the same loop are never matched.
                for (index = (UInt32)(scanAreaTop + sTotalGroup); index <= scanAreaEnd; index += (UInt32)sTotalGroup)
                {
                    if (rt <= this._gcmsRetensiontime[index])
                    {
                        break;
                    }
                }

                // For example, with group scans at 1000 and 1600 ms, a time of 1300 ties and takes
                // the 1000 scan, while 1301 takes the 1600 scan.
                if (index <= scanAreaEnd)
                {
                    if (!floor)
                    {
                        // When rounding, the nearer neighbour wins and a tie goes to the earlier
                        // scan, unless that earlier scan lies before the group's first scan.
                        if ((this._gcmsRetensiontime[index] - rt) >= (rt - this._gcmsRetensiontime[(UInt32)(index - sTotalGroup)]))
                        {
                            if ((UInt32)(index - sTotalGroup) < scanAreaTop)
                            {
                                scanNo = index;
                            }
                            else
                            {
                                scanNo = (UInt32)(index - sTotalGroup);
                            }
                        }
                        else
                        {
                            scanNo = index;
                        }
                    }
                    else
                    {
                        // With floor, the earlier scan is taken unless the time hits a scan
                        // exactly or there is no earlier scan in the group.
                        if (((UInt32)(index - sTotalGroup) < scanAreaTop) || ((this._gcmsRetensiontime[index] - rt) == 0))
                        {
                            scanNo = index;
                        }
                        else
                        {
                            scanNo = (UInt32)(index - sTotalGroup);
                        }
                    }
                }
                else
                {
                    // Times after the group's last scan map to that last scan.
                    scanNo = scanAreaEnd;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the 0-based segment holding a 0-based scan group, or -1 with no header. For
        /// example, with event counts 2, 3 and 1, group 3 is in segment 1, and prevScanGroup, if
        /// passed as 0, becomes 2.
        /// </summary>
        private Int16 GetSegmentNumberFromScanGroup(Int16 scanGroup, ref Int16 prevScanGroup)
        {
            Int16 loopIndex;
            Int16 group = 0;

            if (null == this._gcmsStatus)
            {
                return -1;
            }

            for (loopIndex = 0; loopIndex < this._gcmsStatus._total_Segment; loopIndex++)
            {
                // A segment owns scan groups from the running total up to that total plus its
                // event count. The first segment whose range passes the group is returned;
                // prevScanGroup receives the first group of that segment only if it was 0.
                if (this._gcmsStatus._SegmentInfo[loopIndex]._totalGroup + group > scanGroup)
                {
                    if (0 == prevScanGroup)
                    {
                        prevScanGroup = group;
                    }
                    return loopIndex;
                }

                group += this._gcmsStatus._SegmentInfo[loopIndex]._totalGroup;
            }

            if (0 == prevScanGroup)
            {
                prevScanGroup = group;
            }

            // Groups beyond the last segment fall back to the last segment.
            return (Int16)(this._gcmsStatus._total_Segment - 1);
        }

        /// <summary>
        /// Returns the 0-based global scan group of a segment's first event, which is the sum of
        /// the event counts of all earlier segments.
        /// </summary>
        private Int16 GetTopScanGroupInSegment(Int16 segment)
        {
            Int16 loopIndex;
            Int16 group = 0;

            for (loopIndex = 0; loopIndex < segment; loopIndex++)
            {
                group += this._gcmsStatus._SegmentInfo[loopIndex]._totalGroup;
            }

            return group;
        }

        /// <summary>
        /// Fills the first and last 0-based scans of one 0-based scan group and returns its 0-based
        /// segment, or -1 when the group has no segment.
        /// </summary>
        private Int16 GetTopEndScanFromScanGroup(ref UInt32 start, ref UInt32 end, Int16 scanGroup)
        {
            Int16 sGroup = 0;

            Int16 sSeg = this.GetSegmentNumberFromScanGroup(scanGroup, ref sGroup);
            if (0 > sSeg || this._gcmsStatus._total_Segment <= sSeg)
            {
                return -1;
            }

            SGcmsSegmentInfo segInfo = this._gcmsStatus._SegmentInfo[sSeg];
            // トップスキャン
            UInt32 TOP = segInfo._startScan;
            // ラストスキャン
            UInt32 END = 0;

            // The segment's last scan is the one before the next segment's first scan, or the
            // run's last scan for the final segment.
            if (this._gcmsStatus._total_Segment - 1 == sSeg)
            {
                END = this._gcmsStatus._total_scan_no - 1;
            }
            else
            {
                END = (UInt32)(this._gcmsStatus._SegmentInfo[sSeg + 1]._startScan - 1);
            }

            // The group's first scan is the segment start plus the group's position within the
            // segment. For example, group 5 in a segment whose groups start at 3 gives an offset
            // of 2.
            UInt32 TOPTMP = (UInt32)(TOP + (scanGroup - sGroup));

            // start and end are filled only when passed in as 0, so callers must zero them first.
            if (0 == start)
            {
                start = TOPTMP;
            }

            if (0 == end)
            {
                // For example, a segment covering scans 100 to 221 with 3 events and 40 loops
                // gives group position 0 the range 100 to 217. 122 - 120 leaves 2 extra scans, so
                // positions 0 and 1 get one more, and position 0 ends at 220.
                end = (UInt32)(TOPTMP + (segInfo._totalLoop - 1) * segInfo._totalGroup);
                // Scans left over after the last complete loop form a partial final loop. Groups
                // whose position falls within that remainder get one extra scan at the end.
                UInt32 tempRemainingGroup = (UInt32)(END - TOP + 1 - segInfo._totalLoop * segInfo._totalGroup);
                if ((0 < tempRemainingGroup) &&
                     (scanGroup - this.GetTopScanGroupInSegment(sSeg) < tempRemainingGroup))
                {
                    end += (UInt32)(segInfo._totalGroup);
                }
            }

            return sSeg;
        }

        /// <summary>
        /// Moves a 0-based scan to the scan of the requested 0-based group in the same loop. Scans
        /// already in that group, and scans in segments with one event, are returned unchanged.
        /// </summary>
        private UInt32 CorrectScanInSameRoop(UInt32 scanNo, Int16 scanGroup)
        {
            UInt16 tempScanGrpNo = 0;
            Int16 tmpScanGroup = this.GetScanGroupNumber(scanNo, ref tempScanGrpNo);
            if (scanGroup == tmpScanGroup)
            {
                return scanNo;
            }


            UInt32 correctedScanNo;

            Int16 dummyScanGrp = 0;
            Int16 tmpSeg = this.GetSegmentNumberFromScanGroup(scanGroup, ref dummyScanGrp);

            if (1 == this._gcmsStatus._SegmentInfo[tmpSeg]._totalGroup)
            {
                correctedScanNo = scanNo;
            }
            else
            {
                SGcmsSegmentInfo segInfo = this._gcmsStatus._SegmentInfo[tmpSeg];
                UInt32 startScanNo = this._gcmsStatus._SegmentInfo[tmpSeg]._startScan;
                // Snaps a scan to the same loop but to the requested group: it rounds down to the
                // loop's first scan and then adds the group's position in the segment. For
                // example, segment start 100, 3 groups, scan 107 and group position 2 give 100 + 6
                // + 2 = 108.
                correctedScanNo = (UInt32)(startScanNo + (scanNo - startScanNo) / segInfo._totalGroup * segInfo._totalGroup + (scanGroup - dummyScanGrp));
            }

            return correctedScanNo;
        }

        /// <summary>
        /// 与えられた修正前のスキャン番号を修正する
        /// </summary>
        /// <param name="startScanNo">修正前のスキャン開始番号</param>
        /// <param name="endScanNo">修正前のスキャン終了番号</param>
        /// <param name="correctStartNo">修正後のスキャン開始番号</param>
        /// <param name="correctEndNo">修正後のスキャン終了番号</param>
        /// <returns>修正後の総数</returns>
        private UInt32 CorrectScanNumber(UInt32 startScanNo, UInt32 endScanNo, ref UInt32 correctStartNo, ref UInt32 correctEndNo)
        {
            ///短い時間モード対応
            /// オ		オ
            /// (N)	wait	(M*k+N)
            /// オ		オ
            /// ・・・・・・・・wait・・・・・・・・オ
            /// (0)	wait	(M)	wait	(2M)	wait …… (k*M)
            /// ○		オ
            /// S0	On	S1オ
            /// SCANグループ
            /// <<測定例>>
            /// k = scangroupNo
            /// m = scanNo
            /// M = scanInterval
            /// N = connectさせたいscanのscanNo
            /// 0scangroupの時
            ///	S		N
            /// groupNo	  0     1   2   3    4   5    6   7   8   9    10	
            /// ---------------------------------------------------------------------------------
            ///	no		  1     2   3   4    5	  6    7   8   9   10   11
            /// S1		  ○   wait ○wait ○ wait○ wait○wait○wait○wait○wait○
            /// S0	     ○wait○wait○ wait○wait ○wait○ wait○wait○wait○wait

            /// 1skipの時
            ///	S		N
            /// groupNo	  0     1   2   3    4   5    6   7   8   9    10	
            /// ---------------------------------------------------------------------------------
            ///	no		  1     2   3   4    5	  6    7   8   9   10   111
            /// S1		  ○   wait ○ wait○ wait  オ    オ   オ   オ   オ   オ
            /// S0	     オ  ○  wait ○ wait○  wait オ   オ   オ   オ   オ
            /// 		   

            //ブロック追加に伴ってscanNoの計算方法を変更　m_scanGroupMaxを考慮してGetTopEndScanFromScanGroup関数を追加する ただし、m_scanGroupMax == m_totalSegmentの時はCorrectScanNumberは元の方法でscanNoの計算を行う
            // !m_mode.sccanGroupMax == m_segmentnum  : GetScanGrpNumberと同じ計算方法でアルゴリズムを組み立てる
            // if m_mode.sccanGroupMax == m_segmentnum: 従来のm_bQuantの判定を戻す

            correctStartNo = 0;
            // Snaps a 0-based scan range to the scans of one scan group and returns how many
            // chromatogram points it holds; the snapped bounds go out through the ref arguments.
            correctEndNo = 0;

            // Both ends 0 means the whole run: scan indices 0 to total - 1, one point per scan.
            if (0 == startScanNo && 0 == endScanNo)
            {
                correctStartNo = 0;

                if (this._gcmsStatus._total_scan_no > 0)
                {
                    correctEndNo = this._gcmsStatus._total_scan_no - 1;
                }

                return this._gcmsStatus._total_scan_no;
            }

            // A reversed range is swapped first.
            if (startScanNo > endScanNo)
            {
                UInt32 swap = startScanNo;
                startScanNo = endScanNo;
                endScanNo = swap;
            }

            UInt16 tempScanGrpMax = 0;

            // The group of the start scan decides how both bounds are snapped.
            Int16 scanGroup = this.GetScanGroupNumber(startScanNo, ref tempScanGrpMax);

            UInt32 correctedScanNumber = 0;

            // When every segment has a single group, bounds come from the scan group index.
            // Otherwise (more than one group in some segment), bounds are snapped to the group's
            // scans and points are counted per loop.
            if (this._gcmsStatus._total_scan_group == this._gcmsStatus._total_Segment) //quant
            {

                if (scanGroup == tempScanGrpMax - 1)
                {
                    correctStartNo = startScanNo;
                    correctEndNo = endScanNo;
                }
                else if (scanGroup < tempScanGrpMax - 1)
                {
                    correctStartNo = startScanNo;

                    // For example, with the next group starting at scan 300, an end of 450 becomes
                    // 299.
                    if (endScanNo >= this._gcmsScanIndex[(UInt32)(scanGroup + 1)])
                    {
                        correctEndNo = (UInt32)(this._gcmsScanIndex[(UInt32)(scanGroup + 1)] - 1);
                    }
                    else
                    {
                        correctEndNo = endScanNo;
                    }
                }
                else
                {
                    if (startScanNo < this._gcmsStatus._total_scan_no)
                    {
                        correctStartNo = startScanNo;
                    }
                    else
                    {

                        correctStartNo = this._gcmsStatus._total_scan_no;
                    }

                    correctEndNo = endScanNo;
                }

                // The end is clamped to the last recorded scan.
                if (correctEndNo > this._gcmsStatus._total_scan_no - 1)
                {
                    correctEndNo = this._gcmsStatus._total_scan_no - 1;
                }

                // One point per scan in this layout.
                correctedScanNumber = correctEndNo - correctStartNo + 1;
            }
            else
            {
                //Qual
                UInt32 tempScanAreaTop = 0;
                UInt32 tempScanAreaEnd = 0;

                // Qualitative layout: both bounds are snapped to the group's own scans.
                Int16 segno = this.GetTopEndScanFromScanGroup(ref tempScanAreaTop, ref tempScanAreaEnd, scanGroup);

                if (startScanNo < tempScanAreaTop)
                {
                    correctStartNo = tempScanAreaTop;
                }
                else
                {
                    // A start scan inside the group's range moves to that group's scan in the same
                    // loop.
                    correctStartNo = this.CorrectScanInSameRoop(startScanNo, scanGroup);
                }

                if (endScanNo > tempScanAreaEnd)
                {
                    correctEndNo = tempScanAreaEnd;
                }
                else
                {
                    correctEndNo = this.CorrectScanInSameRoop(endScanNo, scanGroup);
                }

                if (correctStartNo > correctEndNo)
                {
                    ref UInt32 swap1 = ref correctStartNo;
                    ref UInt32 swap2 = ref correctEndNo;

                    int swap = 0;
                    swap1 = (UInt32)swap;
                    swap2 = (UInt32)swap;

                }

                // The point count is the number of loops between the snapped scans. For example,
                // scans 102 and 111 with 3 groups give 9 / 3 + 1 = 4 points.
                correctedScanNumber = (UInt32)((correctEndNo - correctStartNo) / this._gcmsStatus._SegmentInfo[segno]._totalGroup + 1);
            }

            return correctedScanNumber;
        }

        /// <summary>
        /// Returns the 0-based segment holding a 0-based scan; scans past the last segment's start
        /// give the last segment.
        /// </summary>
        private Int16 GetSegmentNumberFromScan(UInt32 scanNo)
        {
            Int32 UMAX = this._gcmsStatus._total_Segment - 1;
            Int32 i;

            // Each test compares with the next segment's start, so the last segment is never
            // tested and takes every scan after it.
            for (i = 0; i < UMAX; i++)
            {
                if (scanNo < this._gcmsStatus._SegmentInfo[i + 1]._startScan)
                {
                    break;
                }
            }

            return (Int16)i;
        }


        /// <summary>
        /// Moves the saturation bit of every point into the flag list and returns the min and max
        /// of the cleaned values over dwPoint points.
        /// </summary>
        private void SetSaturateFlag(MassChromatogramObject massChrom, ref Int32 maxInt, ref Int32 minInt, UInt32 dwPoint)
        {
            UInt32 dwCount;

            byte[] saturateFlag = massChrom.SaturateList;

            Int32 loopMaxInt = Int32.MinValue;
            Int32 loopMinInt = Int32.MaxValue;

            int[] localChromIntList = massChrom.ChromIntList;

            for (dwCount = 0; dwCount < dwPoint; dwCount++)
            {
                // The top bit of each stored intensity is a saturation marker. It is cleared from
                // the value and moved into the per-point flag byte before min and max are taken.
                if ((localChromIntList[dwCount] & SATURATE_FLAG) > 0)
                {
                    localChromIntList[dwCount] &= (Int32)SATURATE_MASK;
                    // Flags are ORed in, so a flag already present stays set.
                    saturateFlag[dwCount] |= SPEC_FLAG_SATURATE;

                }
                loopMinInt = Math.Min(localChromIntList[dwCount], loopMinInt);
                loopMaxInt = Math.Max(localChromIntList[dwCount], loopMaxInt);
            }

            maxInt = loopMaxInt;
            minInt = loopMinInt;

        }

        /// <summary>
        /// Picks the parameter record of one 0-based scan group from the list that matches the
        /// acquisition mode. At most that one ref argument is assigned, with the record or with
        /// null when the group is out of range; the other two keep what the caller passed.
        /// </summary>
        private void GetEachParameter(UInt32 scanGroup, ref SGcmsEscanParam eScanParam, ref SGcmsHpmfParam hpmfParam, ref SGcmsProfileParam profileParam, SGcmsMsParam msParam)
        {
            if ((AcqModes.None == msParam.AcqMode) ||
                 (AcqModes.SIM == msParam.AcqMode) ||
                 (AcqModes.eScan == msParam.AcqMode) ||
                 (AcqModes.MixScan == msParam.AcqMode) ||
                 (AcqModes.Triple == msParam.AcqMode))
            {
                List<SGcmsEscanParam> pEscanPrm = msParam.EscanPrmList;
                // A missing list or a group count of 0 or less gives null.
                if (null == pEscanPrm || 0 >= msParam.EscanGroupMax)
                {
                    eScanParam = null;
                    return;
                }

                // Max以下のscangroup No.を指定すること。

                if (scanGroup >= msParam.EscanGroupMax)
                {
                    eScanParam = null;
                    return;
                }

                // The index must be below both the configured group count and the list length.
                if ((0 <= scanGroup) && (scanGroup < pEscanPrm.Count))
                {
                    eScanParam = pEscanPrm[(int)scanGroup];
                    return;
                }

                eScanParam = null;
            }
            else if (AcqModes.Hpmf == msParam.AcqMode)
            {
                List<SGcmsHpmfParam> pHpmfPrm = msParam.HpmfPrm;
                if (null == pHpmfPrm || 0 >= msParam.HpmfGroupMax)
                {
                    hpmfParam = null;
                    return;
                }

                // Max以下のscangroup No.を指定すること。

                if (scanGroup >= msParam.HpmfGroupMax)
                {
                    hpmfParam = null;
                    return;
                }

                if ((0 <= scanGroup) && (scanGroup < pHpmfPrm.Count))
                {
                    hpmfParam = pHpmfPrm[(int)scanGroup];
                    return;
                }

                hpmfParam = null;
            }
            else if (AcqModes.Profile == msParam.AcqMode)
            {
                List<SGcmsProfileParam> pProfilePrm = msParam.ProfPrm;
                if (null == pProfilePrm || 0 >= msParam.ProfileGroupMax)
                {
                    profileParam = null;
                    return;
                }

                // Max以下のscangroup No.を指定すること。

                if (scanGroup >= msParam.ProfileGroupMax)
                {
                    profileParam = null;
                    return;
                }

                if ((0 <= scanGroup) && (scanGroup < pProfilePrm.Count))
                {
                    profileParam = pProfilePrm[(int)scanGroup];
                    return;
                }

                profileParam = null;
            }
        }

        /// <summary>
        /// Sums the periods of all events in the segment holding the scan, which is the time of one
        /// full loop. Hpmf and Profile runs get 0 with S_OK. Other unlisted modes, or a missing
        /// event record, give QLMRAWD_E_INVALIDACQMODE.
        /// </summary>
        private IoModuleResult get_interval(UInt32 scanNo, ref UInt32 interval, SGcmsMsParam msParam)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            UInt16 dummy = 0;
            Int16 scanGroup = this.GetScanGroupNumber(scanNo, ref dummy);

            Int16 group = 0;
            Int16 segcount = this.GetSegmentNumberFromScanGroup(scanGroup, ref group);

            // 0-based global group of the segment's first event; the loop below visits each event
            // of the segment from there.
            Int32 bias = this.GetTopScanGroupInSegment(segcount);
            interval = 0;

            SGcmsEscanParam eScanParam = null;
            SGcmsHpmfParam hpmfParam = null;
            SGcmsProfileParam profileParam = null;

            if ((AcqModes.None == msParam.AcqMode) ||
                 (AcqModes.eScan == msParam.AcqMode) ||
                 (AcqModes.SIM == msParam.AcqMode) ||
                 (AcqModes.MixScan == msParam.AcqMode) ||
                 (AcqModes.Triple == msParam.AcqMode))
            {
                eScanParam = new SGcmsEscanParam();
                Int32 loopIndex;
                for (loopIndex = 0; loopIndex < this._gcmsStatus._SegmentInfo[segcount]._totalGroup; loopIndex++)
                {
                    this.GetEachParameter((UInt32)(bias + loopIndex), ref eScanParam, ref hpmfParam, ref profileParam, msParam);
                    if (eScanParam == null) //EscanParam == hpmfParam == profileParam == NULL
                    {
                        return IoModuleResult.QLMRAWD_E_INVALIDACQMODE;
                    }

                    // Periods are summed across the segment's events.
                    interval += (UInt32)(eScanParam.Period);
                }
            }
            else if ((AcqModes.Hpmf != msParam.AcqMode) && (AcqModes.Profile != msParam.AcqMode))
            {
                interval = 0;
                return IoModuleResult.QLMRAWD_E_INVALIDACQMODE;
            }

            return result;
        }

        /// <summary>
        /// Reads the time of a 0-based scan directly from the table.
        /// </summary>
        private void get_RT(out Int32 rt, UInt32 scanNo)
        {
            rt = this._gcmsRetensiontime[scanNo];
        }
        /// <summary>
        /// Returns the 0-based event of a 0-based global scan group within its segment. For
        /// example, with event counts 2, 3 and 1, group 4 gives 4 - 2 = 2, the third event of
        /// segment 2.
        /// </summary>
        private Int16 GetEventNumberFromScanGroup(Int16 scanGroup)
        {
            Int32 i;

            // Reduces a global scan group to its 0-based event within the owning segment by
            // subtracting the event counts of earlier segments.
            for (i = 0; i < this._gcmsStatus._total_Segment; i++)
            {
                if (scanGroup < this._gcmsStatus._SegmentInfo[i]._totalGroup)
                {
                    break;
                }

                scanGroup -= this._gcmsStatus._SegmentInfo[i]._totalGroup;
            }

            return scanGroup;
        }

        /// <summary>
        /// Fills the chromatogram's descriptive fields from a 0-based scan range. These are the
        /// transition masses and channel, the 1-based segment and event of the start scan, the loop
        /// interval, and the point count and range. It also sets the start and end times, min and
        /// max, the analysis mode and one time per point.
        /// </summary>
        private IoModuleResult SetOtherItems(MassChromatogramObject massChrom, Int16 chromType, UInt16 mass, UInt16 mrmPrecursorMass, UInt16 massRaw, UInt16 mrmPrecursorMassRaw, Int16 channel, UInt32 totalPoints, UInt32 startScanNo, UInt32 endScanNo, Int32 max, Int32 min, SGcmsMsParam msParam)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            UInt16 dummy = 0;
            // Group of the start scan, 0-based, used for the event number and the mode lookup.
            Int16 scanGroup = this.GetScanGroupNumber(startScanNo, ref dummy);

            // 以下設定値
            massChrom.DetectorID = 17;
            massChrom.ChromType = chromType;
            massChrom.Transition.StartMass = (UInt16)(mass);
            massChrom.Transition.EndMass = (UInt16)(mrmPrecursorMass);
            massChrom.Transition.StartMassRaw = (UInt16)(massRaw);
            massChrom.Transition.EndMassRaw = (UInt16)(mrmPrecursorMassRaw);
            // Channel -1 is stored as 0.
            if (-1 == channel)
            {
                channel = 0;
            }
            massChrom.Transition.Channel = channel;
            // 1-based segment of the start scan.
            massChrom.Transition.Segment = (Int16)(this.GetSegmentNumberFromScan(startScanNo) + 1);

            UInt32 interval = 0;
            // Loop interval of the start scan's segment; its status becomes the method's result.
            result = this.get_interval(startScanNo, ref interval, msParam);

            massChrom.Interval = interval;

            massChrom.TotalPoints = totalPoints;

            // Start and end points are stored 1-based.
            massChrom.StartPoint = (UInt32)(startScanNo + 1);
            massChrom.EndPoint = (UInt32)(endScanNo + 1);

            Int32 rt;
            // Start and end times are read from the table by 0-based scan.
            this.get_RT(out rt, startScanNo);
            massChrom.StartRT = (Int32)(rt);

            Int32 endRt;
            this.get_RT(out endRt, endScanNo);
            massChrom.EndRT = endRt;
            massChrom.MaxInt = max;
            massChrom.MinInt = min;

            massChrom.Transition.Event = (Int16)(this.GetEventNumberFromScanGroup(scanGroup) + 1);

            massChrom.AnalysisMode = (AcqModes)msParam.AcqMode;
            // MixScan and Triple report the start group's own mode when its parameters are found.
            if ((AcqModes.MixScan == msParam.AcqMode) || (AcqModes.Triple == msParam.AcqMode))
            {
                SGcmsEscanParam pEScanParam = new SGcmsEscanParam();
                SGcmsHpmfParam pHpmfParam = null;
                SGcmsProfileParam pProfileParam = null;

                this.GetEachParameter((UInt32)scanGroup, ref pEScanParam, ref pHpmfParam, ref pProfileParam, msParam);

                if (null != pEScanParam)
                {
                    massChrom.AnalysisMode = pEScanParam.AnalMode;
                }
            }

            // Get time list
            Int64 lCount;
            // For example, a start time of 60000 ms and an interval of 500 give point times 60000,
            // 60500 and 61000.
            for (lCount = 0; lCount < totalPoints; lCount++)
            {
                // Point times are extrapolated from the first scan's time at a fixed loop
                // interval, not read per scan.
                massChrom.RetTimeList[(int)lCount] = (Int32)(rt + (UInt32)(interval * lCount));
            }
            return result;
        }

        /// <summary>
        /// Returns the 0-based global scan group of a 0-based scan. When scanGrpMax is passed as 0,
        /// it receives the total group count. On the segment table path, a scan beyond the run
        /// returns the total group count.
        /// </summary>
        private Int16 GetScanGroupNumber(UInt32 scanNo, ref UInt16 scanGrpMax)
        {
            Int16 scanGrp = 0;

            if (0 == scanGrpMax)
            {
                scanGrpMax = 0;
            }

            if (null == this._gcmsStatus)
            {
                return 0;
            }

            Int32 loopIndex;
            Int16 lSeg = this._gcmsStatus._total_Segment;
            Int16 lTotalGrp = (Int16)this._gcmsStatus._total_scan_group;
            // A scan beyond the last segment keeps this default, which equals the total group
            // count.
            Int16 lScan = lTotalGrp;

            if (0 == scanGrpMax)
            {
                scanGrpMax = (UInt16)lTotalGrp;
            }

            // When there is one group per segment, the scan group is found from the stored scan
            // group index. Otherwise the scan is located within its segment, and its group is the
            // scan's position modulo the event count, plus the groups of earlier segments.
            if (lTotalGrp == lSeg && this._gcmsScanIndex != null)
            {
                // For example, with groups starting at 0, 120 and 300, scan 150 stops at index 1,
                // and any scan from 300 on gives the last group.
                for (loopIndex = 0; loopIndex < lTotalGrp; loopIndex++)
                {
                    if (((loopIndex < lTotalGrp - 1) && (this._gcmsScanIndex[(UInt32)(loopIndex + 1)] > scanNo)) ||
                         (loopIndex == lTotalGrp - 1))
                    {
                        break;
                    }
                }
                scanGrp = (Int16)loopIndex;
            }
            else
            {
                Int16 lGrpTotal = 0;
                SGcmsSegmentInfo ppInfo;
                UInt32 lGrpSub = 0;
                // scanNo is reduced by the length of each segment it passes, so it ends as the
                // offset inside its own segment.
                for (loopIndex = 0; loopIndex < lSeg; loopIndex++)
                {
                    ppInfo = this._gcmsStatus._SegmentInfo[loopIndex];
                    if (loopIndex + 1 < lSeg)
                    {
                        lGrpSub = this._gcmsStatus._SegmentInfo[loopIndex + 1]._startScan - ppInfo._startScan;
                    }
                    else
                    {
                        lGrpSub = this._gcmsStatus._total_scan_no - ppInfo._startScan;
                    }

                    if (lGrpSub > scanNo)
                    {
                        // For example, a scan 7 positions into a segment with 3 events and 4
                        // earlier groups is group 7 % 3 + 4 = 5.
                        lScan = (Int16)((scanNo % ppInfo._totalGroup) + lGrpTotal);
                        break;
                    }
                    scanNo -= lGrpSub;
                    lGrpTotal += ppInfo._totalGroup;
                }

                scanGrp = lScan;
            }
            return scanGrp;
        }

        /// <summary>
        /// 時刻作成したRT値から、実HWスキャン番号を取得
        /// </summary>
        /// <param name="scanLoopNo"></param>
        /// <param name="eventNo"></param>
        /// <param name="rt"></param>
        /// <param name="floor"></param>
        /// <returns></returns>
        internal IoModuleResult RTimeToScanLoopEvent(out UInt32 scanLoopNo, out Int16 eventNo, Int32 rt, bool floor)
        {
            // Converts a time to a 1-based scan loop and the 1-based event of the chosen scan. It
            // searches the whole retention time table rather than one scan group.
            scanLoopNo = 0;
            eventNo = 0;
            IoModuleResult result = IoModuleResult.S_OK;

            result = this.LoadStatus();
            if (Tool.Succeeded(result))
            {
                result = this.LoadRetTime();

            }

            if (Tool.Failed(result))
            {
                return result;
            }

            UInt32 scanNo = 0;	//スキャン番号
            uint loopIndex = 0;

            // A linear search finds the first scan at or after the time. Beyond the last scan, the
            // time is accepted only up to the last segment's configured end.
            for (loopIndex = 0; loopIndex < this._gcmsStatus._total_scan_no; ++loopIndex)
            {
                if (rt <= this._gcmsRetensiontime[loopIndex])
                {
                    break;
                }
            }

            // A time after the last scan is accepted only up to the end of the last segment's
            // window, and it then maps to the last scan.
            if (loopIndex == this._gcmsStatus._total_scan_no)
            {
                GcmsParametersObject msParam = this.LoadMassParameters();
                if (null == msParam)
                {
                    return IoModuleResult.E_FAIL;
                }
                if (Tool.Succeeded(result))
                {
                    Int32 lStart, lEnd;
                    // The last segment's configured end bounds the accepted times.
                    result = msParam.GetAnalysisTime(out lStart, out lEnd, this._gcmsStatus._total_Segment);
                    if (Tool.Failed(result))
                    {
                        return result;
                    }
                    if (rt > lEnd)
                    {
                        return IoModuleResult.E_INVALIDARG;
                    }
                }
                scanNo = this._gcmsStatus._total_scan_no;
            }
            else if (rt == this._gcmsRetensiontime[loopIndex])
            {
                // An exact match gives that scan, 1-based.
                scanNo = loopIndex + 1;
            }
            else if (0 == loopIndex)
            {
                // A time before the first scan gives scan 1.
                scanNo = 1;
            }
            else if (floor)
            {
                // With floor, loopIndex is the 1-based number of the scan just before the time.
                scanNo = loopIndex;
            }
            else if (rt - this._gcmsRetensiontime[loopIndex - 1] > this._gcmsRetensiontime[loopIndex] - rt)
            {
                // For example, between scans at 1000 and 1600 ms, 1350 is nearer the later scan
                // and gives loopIndex + 1, while 1300 ties and gives the earlier one.
                scanNo = loopIndex + 1;
            }
            else
            {
                scanNo = loopIndex;
            }

            //scanLoopNoを出力
            result = this.ScanToScanLoop(scanNo, (UInt32)(this._gcmsStatus._total_Segment), ref scanLoopNo);
            if (Tool.Failed(result))
            {
                return result;
            }

            //eventNo
            Int16 sDummy = 0;
            // Event of the chosen scan, 1-based.
            result = this.GetSegmentEventFromScan(ref sDummy, ref eventNo, scanNo);
            return result;
        }

        /// <summary>
        /// 時刻作成したベースライン時間を指定するとScanを割り当て再度RT表示するために使用
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="scanLoopNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        internal IoModuleResult ScanLoopEventToRTime(out Int32 rt, UInt32 scanLoopNo, Int16 eventNo)
        {
            // Converts a 1-based scan loop and event to the time of that scan.
            rt = 0;
            IoModuleResult result = IoModuleResult.S_OK;

            UInt32 scanNo = 0;

            result = this.ScanLoopEventToScan(scanLoopNo, eventNo, ref scanNo);
            if (Tool.Failed(result))
            {
                return result;
            }

            result = this.ScanToRTime(out rt, scanNo);

            return result;
        }

        /// <summary>
        ///	対象のスキャン列と標準波形を比較して新しいRTリストを作る
        /// </summary>
        /// <param name="newRtList">イベントごとをConnectしたRT</param>
        /// <param name="rtList">デフォルトSegを元にConnectしたRT</param>
        /// <param name="standardRt"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        internal IoModuleResult ConvertToRTimeForSpecifiedEvent(out List<Int32> newRtList, List<Int32> rtList, Int32 standardRt, Int16 eventNo)
        {
            // Converts each time in rtList to the time of the matching loop on the event connected
            // to eventNo, relative to the segment holding standardRt. Times before that segment,
            // times when it is the last segment, times in later segments and times inside it each
            // use their own conversion, tested in that order. The output list keeps the input
            // order.
            newRtList = new List<Int32>();
            IoModuleResult result = IoModuleResult.S_OK;
            Int16 segmentMax = this.GetSegmentMax();
            Int16 std_segNo;
            result = this.RTimeToSegment(out std_segNo, standardRt);
            if (Tool.Failed(result))
            {
                return result;
            }
            // 0-based index of the reference segment in the header's table.
            Int32 stdSegIndex = std_segNo - 1;
            foreach (Int32 beforeRt in rtList)
            {
                Int16[] connectEventList = null;
                Int32 afterRt = 0;
                // Each time is classed as before, inside, or after the reference segment, and the
                // last segment has its own case. Connection lists are built only for the before
                // and after cases.
                if (this._gcmsStatus._SegmentInfo[stdSegIndex]._startRT > beforeRt)
                {
                    // One entry per segment at index segment minus 1, filled for segments 1 to
                    // segmentMax.
                    connectEventList = new Int16[segmentMax];
                    this.GetConnectedEventList(connectEventList, segmentMax, std_segNo, eventNo);
                    this.ConvertRTForSpecifiedEventByRtPattern((Int16)RtPatternKinds.RtBeforeStdSeg, connectEventList,
                        beforeRt, out afterRt, std_segNo, eventNo);
                }
                else if (std_segNo == segmentMax)
                {
                    // No connection list is built for this pattern, and that branch does not read
                    // one.
                    this.ConvertRTForSpecifiedEventByRtPattern((Int16)RtPatternKinds.RtArroundStdSeg, connectEventList,
                        beforeRt, out afterRt, std_segNo, eventNo);
                }
                else if (this._gcmsStatus._SegmentInfo[stdSegIndex + 1]._startRT <= beforeRt)
                {
                    connectEventList = new Int16[segmentMax];
                    this.GetConnectedEventList(connectEventList, segmentMax, std_segNo, eventNo);
                    this.ConvertRTForSpecifiedEventByRtPattern((Int16)RtPatternKinds.RtAfterStdSeg, connectEventList,
                        beforeRt, out afterRt, std_segNo, eventNo);
                }
                else
                {
                    this.ConvertRTForSpecifiedEventByRtPattern((Int16)RtPatternKinds.RtInStdSeg, connectEventList,
                        beforeRt, out afterRt, std_segNo, eventNo);
                }
                newRtList.Add(afterRt);
            }
            return result;
        }

        /// <summary>
        /// 接続Groupリストを取得
        /// </summary>
        /// <param name="connectEventList"></param>
        /// <param name="maxGroup"></param>
        /// <param name="groupNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        internal IoModuleResult GetConnectedEventList(Int16[] connectEventList, Int16 maxGroup, Int16 groupNo, Int16 eventNo)
        {
            // Fills connectEventList with the event connected to eventNo of segment groupNo, for
            // every segment from 1 to maxGroup. Returns E_FAIL without parameters.
            GcmsParametersObject cmsParam = this.LoadMassParameters();
            if (cmsParam == null)
            {
                return IoModuleResult.E_FAIL;
            }

            return cmsParam.Tool_GetConnectChromInfoByCMSParameters(maxGroup, groupNo, eventNo,
                1, maxGroup, ref connectEventList);
        }

        /// <summary>
        /// RTパターン別イベント指定RT変換
        /// </summary>
        /// <param name="pattern"></param>
        /// <param name="connectEventList"></param>
        /// <param name="beforeRt"></param>
        /// <param name="afterRt"></param>
        /// <param name="standardGroupNo"></param>
        /// <param name="convertEventNo"></param>
        /// <returns></returns>
        internal IoModuleResult ConvertRTForSpecifiedEventByRtPattern(Int16 pattern, Int16[] connectEventList, Int32 beforeRt,
                                                        out Int32 afterRt, Int16 standardGroupNo, Int16 convertEventNo)
        {
            // Converts one time to the time of a loop on a connected event, by pattern. Each
            // branch goes from time to loop with floor rounding and then back to a time on the
            // chosen event.
            IoModuleResult result = IoModuleResult.S_OK;
            afterRt = 0;
            UInt32 scanLoopNo = 0;
            Int16 tempEventNo = 0;
            if (pattern == (Int16)RtPatternKinds.RtBeforeStdSeg) // 基準Segより前の時刻　基準Segがすっ飛ばされる可能性あり
            {
                Int16 beforeSegNo;
                if (Tool.Succeeded(result = this.RTimeToSegment(out beforeSegNo, beforeRt)))
                {
                    // Starts at the reference segment and moves one segment back for each
                    // connected earlier segment.
                    Int16 tempGrpNo = standardGroupNo;
                    // Walks backward from the reference segment while each earlier segment has a
                    // connected event, stopping at the time's own segment or at the first gap.
                    for (Int16 tempConnect = (Int16)(standardGroupNo - 1); tempConnect >= beforeSegNo; tempConnect--)
                    {
                        // The list is indexed by segment minus 1.
                        if (connectEventList[tempConnect - 1] == 0)
                        {
                            break;
                        }
                        tempGrpNo--;
                    }
                    // When the walk stops short of the time's segment, the first time of the
                    // furthest connected segment is used instead.
                    Int32 tempRT = (beforeSegNo == tempGrpNo) ? beforeRt : (Int32)this._gcmsStatus._SegmentInfo[tempGrpNo - 1]._startRT;
                    // Floor rounding takes the loop at or before the time.
                    if (Tool.Succeeded(result = this.RTimeToScanLoopEvent(out scanLoopNo, out tempEventNo, tempRT, true)))
                    {
                        // The time is read back on the event connected in the furthest reachable
                        // segment.
                        result = this.ScanLoopEventToRTime(out afterRt, scanLoopNo, connectEventList[tempGrpNo - 1]);
                    }
                }
            }
            else if (pattern == (Int16)RtPatternKinds.RtArroundStdSeg) // 基準Segが含まれる時刻
            {
                Int32 tempRT = 0;
                // Times past the last loop of the event clamp to that loop's time.
                if (Tool.Succeeded(result = this.RTimeToScanLoopEvent(out scanLoopNo, out tempEventNo, this._gcmsStatus._total_time, true)))
                {
                    // Time of the target event on the run's last loop.
                    if (Tool.Succeeded(result = this.ScanLoopEventToRTime(out tempRT, scanLoopNo, convertEventNo)))
                    {
                        if (tempRT >= beforeRt)
                        {
                            if (Tool.Succeeded(result = this.RTimeToScanLoopEvent(out scanLoopNo, out tempEventNo, beforeRt, true)))
                            {
                                result = this.ScanLoopEventToRTime(out afterRt, scanLoopNo, convertEventNo);
                            }
                        }
                        else
                        {
                            afterRt = tempRT;
                        }
                    }
                }
            }
            else if (pattern == (Int16)RtPatternKinds.RtAfterStdSeg) //基準Segより後の時刻
            {
                Int16 beforeSegNo;
                if (Tool.Succeeded(result = this.RTimeToSegment(out beforeSegNo, beforeRt)))
                {
                    Int16 tempGrpNo = standardGroupNo;
                    for (Int16 loopIndex = (Int16)(standardGroupNo + 1); loopIndex <= beforeSegNo; loopIndex++)
                    {
                        if (connectEventList[loopIndex - 1] == 0)
                        {
                            break;
                        }
                        tempGrpNo++;
                    }
                    // When the walk stops short, the first time of the furthest connected segment
                    // is used, and the loop is then moved to that segment's last loop below.
                    Int32 tempRT = (beforeSegNo == tempGrpNo) ? beforeRt : (Int32)this._gcmsStatus._SegmentInfo[tempGrpNo - 1]._startRT;
                    if (Tool.Succeeded(result = this.RTimeToScanLoopEvent(out scanLoopNo, out tempEventNo, tempRT, true)))
                    {
                        if (beforeSegNo != tempGrpNo)
                        {
                            // When stopped short, this moves to the last loop of the furthest
                            // connected segment.
                            scanLoopNo += this._gcmsStatus._SegmentInfo[tempGrpNo - 1]._totalLoop - 1;
                        }
                        result = this.ScanLoopEventToRTime(out afterRt, scanLoopNo, connectEventList[tempGrpNo - 1]);
                    }
                }
            }
            else
            {
                //ScanP Only Mode
                if (Tool.Succeeded(result = this.RTimeToScanLoopEvent(out scanLoopNo, out tempEventNo, beforeRt, true)))
                {
                    // Inside the reference segment the event is used as given.
                    result = this.ScanLoopEventToRTime(out afterRt, scanLoopNo, convertEventNo);
                }
            }
            return result;
        }

        /// <summary>
        /// 開始時刻と終了時刻及びスキャン番号の取得
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <param name="startRT"></param>
        /// <param name="endRT"></param>
        /// <param name="startScanNo"></param>
        /// <param name="endScanNo"></param>
        /// <returns></returns>
        internal IoModuleResult GetStartEndRTScanNo(Int16 segmentNo, Int16 eventNo, out Int32 startRT, out Int32 endRT, out UInt32 startScanNo, out UInt32 endScanNo)
        {
            // Returns the first and last scans, 1-based, of one 1-based segment and event,
            // together with their times. Invalid numbers give E_INVALIDARG.
            startRT = 0;
            endRT = 0;
            startScanNo = 0;
            endScanNo = 0;
            IoModuleResult result = this.LoadStatus();
            // Segment and event are 1-based and must exist in the segment table.
            if (0 >= segmentNo || this._gcmsStatus._total_Segment < segmentNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            SGcmsSegmentInfo segmentInfo = this._gcmsStatus._SegmentInfo[segmentNo - 1];
            if (0 >= eventNo || segmentInfo._totalGroup < eventNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            // 0-based first scan of the event.
            UInt32 setScanNo = (UInt32)(segmentInfo._startScan + eventNo - 1);
            UInt32 segmentScans = 0;
            if (this._gcmsStatus._total_Segment == segmentNo)
            {
                segmentScans = this._gcmsStatus._total_scan_no - segmentInfo._startScan;
            }
            else
            {
                segmentScans = (UInt32)this._gcmsStatus._SegmentInfo[segmentNo]._startScan - segmentInfo._startScan;
            }
            UInt32 endScan = 0;
            // A segment with no loops ends at the event's first scan.
            if (0 == segmentInfo._totalLoop)
            {
                endScan = setScanNo;
            }
            else if ((segmentScans % segmentInfo._totalGroup) < eventNo)
            {
                // For example, a segment of 122 scans with 3 events and 40 loops leaves 2 extra
                // scans. Event 3 (2 < 3) ends in loop 40 at start + 117 + 2, while event 1 ends at
                // start + 120, in the extra partial loop.
                endScan = (UInt32)(segmentInfo._startScan +
                            (segmentInfo._totalLoop - 1) * segmentInfo._totalGroup + (eventNo - 1));
            }
            else
            {
                endScan = (UInt32)(segmentInfo._startScan +
                            segmentInfo._totalLoop * segmentInfo._totalGroup + (eventNo - 1));
            }
            // ScanToRTime takes 1-based scans.
            result = this.ScanToRTime(out startRT, setScanNo + 1);
            if (Tool.Failed(result))
            {
                return result;
            }
            result = this.ScanToRTime(out endRT, endScan + 1);
            if (Tool.Failed(result))
            {
                return result;
            }
            startScanNo = setScanNo + 1;
            endScanNo = endScan + 1;
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 同セグメント内の対象イベント・ベースラインイベントのスキャン接続情報を取得
        /// </summary>
        /// <param name="dicConnectedEvent"></param>
        /// <param name="targetSegmentNo"></param>
        /// <param name="targetEventNo"></param>
        /// <param name="startSegmentNo"></param>
        /// <param name="endSegmentNo"></param>
        /// <returns></returns>
        internal IoModuleResult GetConnectedEventInfo(out Dictionary<Int16, Int16> dicConnectedEvent, Int16 targetSegmentNo,
                                                        Int16 targetEventNo, Int16 startSegmentNo, Int16 endSegmentNo)
        {
            // Builds a dictionary from segment number to the event connected to targetEventNo of
            // targetSegmentNo, for segments startSegmentNo to endSegmentNo. Segments with no
            // connected event are left out.
            dicConnectedEvent = null;
            IoModuleResult result;
            GcmsParametersObject gcmsParameters = this.LoadMassParameters();
            if (null == gcmsParameters)
            {
                return IoModuleResult.E_FAIL;
            }
            Int16[] connectedEventList = new Int16[endSegmentNo - startSegmentNo + 1];
            if (Tool.Succeeded(result = gcmsParameters.Tool_GetConnectChromInfoByCMSParameters(
                this.GetSegmentMax(), targetSegmentNo, targetEventNo, startSegmentNo, endSegmentNo, ref connectedEventList)))
            {
                dicConnectedEvent = new Dictionary<Int16, Int16>();
                // List entries follow segment order starting at startSegmentNo.
                Int16 index = (Int16)startSegmentNo;
                foreach (Int16 eventNo in connectedEventList)
                {
                    // Segments with event 0 have no connected event and are left out of the
                    // dictionary.
                    if (eventNo >= 1)
                    {
                        dicConnectedEvent.Add(index, eventNo);
                    }
                    index++;
                }
            }
            return result;
        }

        /// <summary>
        /// 軸荷電圧参照用、パラメータからCEを取得する
        /// </summary>
        /// <param name="trans"></param>
        internal void SetParamsCEtoTrans(MzTransition trans)
        {
            // Finds the channel of a transition by matching its event and converted start and end
            // masses against the parameters' event list. It then stores the collision energy of
            // that segment, event and channel.
            GcmsParametersObject ioParams = this.LoadMassParameters();
            List<MassEventInfo> events;
            ioParams.GetEventInfo(out events);
            foreach (MassEventInfo evInfo in events)
            {
                // End masses are compared by absolute value, so a negative EndMass still matches.
                if ((evInfo.Event == trans.Event) &&
                    (Calvetix.LabSolutions.IO.Generic.Tool.ConvertAmuUnitToGCMS(evInfo.StartMz) == trans.StartMass) &&
                    (Calvetix.LabSolutions.IO.Generic.Tool.ConvertAmuUnitToGCMS(evInfo.EndMz) == Math.Abs(trans.EndMass)))
                {
                    trans.Channel = evInfo.Channel;
                    break;
                }
            }
            // The collision energy from the parameters is divided by 1000 before storing.
            trans.CE = ioParams.GetCollisionEnergy(trans.Segment, trans.Event, trans.Channel) / 1000d;
        }

        #endregion
    }
}
