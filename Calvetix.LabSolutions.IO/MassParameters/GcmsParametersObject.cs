/*
 * Parses a GC-MS mass-parameter buffer into one in-memory parameter object and answers segment,
 * event, mass-range, polarity, collision-energy and transition queries from it.
 * DeserializeMassParameters must run first. It reads a versioned header and a run of scan group
 * records, each followed by its SIM channel records, into _msPrm, and then resolves the device ID.
 * A detector record is read on first need from a stream inside the configuration child storage and
 * cached in _detectorMS, which the device ID, polarity and ionization queries share. Segment and
 * event numbers are 1-based and map to 1-based record positions, either through each record's
 * stored Segment and Event fields or through a walk that starts a new segment whenever
 * neighbouring records differ in start or end time; the connection helpers build per-segment event
 * lists from these lookups, and GetNewEventNo uses them when a retention time moves to another
 * segment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Text;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.GummInformation;

using IStream = System.Runtime.InteropServices.ComTypes.IStream;

namespace Calvetix.LabSolutions.IO.MassParameters
{
    /// <summary>
    /// The only parsed state is _msPrm and _detectorMS. Nothing here writes parameters back:
    /// IsModified is false, SerializeMassParameters returns E_NOTIMPL and SetParameters returns
    /// E_UNSUPPORTEDFILE.
    /// </summary>
    internal class GcmsParametersObject : MassParametersObject
    {
        /// <summary>
        /// Sixty-four. The display arrays are read with this plus one entries (65 each). The
        /// channel comparison arrays in the connection helper get exactly this many slots, which is
        /// enough because MAX_SIM_CH is also 64.
        /// </summary>
        private const int MASSCLS_CLASSNAME_LENGTH = 64;
        /// <summary>
        /// Switches the record layout and caps readability. A stored version below 10 selects the
        /// older header and record layout, 10 or more selects the newer one, and IsReadable accepts
        /// only 0 through 10.
        /// </summary>
        private const short MSPARAM_VERSION = 10;
        /// <summary>
        /// Upper bound on one scan group's SIM channel count. A larger stored count makes
        /// DeserializeEscanParam throw. Half of it, 32, is the number of bytes skipped when a group
        /// stores no channels.
        /// </summary>
        private const ushort MAX_SIM_CH = 64;
        /// <summary>
        /// Ceiling for the maxGroup argument of Tool_GetConnectChromInfoByCMSParameters; a larger
        /// value returns E_INVALIDARG there.
        /// </summary>
        private const int MAX_SEGMENT = 128;
        /// <summary>
        /// Byte length of the fixed compound-name field that closes each newer-layout scan group
        /// record.
        /// </summary>
        private const int MAX_IDNAME = 128;
        /// <summary>
        /// The old-layout version whose records keep their own stored Segment and Event fields.
        /// Every other old-layout version has them renumbered by position in DeserializeEscanParam.
        /// </summary>
        private const int MSPARAM_VERSION_V001 = 1;
        /// <summary>
        /// The parsed parameter block, null until DeserializeMassParameters runs. Most queries
        /// below dereference it without a null check, so that call has to succeed before them.
        /// </summary>
        private SGcmsMsParam _msPrm = null;
        /// <summary>
        /// Detector record, loaded on first need from the configuration storage and reused
        /// afterwards. It stays null while the storage or stream cannot be opened or read, so every
        /// later caller tries the load again.
        /// </summary>
        private SGcmsDetectorMS _detectorMS = null;
        /// <summary>
        /// Names of the child storage and of the stream inside it that hold the detector record,
        /// used by the three lazy loaders below.
        /// </summary>
        private string STGN_GCMSCONFIGRATION = "GCMS Configuration";
        private const string STMN_DETECTOR_MS = "DetectorMS";

        #region 定数
        /// <summary>
        /// Divisor applied to stored mass values in the XML output of GetParameters; a stored 2000
        /// becomes 100.
        /// </summary>
        private const float MS_UNIT_GCMSSol = 20;       // 数値の単位倍率[x -> x/20]
        /// <summary>
        /// Divisor for collision energies in the XML output. The division is done in float, so 1250
        /// gives 12.5, unlike the integer division in GetCollisionEnergy, which gives 12.
        /// </summary>
        private const float CE_UNIT_GCMSSol = 100;      // CE値の単位倍率[x -> x/100]
        #endregion

        protected string _className = null;
        /// <summary>
        /// Starts at MSID_None and is only changed by DeduceDeviceID, which
        /// DeserializeMassParameters calls after parsing.
        /// </summary>
        protected DeviceIds _deviceID = DeviceIds.MSID_None;
        public override DeviceIds DeviceID { get { return this._deviceID; } }

        /// <summary>
        /// Always false, whatever has been read.
        /// </summary>
        internal override bool IsModified { get { return false; } }

        /// <summary>
        /// -1 means no buffer has been parsed, which IsReadable treats as unreadable.
        /// DeserializeMassParameters overwrites it with the version read from the buffer, and
        /// DeserializeEscanParam reads it to choose between the two record layouts.
        /// </summary>
        private int _streamVersion = -1;

        /// <summary>
        /// GCMSMsParamオブジェクトタイプ
        /// </summary>
        internal enum IonizationType_GCMS
        {
            None = -1,
            /// <summary>
            /// The values 0 to 2 equal the raw IonSource codes that GetPolarity and
            /// GetGCMSInterface switch on; -1 lies outside every code they test.
            /// </summary>
            EI = 0,
            CI = 1,
            NCI = 2
        }

        /// <summary>
        /// GCMSMsParam NCI測定モード
        /// </summary>
        internal enum NCIMode_GCMS
        {
            None = -1,
            /// <summary>
            /// The values 0 to 2 equal the raw NciMode codes that GetPolarity tests when the ion
            /// source code is 2.
            /// </summary>
            SEI = 0,
            NCI = 1,
            SCI = 2
        }

        #region 機器別判定コード
        /// <summary>
        /// Raw device codes compared with the DeviceID of the detector record's Type entry. The
        /// first four map to MSID_GCMSSQ and the fifth maps to MSID_GCMSTQ.
        /// </summary>
        private const ushort DEVICE_QP5000_GCMS = 500;        // QP5000
        private const ushort DEVICE_QP5050_GCMS = 510;        // QP5050
        private const ushort DEVICE_QP5050A_GCMS = 520;       // QP5050A
        private const ushort DEVICE_MSALPHA_GCMS = 530;       // MSALPHA
        private const ushort DEVICE_MSTRIPLE_GCMS = 540;      // MS TQ
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GcmsParametersObject() : base()
        {
            _myStorageName = "";
        }

        /// <summary>
        /// 機器情報から各種情報を取得して_deviceIDを確定する
        /// SGcmsDetectorMSの取得処理をよびだすタイミングで呼ばれることに注意
        /// </summary>
        internal void DeduceDeviceID()
        {
            // Reset first, so that an unknown device code or a detector record that cannot be
            // loaded leaves MSID_None rather than a value from an earlier call.
            _deviceID = DeviceIds.MSID_None;

            // Lazy load: open the configuration child storage, then the detector stream inside it,
            // read the whole stream into memory and parse it. Each step runs only if the one
            // before produced something, so a missing storage or stream leaves _detectorMS null
            // without an error.
            if (null == _detectorMS)
            {
                byte[] detBuf = null;
                IStream detectorMS = null;
                IStorage gcmsCnf = GetChildStorage(STGN_GCMSCONFIGRATION, false);
                if (null != gcmsCnf)
                {
                    detectorMS = CompoundFile.OpenStream(gcmsCnf, STMN_DETECTOR_MS);
                }
                if (null != detectorMS)
                {
                    detBuf = CompoundFile.ReadStream(detectorMS);
                }
                if (null != detBuf)
                {
                    // Parsing works on an in-memory copy of the stream. The reader consumes 114
                    // bytes: two 56-byte device entries and a 2-byte ion source code.
                    using (BinaryReader detReader = new BinaryReader(new MemoryStream(detBuf)))
                    {
                        this._detectorMS = new SGcmsDetectorMS();
                        this.DeserializeDetectorMS(detReader, this._detectorMS);
                    }
                }
                // The stream and the storage are released on every path, including when neither
                // was opened, before the device code is examined.
                CompoundFile.CloseStream(detectorMS);
                detectorMS = null;
                CloseChildStorage(gcmsCnf);
                gcmsCnf = null;
            }

            if (null != this._detectorMS)
            {
                // Any code other than the five constants leaves _deviceID at MSID_None.
                switch (this._detectorMS.Type.DeviceID)
                {
                    case DEVICE_QP5000_GCMS:        // QP5000
                    case DEVICE_QP5050_GCMS:        // QP50
                    case DEVICE_QP5050A_GCMS:       // QP50A
                    case DEVICE_MSALPHA_GCMS:       // MSAlpha
                        this._deviceID = DeviceIds.MSID_GCMSSQ;
                        break;
                    case DEVICE_MSTRIPLE_GCMS:      // MS TQ
                        this._deviceID = DeviceIds.MSID_GCMSTQ;
                        break;
                }
            }
        }

        /// <summary>
        /// IoModule初期化時に呼ばれる
        /// Versionで初期化が正しくできているかチェック
        /// （ロードマネージャでスキャンするタイミングで呼ばれる）
        /// </summary>
        /// <returns></returns>
        internal override bool IsReadable()
        {
            // Accepts versions 0 to 10 inclusive. The initial -1 fails, so an object that was
            // never deserialized reports unreadable. A buffer whose version is above 10 is parsed
            // with the newer layout but is still rejected here.
            return (0 <= this._streamVersion && this._streamVersion <= MSPARAM_VERSION) ? true : false;
        }

        /// <summary>
        /// GetPolarity
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <param name="eventIndex"></param>
        /// <returns></returns>
        public override Polarities GetPolarity(short segmentNo, short eventIndex)
        {
            // Same lazy load of the detector record as in DeduceDeviceID. The segment and event
            // arguments are never consulted, so every event of a run gets the same polarity.
            if (null == this._detectorMS)
            {
                byte[] detBuf = null;
                IStream detectorMS = null;
                IStorage gcmsCnf = GetChildStorage(STGN_GCMSCONFIGRATION, false);
                if (null != gcmsCnf)
                {
                    detectorMS = CompoundFile.OpenStream(gcmsCnf, STMN_DETECTOR_MS);
                }
                if (null != detectorMS)
                {
                    detBuf = CompoundFile.ReadStream(detectorMS);
                }
                if (null != detBuf)
                {
                    using (BinaryReader detReader = new BinaryReader(new MemoryStream(detBuf)))
                    {
                        this._detectorMS = new SGcmsDetectorMS();
                        this.DeserializeDetectorMS(detReader, this._detectorMS);
                    }
                }
                CompoundFile.CloseStream(detectorMS);
                detectorMS = null;
                CloseChildStorage(gcmsCnf);
                gcmsCnf = null;
            }

            Polarities polarity = Polarities.None;

            if (null != this._detectorMS)
            {
                // Ion source codes 0 and 1 give Positive. Code 2 defers to the run-wide NciMode,
                // where only 1 gives Negative and 0 or 2 give Positive. Any other code, or code 2
                // while _msPrm is still null, gives None. For example, IonSource 2 with NciMode 1
                // returns Negative.
                ushort retVal = this._detectorMS.IonSource;
                switch (retVal)
                {
                    case 0:
                        // EI
                        polarity = Polarities.Positive;
                        break;
                    case 1:
                        // CI
                        polarity = Polarities.Positive;
                        break;
                    case 2:
                        // NCI
                        if (null != this._msPrm)
                        {
                            retVal = this._msPrm.NciMode;
                            switch (retVal)
                            {
                                case 0:
                                    // SEI
                                    polarity = Polarities.Positive;
                                    break;
                                case 1:
                                    // NCI
                                    polarity = Polarities.Negative;
                                    break;
                                case 2:
                                    // SCI
                                    polarity = Polarities.Positive;
                                    break;
                                default:
                                    polarity = Polarities.None;
                                    break;
                            }
                        }
                        else
                        {
                            polarity = Polarities.None;
                        }
                        break;
                    default:
                        polarity = Polarities.None;
                        break;
                }
            }

            return polarity;
        }

        /// <summary>
        /// GetGCMSInterface
        /// </summary>
        /// <returns></returns>
        public IonizationType GetGCMSInterface()
        {
            // Lazy-loads the detector record as GetPolarity does, then maps ion source codes 0, 1
            // and 2 to EI, CI and NCI. Any other code, or no record at all, returns
            // IonizationType.None.
            if (null == this._detectorMS)
            {
                byte[] detBuf = null;
                IStream detectorMS = null;
                IStorage gcmsCnf = GetChildStorage(STGN_GCMSCONFIGRATION, false);
                if (null != gcmsCnf)
                {
                    detectorMS = CompoundFile.OpenStream(gcmsCnf, STMN_DETECTOR_MS);
                }
                if (null != detectorMS)
                {
                    detBuf = CompoundFile.ReadStream(detectorMS);
                }
                if (null != detBuf)
                {
                    using (BinaryReader detReader = new BinaryReader(new MemoryStream(detBuf)))
                    {
                        this._detectorMS = new SGcmsDetectorMS();
                        this.DeserializeDetectorMS(detReader, this._detectorMS);
                    }
                }
                CompoundFile.CloseStream(detectorMS);
                detectorMS = null;
                CloseChildStorage(gcmsCnf);
                gcmsCnf = null;
            }

            IonizationType retVal = IonizationType.None;

            if (null != this._detectorMS)
            {
                switch (this._detectorMS.IonSource)
                {
                    case 0:
                        retVal = IonizationType.EI;
                        break;
                    case 1:
                        retVal = IonizationType.CI;
                        break;
                    case 2:
                        retVal = IonizationType.NCI;
                        break;
                    default:
                        break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// GetAnalysisTime
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="segmentNo"></param>
        /// <returns></returns>
        public override IoModuleResult GetAnalysisTime(out int startTime, out int endTime, short segmentNo)
        {
            // Both outputs are zeroed first, so every error return leaves them at 0.
            startTime = 0;
            endTime = 0;

            // segmentNo must lie in 1..GetSegmentMax(). With records whose last stored Segment is
            // 3, segment 4 returns E_INVALIDARG.
            if (0 >= segmentNo) return IoModuleResult.E_INVALIDARG;
            if (segmentNo > GetSegmentMax()) return IoModuleResult.E_INVALIDARG;

            IoModuleResult hr = IoModuleResult.S_OK;

            AcqModes analysisMode = this._msPrm.AcqMode;
            switch (analysisMode)
            {
                case AcqModes.Triple:
                case AcqModes.MixScan:
                case AcqModes.eScan:
                case AcqModes.SIM:
                case AcqModes.Scan:
                    // 対象セグメントの開始／終了時刻を見つける
                    foreach (SGcmsEscanParam clsEscan in this._msPrm.EscanPrmList)
                    {
                        // The first record whose stored Segment equals segmentNo supplies both
                        // times. If none matches, both outputs stay 0 and the result is still
                        // S_OK.
                        if (clsEscan.Segment == segmentNo)
                        {
                            // i-GC/MS Sol単位[x -> x]
                            startTime = clsEscan.StartTime;
                            endTime = clsEscan.EndTime;
                            break;
                        }
                    }
                    break;
                // Hpmf and Profile runs return S_OK with both times left at 0. Any mode not listed
                // returns E_FAIL.
                case AcqModes.Hpmf:
                case AcqModes.Profile:
                    break;
                default:
                    hr = IoModuleResult.E_FAIL;
                    break;
            }

            return hr;
        }

        /// <summary>
        /// DeserializeMassParameters
        /// </summary>
        /// <param name="massParamBuf"></param>
        /// <returns></returns>
        internal override IoModuleResult DeserializeMassParameters(Byte[] massParamBuf)
        {
            // Any exception during parsing is caught and reported as E_UNSUPPORTEDFILE, including
            // reading past the end of a short buffer and a channel count over 64.
            IoModuleResult retStatus = IoModuleResult.E_UNSUPPORTEDFILE;
            try
            {
                this._streamVersion = MSPARAM_VERSION;
                using (BinaryReader reader = new BinaryReader(new MemoryStream(massParamBuf)))
                {
                    this._msPrm = new SGcmsMsParam();
                    // The first two bytes hold the stored version. It selects the layout for this
                    // header and for every scan group record that follows.
                    this._streamVersion = reader.ReadInt16();          // 設定ファイルのバージョン
                    this._msPrm.Version = (short)this._streamVersion;
                    // Both header layouts occupy 30 bytes after the version. The older one starts
                    // with a 2-byte pad where the newer one has NotUseCIDGas. It ends with 6
                    // skipped bytes where the newer one has AttenSingleMS and NextKeyID.
                    if (MSPARAM_VERSION > this._streamVersion)
                    {
                        //  古い形式データ
                        reader.ReadBytes(2);                                //  Dummy
                        this._msPrm.NciMode = reader.ReadUInt16();          //  NCimodeモード
                        this._msPrm.AcqMode = (AcqModes)(reader.ReadUInt16());          //  i-GC/MS分析モード
                        this._msPrm.TpFlag = reader.ReadUInt16();           //  i-GC/MS TPフラグ
                        this._msPrm.EscanGroupMax = reader.ReadUInt16();    //  SCAN分析同時条件数
                        this._msPrm.HpmfGroupMax = reader.ReadUInt16();     //  高感度SCAN分析同時条件数
                        this._msPrm.ProfileGroupMax = reader.ReadUInt16();  //  プロファイルモード分析同時条件数
                        this._msPrm.SolvcutT = reader.ReadInt32();          //  溶媒カット時間（ｓｅｃ）
                        this._msPrm.IonTemp = reader.ReadInt32();           //  イオン源温度（℃）
                        this._msPrm.InstallationParam = reader.ReadUInt16();//  設置環境パラメータ
                        reader.ReadBytes(6);
                    }
                    else
                    {
                        // 新しい形式
                        this._msPrm.NotUseCIDGas = reader.ReadUInt16();     //  未使用
                        this._msPrm.NciMode = reader.ReadUInt16();          //  SEI?NCi?SCIモード
                        this._msPrm.AcqMode = (AcqModes)reader.ReadUInt16();          //  分析モード          0-7 + First Scan
                        this._msPrm.TpFlag = reader.ReadUInt16();           // 未使用
                        this._msPrm.EscanGroupMax = reader.ReadUInt16();    // 繰返し数
                        this._msPrm.HpmfGroupMax = reader.ReadUInt16();     // 未使用（０固定）
                        this._msPrm.ProfileGroupMax = reader.ReadUInt16();  // 未使用（０固定）
                        this._msPrm.SolvcutT = reader.ReadInt32();          // 溶媒カット時間（ｓｅｃ）
                        this._msPrm.IonTemp = reader.ReadInt32();           // イオン源温度（℃）
                        this._msPrm.InstallationParam = reader.ReadUInt16();
                        this._msPrm.AttenSingleMS = reader.ReadUInt16();
                        this._msPrm.NextKeyID = reader.ReadUInt32();        // プリセットキーID
                    }
                    // Twelve more bytes are skipped after either header, so the first scan group
                    // record starts 44 bytes into the buffer (2 version + 30 header + 12).
                    reader.ReadBytes(4);                                // 未使用
                    reader.ReadBytes(4);                                // 未使用
                    reader.ReadBytes(4);                                // 未使用

                    // EscanGroupMax records are read back to back, each followed by its own
                    // channel block. The loop index is passed so that old-layout records can be
                    // renumbered by position.
                    for (ushort nGroup = 0; nGroup < this._msPrm.EscanGroupMax; nGroup++)
                    {
                        SGcmsEscanParam clsEscanParam = new SGcmsEscanParam();
                        this.DeserializeEscanParam(reader, clsEscanParam, nGroup);
                        this._msPrm.EscanPrmList.Add(clsEscanParam);
                    }
                    for (ushort nGroup = 0; nGroup < this._msPrm.HpmfGroupMax; nGroup++)
                    {
                    }
                    for (ushort nGroup = 0; nGroup < this._msPrm.ProfileGroupMax; nGroup++)
                    {
                    }
                }
                // 機器IDを確定
                this.DeduceDeviceID();
                // The device ID is resolved inside the try, so an exception while reading the
                // detector record also turns the result into E_UNSUPPORTEDFILE. S_OK is set only
                // after parsing and the device lookup both finish.
                retStatus = IoModuleResult.S_OK;
            }
            catch (Exception)
            {
            }

            return retStatus;
        }

        /// <summary>
        /// SerializeMassParameters
        /// </summary>
        /// <param name="massParamBuf"></param>
        /// <returns></returns>
        internal override IoModuleResult SerializeMassParameters(out byte[] massParamBuf)
        {
            massParamBuf = null;
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// DeserializeEscanParam
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="escanParam"></param>
        /// <param name="escanCount"></param>
        private void DeserializeEscanParam(BinaryReader reader, SGcmsEscanParam escanParam, ushort escanCount)
        {
            // The layout is chosen from _streamVersion, which DeserializeMassParameters sets
            // before the first call. Versions below 10 use a 588-byte fixed record, and the others
            // use a 524-byte one. Either is followed by the channel block read at the end of this
            // method.
            if (MSPARAM_VERSION > this._streamVersion)
            {
                //  古い形式データ
                escanParam.StartTime = reader.ReadInt32();
                escanParam.EndTime = reader.ReadInt32();
                escanParam.Period = reader.ReadInt32();
                escanParam.ScanTime = reader.ReadInt32();
                escanParam.LowerLimitMass = reader.ReadUInt16();
                escanParam.UpperLimitMass = reader.ReadUInt16();
                escanParam.ScanDirection = reader.ReadUInt16();
                escanParam.ThresholdIntensity = reader.ReadUInt16();
                escanParam.DetHv = reader.ReadInt16();
                escanParam.ProbeHv = reader.ReadInt16();
                escanParam.SimChMax = reader.ReadUInt16();
                escanParam.DetMode = reader.ReadUInt16();
                escanParam.AnalMode = (AcqModes)reader.ReadUInt16();
                reader.ReadBytes(2);                                               // Dummy
                escanParam.TicMcIntscale = reader.ReadInt32();
                escanParam.SpectrumIntscale = reader.ReadInt32();

                // UnmanagedによるbyteをManageの2バイトstructureに格納するマーシャリングが出来ないので4byteで読んで変換する

                // DispChromato 65要素（4バイトずつ読む）
                for (int i = 0; i < MASSCLS_CLASSNAME_LENGTH + 1; i++)
                {
                    // Each of the 65 entries is stored in 4 bytes, and the cast keeps only the low
                    // 8 bits, so a stored 0x00000101 becomes 1. The DispChromato array on the
                    // record must already hold at least 65 entries.
                    var disp = reader.ReadInt32();
                    escanParam.DispChromato[i] = (byte)disp;
                }

                // DispMass 65要素
                for (int i = 0; i < MASSCLS_CLASSNAME_LENGTH + 1; i++)
                {
                    // DispMass and DispMagni are indexed 0 to 64 in both layouts, so the arrays on
                    // SGcmsEscanParam must already hold at least 65 entries.
                    escanParam.DispMass[i] = reader.ReadUInt16();
                }

                // DispMagni 65要素
                for (int i = 0; i < MASSCLS_CLASSNAME_LENGTH + 1; i++)
                {
                    escanParam.DispMagni[i] = reader.ReadUInt16();
                }
                escanParam.Segment = reader.ReadInt16();
                escanParam.Event = reader.ReadInt16();
                reader.ReadBytes(20);                                               // Dummy

                // For any old-layout version other than 1, the stored Segment and Event are
                // replaced by position. The third record read (escanCount 2) becomes segment 3,
                // event 1. Version 1 keeps the values read from the buffer.
                if (0 >= this._msPrm.Version || MSPARAM_VERSION_V001 < this._msPrm.Version)
                {
                    escanParam.Segment = (short)(escanCount + 1);
                    escanParam.Event = 1;
                }
                // When the run-wide mode is Scan or SIM, each record's own AnalMode is overwritten
                // with it, so later per-record mode checks see the run-wide value.
                if (AcqModes.Scan == this._msPrm.AcqMode ||
                    AcqModes.SIM == this._msPrm.AcqMode)
                {
                    escanParam.AnalMode = this._msPrm.AcqMode;
                }
            }
            else
            {
                // 最新フォーマットデータ
                escanParam.StartTime = reader.ReadInt32();                      // Scan開始時間     → 開始時刻[ms]
                escanParam.EndTime = reader.ReadInt32();                        // Scan終了時間     → 終了時刻[ms]
                escanParam.Period = reader.ReadInt32();                         // Scanの間隔       → 間隔値[μs]
                escanParam.ScanTime = reader.ReadInt32();                       // Scan時間 　　　　→ 未使用
                escanParam.LowerLimitMass = reader.ReadUInt16();                // スキャン開始Mass → Mass下限値  [1/msUnit]
                escanParam.UpperLimitMass = reader.ReadUInt16();                // スキャン終了Mass → Mass上限値  [1/msUnit]
                escanParam.ScanDirection = reader.ReadUInt16();                 // スキャン方向     → 使用しない?
                escanParam.ThresholdIntensity = reader.ReadUInt16();            // 閾値             → Threshold値
                escanParam.DetHv = reader.ReadInt16();                          // DET HV値         → DET設定値[*10] ex. (9, 500)[V] → 5,000
                escanParam.ProbeHv = reader.ReadInt16();                        // Probe HV値       → Probe設定値[*1]
                escanParam.SimChMax = reader.ReadUInt16();                      // SIM CH数         → SIM CH数
                escanParam.DetMode = reader.ReadUInt16();                       // Det Mode         → 未使用
                escanParam.AnalMode = (AcqModes)reader.ReadUInt16();            // 分析モード       → 分析モード
                reader.ReadBytes(2);                                            // Dummy
                escanParam.TicMcIntscale = reader.ReadInt32();                  // TIC Y軸指標      → 未使用
                escanParam.SpectrumIntscale = reader.ReadInt32();               // Spectrum Y軸指標 → 未使用
                // In the newer layout, DispChromato is a plain 65-byte array. The 3 pad bytes that
                // follow bring the record offset to 112.
                escanParam.DispChromato = reader.ReadBytes(65);
                reader.ReadBytes(3);                                            // Dummy
                for (int n = 0; n < MASSCLS_CLASSNAME_LENGTH + 1; n++)
                {
                    escanParam.DispMass[n] = reader.ReadUInt16();
                }
                reader.ReadBytes(2);                                            // Dummy
                for (int n = 0; n < MASSCLS_CLASSNAME_LENGTH + 1; n++)
                {
                    escanParam.DispMagni[n] = reader.ReadUInt16();
                }
                reader.ReadBytes(2);                                            // Dummy
                escanParam.Segment = reader.ReadInt16();
                escanParam.Event = reader.ReadInt16();
                escanParam.TargetMass = reader.ReadUInt16();
                reader.ReadBytes(2);                                            // More Dummy
                escanParam.KeyID = reader.ReadUInt32();
                escanParam.Q1Resolution = reader.ReadUInt16();
                escanParam.Q3Resolution = reader.ReadUInt16();
                escanParam.CollisionEnergy = reader.ReadUInt16();
                escanParam.Type = reader.ReadInt16();
                // The compound name fills a fixed 128-byte field converted by Tool.BytesToString.
                // GetParameters writes it out as CompoundName.
                escanParam.szCompName = Tool.BytesToString(reader.ReadBytes(MAX_IDNAME));
            }
            // Checked before any channel is read. A stored count above 64 aborts the whole
            // deserialization instead of reading up to 65535 channel records, and stays within the
            // 64-slot arrays used by the connection helper.
            if (MAX_SIM_CH < escanParam.SimChMax)
            {
                throw new InvalidDataException("SIM channel count exceeds the maximum.");
            }
            // forだけだとSSBP更新し忘れた値が取れる
            if (0 < escanParam.SimChMax)
            {
                // Each channel is a 32-byte record, so a group with 3 channels consumes 96 bytes
                // after its fixed part. With no channels, 64 / 2 = 32 bytes are skipped instead,
                // the size of one channel record.
                for (int n = 0; n < escanParam.SimChMax; n++)
                {
                    SGcmsSimCh clsSim = new SGcmsSimCh();
                    this.DeserializeSimCh(reader, clsSim);
                    escanParam.SimChParamList.Add(clsSim);
                }
            }
            else
            {
                // Dummy
                reader.ReadBytes(MAX_SIM_CH / 2);                               // Bit単位
            }
        }

        /// <summary>
        /// DeserializeSimCh
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="simCh"></param>
        private void DeserializeSimCh(BinaryReader reader, SGcmsSimCh simCh)
        {
            // Reads one 32-byte channel record: four 16-bit values, two 32-bit values (the second
            // cast to short), three 16-bit values and 10 pad bytes.
            simCh.SimMass = reader.ReadUInt16();                        // SIM質量値           => 0.1 amu
            simCh.SimRf = reader.ReadUInt16();                          // SIM RF設定値        => 単位不明
            simCh.MicroScanWidth = reader.ReadUInt16();                 // マイクロスキャン幅  => 未使用
            simCh.SimSamplingTime = reader.ReadUInt16();                // SIM積算時間         => us unit
            simCh.SimBase = reader.ReadInt32();                         // SIMベース値         => Threshold値との比較に使用
            simCh.DispChromato = (short)reader.ReadInt32();             // クロマトグラム表示  => 未使用
            simCh.DispMagni = reader.ReadUInt16();                      // 倍率値(表示用)      => 未使用
            simCh.MRMPrecursorMass = reader.ReadUInt16();               //                     => 単位不明。gcmslabの41.0はmdmsの410である つまり0.1を1amu単位
            simCh.CollisionEnergy = reader.ReadUInt16();                //                     => 単位不明。gcmslabの8.0はmdmsの80であるがmdms上ではそのままで8.0(V)なので0.1を1V単位。MRMのみ使用
            reader.ReadBytes(10);                                       // Dummy
        }

        /// <summary>
        /// DeserializeDeveiceCnf
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="deveiceCnf"></param>
        private void DeserializeDeveiceCnf(BinaryReader reader, SGcmsDeveiceCnf deveiceCnf)
        {
            // Reads one 56-byte device entry: two 16-bit codes, then text fields of 8, 16 and 16
            // bytes converted by Tool.BytesToString, then 12 pad bytes.
            deveiceCnf.DeviceID = reader.ReadUInt16();
            deveiceCnf.UseFlag = reader.ReadUInt16();
            deveiceCnf.RomVersion = Tool.BytesToString(reader.ReadBytes(8));
            deveiceCnf.SerialNo = Tool.BytesToString(reader.ReadBytes(16));
            deveiceCnf.UserID = Tool.BytesToString(reader.ReadBytes(16));
            reader.ReadBytes(12);                                           // Dummy
        }

        /// <summary>
        /// DeserializeDetectorMS
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="detectorMS"></param>
        private void DeserializeDetectorMS(BinaryReader reader, SGcmsDetectorMS detectorMS)
        {
            // The record is two device entries followed by the 16-bit ion source code.
            // DeduceDeviceID reads the DeviceID of the first entry.
            detectorMS.Type = new SGcmsDeveiceCnf();
            this.DeserializeDeveiceCnf(reader, detectorMS.Type);
            detectorMS.Di = new SGcmsDeveiceCnf();
            this.DeserializeDeveiceCnf(reader, detectorMS.Di);
            detectorMS.IonSource = reader.ReadUInt16();
        }

        #region Common

        /// <summary>
        /// GetSegmentMax
        /// </summary>
        /// <returns></returns>
        public short GetSegmentMax()
        {
            // Returns 0 when the run mode is not one of the listed values, or when a scan-group
            // run has no records.
            short segmentMax = 0;
            switch (this._msPrm.AcqMode)
            {
                case AcqModes.Hpmf:
                    // 高速SCAN/SIM
                    segmentMax = (short)this._msPrm.HpmfGroupMax;
                    break;
                case AcqModes.Profile:
                    // プロファイル
                    segmentMax = (short)this._msPrm.ProfileGroupMax;
                    break;
                case AcqModes.Triple:
                case AcqModes.MixScan:
                case AcqModes.eScan:
                case AcqModes.SIM:
                case AcqModes.Scan:
                    // SCAN/SIM/MIX/TRIPLE
                    if (1 <= this._msPrm.EscanGroupMax)
                    {
                        // For the scan-group modes, the count is the stored Segment of the last
                        // record, which relies on records being ordered by segment. Records with
                        // Segments 1, 1, 2, 3 give 3.
                        segmentMax = this.EscanPrmRef(this._msPrm.EscanGroupMax - 1).Segment;
                    }
                    break;
            }

            return segmentMax;
        }

        /// <summary>
        /// GetScanGroupMax()
        /// </summary>
        /// <returns></returns>
        public short GetScanGroupMax()
        {
            // Unlike GetSegmentMax, this returns the raw record count for the scan-group modes.
            // Records with Segments 1, 1, 2 give 3 here but 2 from GetSegmentMax.
            short scanGroupMax = 0;
            switch (this._msPrm.AcqMode)
            {
                case AcqModes.Hpmf:
                    // 高速SCAN/SIM
                    scanGroupMax = (short)(this._msPrm.HpmfGroupMax);
                    break;
                case AcqModes.Profile:
                    // プロファイル
                    scanGroupMax = (short)this._msPrm.ProfileGroupMax;
                    break;
                case AcqModes.Triple:
                case AcqModes.MixScan:
                case AcqModes.eScan:
                case AcqModes.SIM:
                case AcqModes.Scan:
                    // SCAN/SIM/MIX/TRIPLE
                    scanGroupMax = (short)this._msPrm.EscanGroupMax;
                    break;
            }

            return scanGroupMax;
        }

        /// <summary>
        /// GetAcqMode
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <param name="eventIndex"></param>
        /// <returns></returns>
        public override AcqModes GetAcqMode(short segmentNo, short eventIndex)
        {
            // Out-of-range segment or event numbers return None before the mode is looked up. The
            // event range comes from GetEventCount for that segment.
            if (0 >= segmentNo || this.GetSegmentMax() < segmentNo) return AcqModes.None;
            if (0 >= eventIndex || this.GetEventCount(segmentNo) < eventIndex) return AcqModes.None;

            AcqModes acqMode = AcqModes.None;
            AcqModes analysisMode = this._msPrm.AcqMode;
            switch (analysisMode)
            {
                case AcqModes.Hpmf:
                    acqMode = this._msPrm.AcqMode;
                    break;
                case AcqModes.Profile:
                    acqMode = this._msPrm.AcqMode;
                    break;
                // The mixed modes and eScan read a mode per event. The other single-mode runs
                // return the run-wide mode for every event.
                case AcqModes.Triple:
                case AcqModes.MixScan:
                case AcqModes.eScan:
                    // 指定セグメント/イベントのAnalModeを見つける
                    foreach (SGcmsEscanParam clsEscanParam in this._msPrm.EscanPrmList)
                    {
                        // 合致するセグメント／イベント
                        if (clsEscanParam.Segment == segmentNo && clsEscanParam.Event == eventIndex)
                        {
                            // Matches on the record's stored Segment and Event; the first match
                            // wins, and no match leaves None.
                            acqMode = clsEscanParam.AnalMode;
                            break;
                        }
                    }
                    break;
                case AcqModes.SIM:
                    acqMode = this._msPrm.AcqMode;
                    break;
                case AcqModes.Scan:
                    acqMode = this._msPrm.AcqMode;
                    break;
            }

            return acqMode;
        }

        /// <summary>
        /// GetPeriod
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <param name="eventIndex"></param>
        /// <returns></returns>
        internal override int GetPeriod(short segmentNo, short eventIndex)
        {
            // 対象セグメントを見つける  
            // 有るべきイベントが無い場合と戻り値errorの場合がありえる。
            short nTargetGroup = (short)this.ConvertGroupFromSegment(segmentNo, eventIndex);
            // ConvertGroupFromSegment returns a 1-based record number, or 0 for input it cannot
            // place. So 0 maps to a period of 0, and group 2 reads EscanPrmList[1].
            if (0 < nTargetGroup)
            {
                return this._msPrm.EscanPrmList[nTargetGroup - 1].Period;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 未サポート機能チェック
        /// </summary>
        /// <param name="funcCode"></param>
        /// <returns></returns>
        public override bool IsSupported(UInt16 funcCode)
        {
            bool retVal = false;
            // Only the SEGMENT and EVENT bits matter. A funcCode with either bit set returns true
            // whatever other bits it carries, and any other code returns false.
            if ((FuncCode.SEGMENT & funcCode) != 0)
            {
                retVal = true;
            }
            else if ((FuncCode.EVENT & funcCode) != 0)
            {
                retVal = true;
            }
            return retVal;
        }

        #endregion

        #region Chromatogram

        /// <summary>
        /// GetSegmentNo
        /// </summary>
        /// <param name="eventIndex"></param>
        /// <returns></returns>
        internal override short GetSegmentNo(short eventIndex)
        {
            // Every event index maps to segment 1.
            return 1;
        }

        /// <summary>
        /// IsExistEvent
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        internal override bool IsExistEvent(short segmentNo, short eventNo)
        {
            // Both numbers are 1-based. The segment must be at most GetSegmentMax(), and the event
            // at most the number of records stored with that Segment value.
            if( (0 < segmentNo && segmentNo <= GetSegmentMax()) &&
                (0 < eventNo && eventNo <= GetEventCount(segmentNo)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// IsExistSegmentEvent
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        internal override bool IsExistSegmentEvent(short segmentNo, short eventNo)
        {
            return this.IsExistEvent(segmentNo, eventNo);
        }

        /// <summary>
        /// IsExistRtEvent
        /// </summary>
        /// <param name="rt"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        public override bool IsExistRtEvent(Int32 rt, Int16 eventNo)
        {
            List<short> slist;
            
            // ConvertSegmentFromRTime yields exactly one entry, which is 0 when no record's range
            // contains rt. Segment 0 never passes IsExistSegmentEvent, so such times return false.
            if (Tool.Succeeded(this.ConvertSegmentFromRTime(out slist, rt)))
            {
                foreach(short segmentNo in slist)
                {
                    if (this.IsExistSegmentEvent(segmentNo, eventNo))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// GetEScanFromSegmentEvent
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <param name="eScan"></param>
        /// <returns></returns>
        internal bool GetEScanFromSegmentEvent(short segmentNo, short eventNo, ref SGcmsEscanParam eScan)
        {
            bool retVal = false;

            // Uses the same range checks as GetAcqMode, then takes the first record whose stored
            // Segment and Event equal the request. eScan is replaced only on a match.
            if (0 >= segmentNo || GetSegmentMax() < segmentNo) return retVal;

            if (0 >= eventNo ||  GetEventCount(segmentNo) < eventNo) return retVal;

            List<SGcmsEscanParam> lstEscan = this._msPrm.EscanPrmList;
            for (short nGroup = 0; nGroup < this._msPrm.EscanGroupMax; nGroup++)
            {
                if (segmentNo == lstEscan[nGroup].Segment && eventNo == lstEscan[nGroup].Event)
                {
                    eScan = lstEscan[nGroup];
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// GetMassRange
        /// </summary>
        /// <param name="startMz"></param>
        /// <param name="endMz"></param>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        internal override IoModuleResult GetMassRange(ref int startMz, ref int endMz, short segmentNo, short eventNo)
        {
            // Delegates to the six-argument overload and discards the raw pair. That overload
            // writes the same values into both pairs.
            int dummySMx = 0;
            int dummyEMx = 0;

            return this.GetMassRange(ref startMz, ref endMz, ref dummySMx, ref dummyEMx, segmentNo, eventNo);
        }

        /// <summary>
        /// GetMassRawRange
        /// </summary>
        /// <param name="startMzRaw"></param>
        /// <param name="endMzRaw"></param>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        public override IoModuleResult GetMassRawRange(ref int startMzRaw, ref int endMzRaw, short segmentNo, short eventNo)
        {
            // Delegates to the same overload and discards the scaled pair, so the raw values
            // returned equal the scaled ones.
            int dummySMz = 0;
            int dummyEMz = 0;

            return this.GetMassRange(ref dummySMz, ref dummyEMz, ref startMzRaw, ref endMzRaw, segmentNo, eventNo);
        }


        /// <summary>
        /// GetMassRange
        /// </summary>
        /// <param name="startMz"></param>
        /// <param name="endMz"></param>
        /// <param name="startMzRaw"></param>
        /// <param name="endMzRaw"></param>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        private IoModuleResult GetMassRange(ref int startMz, ref int endMz, ref int startMzRaw, ref int endMzRaw, short segmentNo, short eventNo)
        {
            // パラメータチェック
            if (0 >= segmentNo || GetSegmentMax() < segmentNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            if (0 >= eventNo || GetEventCount(segmentNo) < eventNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Placeholder record, replaced by GetEScanFromSegmentEvent on success. On every error
            // return the ref outputs keep the values the caller passed in.
            SGcmsEscanParam eScan = new SGcmsEscanParam();

            // segmentNo + eventNoから設定情報を取得（QTでは、イベントはサポートされていない:1固定）
            if (!this.GetEScanFromSegmentEvent(segmentNo, eventNo, ref eScan))
            {
                return IoModuleResult.E_FAIL;
            }

            IoModuleResult hr = IoModuleResult.S_OK;

            // Seeded so that the first channel replaces both: the max starts at 0 and the min at
            // UInt32.MaxValue.
            UInt32 nSimMx = 0;
            UInt32 nSimMn = UInt32.MaxValue;

            // The mode comes from GetAcqMode. In Scan and SIM runs it is the run-wide mode; in
            // Triple, MixScan and eScan runs it is the record's own AnalMode.
            AcqModes mode = this.GetAcqMode(segmentNo, eventNo);
            switch (mode)
            {
                case AcqModes.NeutralLosScan:
                case AcqModes.PrecursorIonScan:
                case AcqModes.ProductIonScan:
                case AcqModes.Q1Scan:
                case AcqModes.Q3Scan:
                case AcqModes.Scan:
                    // GCMSSlのデータとQTでは単位が異なります。
                    //  GCMSSlは 1/msUnit=1/20なので1000を取るには20000必要
                    {
                        // Scan-type modes return the stored limits unscaled, in the record's own
                        // units, without dividing by MS_UNIT_GCMSSol.
                        startMz = eScan.LowerLimitMass;
                        startMzRaw = startMz;
                        endMz = eScan.UpperLimitMass;  
                        endMzRaw = endMz;
                    }
                    break;
                case AcqModes.Q1Sim:
                case AcqModes.Q3Sim:
                case AcqModes.MRM:
                case AcqModes.SIM:
                    for (short nSimCounter = 0; nSimCounter < eScan.SimChMax; nSimCounter++)
                    {
                        nSimMx = Math.Max(nSimMx, eScan.SimChParamList[nSimCounter].SimMass);
                        nSimMn = Math.Min(nSimMn, eScan.SimChParamList[nSimCounter].SimMass);
                    }
                    // With no channels, the min stays at UInt32.MaxValue and the max at 0, so the
                    // min is pulled down and the range becomes 0 to 0. With SimMass 900 and 1200,
                    // the range is 900 to 1200.
                    if (nSimMn > nSimMx) nSimMn = nSimMx;
                    startMz = (int)nSimMn;
                    startMzRaw = startMz;
                    endMz = (int)nSimMx;
                    endMzRaw = endMz;
                    break;
                default:
                    // Modes not listed above, such as Hpmf and Profile, return E_FAIL with the
                    // outputs unchanged.
                    hr = IoModuleResult.E_FAIL;
                    break;
            }

            return hr;
        }

        /// <summary>
        /// ConvertSegmentFromRTime
        /// </summary>
        /// <param name="segmentList"></param>
        /// <param name="rt"></param>
        /// <returns></returns>
        internal override IoModuleResult ConvertSegmentFromRTime(out List<short> segmentList, Int32 rt)
        {
            // Always returns S_OK and a list with exactly one entry. That entry is 0 when no range
            // contains rt or the run mode is not listed.
            IoModuleResult retStatus = IoModuleResult.S_OK;

            segmentList = new List<short>();
            short gcmsSegmentNo = 0;
            short nGroup;

            AcqModes analysisMode = this._msPrm.AcqMode;
            switch (analysisMode)
            {
                case AcqModes.Hpmf:
                    // 高速SCAN/SIM
                    for (nGroup = 0; nGroup < this._msPrm.HpmfGroupMax; nGroup++)
                    {
                        // Ranges are half-open: rt equal to StartTime matches and rt equal to
                        // EndTime does not. With ranges 0-60000 and 60000-120000, rt 60000 falls
                        // in the second. In Hpmf and Profile runs, the segment is the 1-based
                        // position of the first matching entry.
                        SGcmsHpmfParam hpmf = this._msPrm.HpmfPrm[nGroup];
                        if (rt >= hpmf.StartTime && rt < hpmf.EndTime)
                        {
                            // UInt16
                            gcmsSegmentNo = (short)(nGroup + 1); // 従来はhpmfPrmRef(nGroup).Segment;
                            break;
                        }
                    }
                    break;
                case AcqModes.Profile:
                    // プロファイル
                    // 格納DataがUIntになっているが、Short（負数×）で格納されている
                    // 指定RTに合致するイベント条件を見つける
                    for (nGroup = 0; nGroup < this._msPrm.ProfileGroupMax; nGroup++)
                    {
                        SGcmsProfileParam prof = this._msPrm.ProfPrm[nGroup];
                        if (rt >= prof.StartTime && rt < prof.EndTime)
                        {
                            // UInt16
                            gcmsSegmentNo = (short)(nGroup + 1); // 従来はProfParamRef(nGroup).Segment
                            break;
                        }
                    }
                    break;
                case AcqModes.Triple:
                case AcqModes.MixScan:
                case AcqModes.eScan:
                case AcqModes.SIM:
                case AcqModes.Scan:
                    // SCAN/SIM/MIX/TRIPLE
                    // 指定RTに合致するイベント条件を見つける
                    for (nGroup = 0; nGroup < this._msPrm.EscanGroupMax; nGroup++)
                    {
                        SGcmsEscanParam escan = this._msPrm.EscanPrmList[nGroup];
                        // Scan-group runs return the stored Segment of the first record whose
                        // range contains rt, so overlapping records resolve to the earliest one in
                        // the list.
                        if (rt >= escan.StartTime && rt < escan.EndTime)
                        {
                            gcmsSegmentNo = escan.Segment;
                            break;
                        }
                    }
                    break;
            }
            segmentList.Add(gcmsSegmentNo);
            return retStatus;
        }

        /// <summary>
        /// GetMaxEvents
        /// </summary>
        /// <returns></returns>
        internal override UInt16 GetMaxEvents()
        {
            UInt16 retVal = 0;
            // Sums GetEventCount over segments 1..GetSegmentMax(). With Segments 1, 1, 2 that is 2
            // + 1 = 3. Each count is cast to UInt16 before it is added.
            for (short nSegCounter = 1, nSegmentSave = this.GetSegmentMax(); nSegCounter <= nSegmentSave; nSegCounter++)
            {
                retVal += (UInt16)this.GetEventCount(nSegCounter);
            }
            return retVal;
        }

        #endregion

        /// <summary>
        /// パラメータ取得
        /// </summary>
        /// <param name="xmlInfo"></param>
        /// <param name="paramId"></param>
        /// <returns></returns>
        public override IoModuleResult GetParameters(out string xmlInfo, MassParams paramId)
        {
            xmlInfo = "";
            // At least one of MSParameterInfo and MSInterfaceInfo must be set; otherwise
            // E_INVALIDARG is returned with an empty string. When both are set, the two XML
            // documents are appended one after the other into a single string.
            if (0 == ((MassParams.MSParameterInfo | MassParams.MSInterfaceInfo) & paramId))
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult retStatus = IoModuleResult.S_OK;
            StringBuilder sb = new StringBuilder();
            if (0 != ((MassParams.MSParameterInfo) & paramId))
            {
                XElement MSParameter = new XElement("MSParameter", 
                    new XAttribute("Version", "1.0"));
                // Segments and events are enumerated with RangeAtoB starting at 1, up to the
                // segment count and each segment's event count. Events that
                // ConvertGroupFromSegment cannot place (group 0) are left out, but their Segment
                // element is still written.
                short segmentMax = this.GetSegmentMax();
                foreach (int segmentNo in new RangeAtoB(1, segmentMax))
                {
                    XElement segment = new XElement("Segment");
                    segment.SetAttributeValue("no", (short)segmentNo);
                    short eventMax = this.GetEventCount((short)segmentNo);
                    foreach (int eventNo in new RangeAtoB(1, eventMax))
                    {
                        short nGroup = (short)this.ConvertGroupFromSegment((short)segmentNo, (short)eventNo);
                        if (0 < nGroup)
                        {
                            XElement _event = new XElement("Event");
                            _event.SetAttributeValue("no", (short)eventNo);


                            //AcqMode acqMode
                            AcqModes acqMode = this.GetAcqMode((short)segmentNo, (short)eventNo);
                            // The record index is nGroup - 1 because ConvertGroupFromSegment is
                            // 1-based. EventTime divides the stored Period by 1000.0, so 250000
                            // becomes 250.
                            _event.Add(new XElement("AcqMode", acqMode.ToString()));

                            //EventTime (double)
                            _event.Add(new XElement("EventTime", _msPrm.EscanPrmList[nGroup - 1].Period / (double)1000.0));
                            //StartTime int StartTime[ms]
                            _event.Add(new XElement("StartTime", this._msPrm.EscanPrmList[nGroup - 1].StartTime));
                            //EndTime int StartTime[ms]
                            _event.Add(new XElement("EndTime", this._msPrm.EscanPrmList[nGroup - 1].EndTime));
                            //CompoundName
                            _event.Add(new XElement("CompoundName", this._msPrm.EscanPrmList[nGroup - 1].szCompName));

                            // ここからSIM
                            if (AcqModes.SIM == acqMode)
                            {
                                // SIM events list one Channel per stored channel record, numbered
                                // from 1. StartMz is the channel mass divided by 20 (SimMass 1000
                                // gives 50), and EndMz is fixed at 0.
                                int c = this._msPrm.EscanPrmList[nGroup - 1].SimChParamList.Count;
                                for (int i = 0; i < c; i++)
                                {
                                    XElement channel = new XElement("Channel");
                                    channel.SetAttributeValue("no", i + 1);
                                    // SIM
                                    channel.Add(new XElement("StartMz", _msPrm.EscanPrmList[nGroup - 1].SimChParamList[i].SimMass / MS_UNIT_GCMSSol));
                                    channel.Add(new XElement("EndMz", 0));
                                    _event.Add(channel);
                                }
                            }


                            //AcqMode
                            else if (AcqModes.Scan == acqMode ||
                                    AcqModes.Profile == acqMode)
                            {
                                // Scan and Profile events write a single Channel numbered 0 with
                                // the record's lower and upper limits divided by 20; 1000 and
                                // 12000 give 50 and 600.
                                XElement channel = new XElement("Channel");
                                channel.SetAttributeValue("no", 0);
                                channel.Add(new XElement("StartMz", _msPrm.EscanPrmList[nGroup - 1].LowerLimitMass / MS_UNIT_GCMSSol));
                                channel.Add(new XElement("EndMz", _msPrm.EscanPrmList[nGroup - 1].UpperLimitMass / MS_UNIT_GCMSSol));
                                _event.Add(channel);
                            }
                            else if (AcqModes.Q1Sim == acqMode ||
                                    AcqModes.Q3Sim == acqMode ||
                                    AcqModes.MRM == acqMode)
                            {
                                // Q1Sim and Q3Sim channels put SimMass in StartMz. MRM channels
                                // put the precursor mass in StartMz and SimMass in EndMz. Every
                                // channel in this branch also carries its own CE divided by 100
                                // and the record-level Q1 and Q3 resolutions.
                                int c = this._msPrm.EscanPrmList[nGroup - 1].SimChParamList.Count;
                                for (int i = 0; i < c; i++)
                                {
                                    XElement channel = new XElement("Channel");
                                    channel.SetAttributeValue("no", i + 1);
                                    // SIM
                                    if (AcqModes.Q1Sim == acqMode ||
                                        AcqModes.Q3Sim == acqMode)
                                    {
                                        channel.Add(new XElement("StartMz", _msPrm.EscanPrmList[nGroup - 1].SimChParamList[i].SimMass / MS_UNIT_GCMSSol));
                                        channel.Add(new XElement("EndMz", 0));
                                    }
                                    // MRM
                                    else
                                    {
                                        channel.Add(new XElement("StartMz", _msPrm.EscanPrmList[nGroup - 1].SimChParamList[i].MRMPrecursorMass / MS_UNIT_GCMSSol));
                                        channel.Add(new XElement("EndMz", _msPrm.EscanPrmList[nGroup - 1].SimChParamList[i].SimMass / MS_UNIT_GCMSSol));
                                    }
                                    channel.Add(new XElement("CE", _msPrm.EscanPrmList[nGroup - 1].SimChParamList[i].CollisionEnergy / CE_UNIT_GCMSSol));
                                    // 追加分 Q1 Q3 resolution
                                    channel.Add(new XElement("Q1Resolution", this._msPrm.EscanPrmList[nGroup - 1].Q1Resolution));
                                    channel.Add(new XElement("Q3Resolution", this._msPrm.EscanPrmList[nGroup - 1].Q3Resolution));
                                    _event.Add(channel);
                                }
                            }
                            else if (AcqModes.Q1Scan == acqMode ||
                                    AcqModes.Q3Scan == acqMode ||
                                    AcqModes.NeutralLosScan == acqMode ||
                                    AcqModes.PrecursorIonScan == acqMode ||
                                    AcqModes.ProductIonScan == acqMode)
                            {
                                // Scan-type MS/MS events write one Channel numbered 0 with the
                                // mass limits, the record's TargetMass as AcqModeMz and the
                                // record-level CE. ProductIonScan adds only Q1Resolution, and
                                // PrecursorIonScan adds only Q3Resolution.
                                XElement channel = new XElement("Channel");
                                channel.SetAttributeValue("no", 0);
                                channel.Add(new XElement("StartMz", _msPrm.EscanPrmList[nGroup - 1].LowerLimitMass / MS_UNIT_GCMSSol));
                                channel.Add(new XElement("EndMz", _msPrm.EscanPrmList[nGroup - 1].UpperLimitMass / MS_UNIT_GCMSSol));
                                channel.Add(new XElement("AcqModeMz", _msPrm.EscanPrmList[nGroup - 1].TargetMass / MS_UNIT_GCMSSol));
                                channel.Add(new XElement("CE", _msPrm.EscanPrmList[nGroup - 1].CollisionEnergy / CE_UNIT_GCMSSol));
                                if (AcqModes.ProductIonScan == acqMode)
                                {
                                    channel.Add(new XElement("Q1Resolution", this._msPrm.EscanPrmList[nGroup - 1].Q1Resolution));
                                }
                                else if (AcqModes.PrecursorIonScan == acqMode)
                                {
                                    channel.Add(new XElement("Q3Resolution", this._msPrm.EscanPrmList[nGroup - 1].Q3Resolution));
                                }
                                _event.Add(channel);
                            }

                            segment.Add(_event);
                        }
                    }
                    MSParameter.Add(segment);
                }

                XDocument xdoc = new XDocument(MSParameter);
                sb.Append(xdoc.ToString());

            }
            if (0 != ((MassParams.MSInterfaceInfo) & paramId))
            {
                // Casts the storage object returned for the named type to GummInformationObject
                // and calls GetMassInterfaceObj on it. The MSInterface element written afterwards
                // carries only its Version attribute.
                GummInformationObject fileInfo = ((GummInformationObject)this._fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.GummInformation.GummInformationObject"));
                //制御Module情報1.6のパラメータオブジェクトを取得する。
                fileInfo.GetMassInterfaceObj();

                XElement MSInterface = new XElement("MSInterface",
                    new XAttribute("Version", "1.0"));
                XDocument xdoc = new XDocument(MSInterface);
                sb.Append(xdoc.ToString());
            }

            xmlInfo = sb.ToString();

            return retStatus;
        }

        /// <summary>
        /// GetEventCount
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <returns></returns>
        internal override short GetEventCount(short segmentNo)
        {
            // Hpmf and Profile runs report one event per segment whatever segmentNo is. Scan-group
            // runs count the records whose stored Segment equals segmentNo, so Segments 1, 1, 2
            // give 2 for segment 1 and 0 for segment 5. Other modes give 0.
            short retVal = 0;
            AcqModes analysisMode = this._msPrm.AcqMode;
            switch (analysisMode)
            {
                case AcqModes.Hpmf:
                    // 高速SCAN/SIM
                    retVal = 1;
                    break;
                case AcqModes.Profile:
                    // プロファイル
                    retVal = 1;
                    break;
                case AcqModes.Triple:
                case AcqModes.MixScan:
                case AcqModes.eScan:
                case AcqModes.SIM:
                case AcqModes.Scan:
                    // SCAN/SIM/MIX/TRIPLE
                    // 対象セグメント数をカウント
                    for (ushort nGroup = 0; nGroup < this._msPrm.EscanGroupMax; nGroup++)
                    {
                        if (this.EscanPrmRef(nGroup).Segment == segmentNo)
                        {
                            retVal++;
                        }
                    }
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// GetParentEventNo
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        internal override short GetParentEventNo(short segmentNo, short eventNo)
        {
            // Always 1, whatever segment and event are passed.
            return 1;
        }

        /// <summary>
        /// MtsParamRefを返す
        /// </summary>
        /// <returns></returns>
        public SGcmsMsParam GetMsParamRef()
        {
            // Returns the same object the queries here read, so changes made through it affect
            // them; null before deserialization.
            return this._msPrm;
        }

        /// <summary>
        /// EscanPrmRefを返す
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public SGcmsEscanParam EscanPrmRef(int index)
        {
            // Returns null for indices outside 0..EscanGroupMax-1 instead of throwing.
            // GetSegmentMax, GetEventCount and ScanGroup2SegmentEvent only pass indices inside
            // that range.
            if (0 <= index && index < this._msPrm.EscanGroupMax)
            {
                return this._msPrm.EscanPrmList[index];
            }
            return null;
        }

                /// <summary>
        /// GetTransition
        /// </summary>
        /// <param name="transList"></param>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        internal override IoModuleResult GetTransition(out List<MzTransition> transList, short segmentNo, short eventNo)
        {
            transList = new List<MzTransition>();
            // segmentNo is checked against the record count EscanGroupMax. eventNo is only checked
            // through GetAcqMode, which returns None for an event that does not exist, and that
            // leaves the list empty with S_OK.
            if (0 >= segmentNo || this._msPrm.EscanGroupMax < segmentNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult hr = IoModuleResult.S_OK;

            AcqModes mode = this.GetAcqMode(segmentNo, eventNo);
            if (AcqModes.SIM == mode ||
                AcqModes.MRM == mode ||
                AcqModes.Q1Sim == mode ||
                AcqModes.Q3Sim == mode)
            {
                // Walks the records while counting segment and event numbers itself. A change in
                // start or end time between neighbouring records starts a new segment at event 1;
                // otherwise the event number goes up by one. With record times A, A, B, the
                // records are (1,1), (1,2) and (2,1).
                short _segmentNo = 1;
                short _eventNo = 1;
                for (int i = 0; i < this._msPrm.EscanGroupMax; i++)
                {
                    if (_segmentNo == segmentNo && _eventNo == eventNo)
                    {
                        int channel = this._msPrm.EscanPrmList[i].SimChMax;
                        for (int j = 0; j < channel; j++)
                        {
                            MzTransition trans = new MzTransition();
                            trans.Channel = (short)(j + 1);
                            trans.Segment = segmentNo;
                            trans.Event = eventNo;
                            // MRM channels run from precursor mass to SimMass, while the SIM-type
                            // modes put SimMass first and MRMPrecursorMass second. Both go through
                            // Tool.ConvertAmuUnitFromGCMS, and the raw fields copy the converted
                            // values.
                            if (AcqModes.MRM == mode)
                            {
                                trans.StartMass = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[i].SimChParamList[j].MRMPrecursorMass);
                                trans.StartMassRaw = trans.StartMass;
                                trans.EndMass = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[i].SimChParamList[j].SimMass);
                                trans.EndMassRaw = trans.EndMass;
                            }
                            else
                            {
                                trans.StartMass = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[i].SimChParamList[j].SimMass);
                                trans.StartMassRaw = trans.StartMass;
                                trans.EndMass = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[i].SimChParamList[j].MRMPrecursorMass);
                                trans.EndMassRaw = trans.EndMass;
                            }
                            transList.Add(trans);
                        }
                        break;
                    }
                    else
                    {
                        // 最終Event番号かどうか
                        if (i < this._msPrm.EscanGroupMax - 1)
                        {
                            // 次Event番号が次セグメントかどうか
                            if (this._msPrm.EscanPrmList[i].StartTime != this._msPrm.EscanPrmList[i + 1].StartTime ||
                                this._msPrm.EscanPrmList[i].EndTime != this._msPrm.EscanPrmList[i + 1].EndTime)
                            {
                                _segmentNo += 1;
                                // Once the counted segment passes the requested one, the walk
                                // stops. A requested event beyond the segment's last record
                                // therefore gives an empty list.
                                if (segmentNo < _segmentNo) break;

                                _eventNo = 1;
                                continue;
                            }
                        }
                        // The event counter is not advanced after the last record because the loop
                        // ends there.
                        if (i != this._msPrm.EscanGroupMax - 1)
                        {
                            _eventNo += 1;
                        }
                    }
                }
            }
            return hr;
        }


        /// <summary>
        /// GetEventInfo
        /// </summary>
        /// <param name="eventList"></param>
        /// <returns></returns>
        public override IoModuleResult GetEventInfo(out List<MassEventInfo> eventList)
        {
            eventList = new List<MassEventInfo>();
            IoModuleResult retStatus = IoModuleResult.S_OK;
            // Builds one entry per Scan-type event and one entry per channel for SIM-type and MRM
            // events. Hpmf and Profile events produce nothing, and events that
            // ConvertGroupFromSegment cannot place (0) are skipped.
            int segmentMax = this.GetSegmentMax();
            for (short nSegCounter = 1; nSegCounter <= segmentMax; nSegCounter++)
            {
                int eventMax = this.GetEventCount(nSegCounter);
                for (short nEvCounter = 1; nEvCounter <= eventMax; nEvCounter++)
                {
                    short nTargetGroup = (short)this.ConvertGroupFromSegment(nSegCounter, nEvCounter);
                    if (0 < nTargetGroup)
                    {
                        AcqModes acqMode = this.GetAcqMode(nSegCounter, nEvCounter);
                        // Polarity does not depend on segment or event, but the first call here
                        // loads the detector record if no earlier query has.
                        Polarities polarity = this.GetPolarity(nSegCounter, nEvCounter);
                        if (AcqModes.Hpmf == acqMode || AcqModes.Profile == acqMode)
                        {
                        }
                        else if (AcqModes.Scan == acqMode ||
                            AcqModes.ProductIonScan == acqMode ||
                            AcqModes.PrecursorIonScan == acqMode ||
                            AcqModes.NeutralLosScan == acqMode ||
                            AcqModes.Q3Scan == acqMode ||
                            AcqModes.Q1Scan == acqMode)
                        {
                            // 指定セグメント、指定イベントのScan条件取り出し！
                            MassEventInfo clsEventInfo = new MassEventInfo();
                            clsEventInfo.Segment = nSegCounter;
                            clsEventInfo.Event = nEvCounter;
                            clsEventInfo.StartRt = this._msPrm.EscanPrmList[nTargetGroup - 1].StartTime;
                            clsEventInfo.EndRt = this._msPrm.EscanPrmList[nTargetGroup - 1].EndTime;
                            clsEventInfo.Channel = 0;
                            clsEventInfo.AnalysisMode = acqMode;
                            clsEventInfo.StartMz = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[nTargetGroup - 1].LowerLimitMass);
                            clsEventInfo.EndMz = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[nTargetGroup - 1].UpperLimitMass);
                            clsEventInfo.StartMzRaw = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[nTargetGroup - 1].LowerLimitMass);
                            clsEventInfo.EndMzRaw = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[nTargetGroup - 1].UpperLimitMass);
                            clsEventInfo.AcqModeMz = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[nTargetGroup - 1].TargetMass);
                            // CE is the stored value divided by 100 in double, so 1250 becomes
                            // 12.5. MinCE and MaxCE equal it because a scan event has a single
                            // setting.
                            clsEventInfo.CE = _msPrm.EscanPrmList[nTargetGroup - 1].CollisionEnergy / (double)100;
                            clsEventInfo.MinCE = clsEventInfo.CE;
                            clsEventInfo.MaxCE = clsEventInfo.CE;
                            clsEventInfo.ParentEvent = 0;                                                    // GCMS does not support related EVENT
                            clsEventInfo.Polarity = polarity;
                            eventList.Add(clsEventInfo);
                        }
                        else if (AcqModes.SIM == acqMode ||
                            AcqModes.Q3Sim == acqMode ||
                            AcqModes.Q1Sim == acqMode)
                        {
                            for (short nCounter = 0; nCounter < this._msPrm.EscanPrmList[nTargetGroup - 1].SimChMax; nCounter++)
                            {
                                MassEventInfo clsEventInfo = new MassEventInfo();
                                clsEventInfo.Segment = nSegCounter;
                                clsEventInfo.Event = nEvCounter;
                                clsEventInfo.StartRt = this._msPrm.EscanPrmList[nTargetGroup - 1].StartTime;
                                clsEventInfo.EndRt = this._msPrm.EscanPrmList[nTargetGroup - 1].EndTime;
                                clsEventInfo.Channel = (short)(nCounter + 1);
                                clsEventInfo.AnalysisMode = acqMode;
                                clsEventInfo.StartMz = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[nTargetGroup - 1].SimChParamList[nCounter].SimMass);
                                // SIM-type channels carry only a start mass. End mass and all CE
                                // values are 0, while AcqModeMz still comes from the record's
                                // TargetMass.
                                clsEventInfo.EndMz = 0;
                                clsEventInfo.StartMzRaw = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[nTargetGroup - 1].SimChParamList[nCounter].SimMass);
                                clsEventInfo.EndMzRaw = 0;
                                clsEventInfo.MinCE = 0;
                                clsEventInfo.MaxCE = 0;
                                clsEventInfo.AcqModeMz = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[nTargetGroup - 1].TargetMass);
                                clsEventInfo.CE = 0;
                                clsEventInfo.ParentEvent = 0;                                                        // GCMS does not support related EVENT
                                clsEventInfo.Polarity = polarity;
                                eventList.Add(clsEventInfo);
                            }
                        }
                        else if (AcqModes.MRM == acqMode)
                        {
                            for (short nCounter = 0; nCounter < this._msPrm.EscanPrmList[nTargetGroup - 1].SimChMax; nCounter++)
                            {
                                MassEventInfo clsEventInfo = new MassEventInfo();
                                clsEventInfo.Segment = nSegCounter;
                                clsEventInfo.Event = nEvCounter;
                                clsEventInfo.StartRt = this._msPrm.EscanPrmList[nTargetGroup - 1].StartTime;
                                clsEventInfo.EndRt = this._msPrm.EscanPrmList[nTargetGroup - 1].EndTime;
                                clsEventInfo.Channel = (short)(nCounter + 1);
                                clsEventInfo.AnalysisMode = acqMode;
                                // MRM channels go from precursor to product mass, and each uses
                                // its own channel's CE divided by 100, so 800 gives 8.
                                clsEventInfo.StartMz = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[nTargetGroup - 1].SimChParamList[nCounter].MRMPrecursorMass);
                                clsEventInfo.EndMz = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[nTargetGroup - 1].SimChParamList[nCounter].SimMass);
                                clsEventInfo.StartMzRaw = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[nTargetGroup - 1].SimChParamList[nCounter].MRMPrecursorMass);
                                clsEventInfo.EndMzRaw = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[nTargetGroup - 1].SimChParamList[nCounter].SimMass);
                                clsEventInfo.AcqModeMz = Tool.ConvertAmuUnitFromGCMS(this._msPrm.EscanPrmList[nTargetGroup - 1].TargetMass);
                                clsEventInfo.CE = _msPrm.EscanPrmList[nTargetGroup - 1].SimChParamList[nCounter].CollisionEnergy / (double)100;
                                clsEventInfo.ParentEvent = 0;                                                    // GCMS does not support related EVENT
                                clsEventInfo.Polarity = polarity;
                                eventList.Add(clsEventInfo);
                            }
                        }
                    }
                }
            }
            return retStatus;
        }

        /// <summary>
        /// GetCollisionEnergy
        /// </summary>
        /// <param name="SegmentNo"></param>
        /// <param name="EventNo"></param>
        /// <param name="channel"></param>
        /// <returns></returns>
        internal override Int32 GetCollisionEnergy(short SegmentNo, short EventNo, short channel = 0)
        {
            Int32 retVal = 0;

            // Negative numbers return 0 at once. Zero passes this test, but GetAcqMode then
            // returns None, which matches no branch below and also gives 0.
            if (0 > SegmentNo || 0 > EventNo) return retVal;

            AcqModes acqMode = this.GetAcqMode(SegmentNo, EventNo);

            // ProfileScan, High speed scanはCollisionEnergyを使用しない
            if (AcqModes.Hpmf == acqMode ||
                AcqModes.Profile == acqMode)
            {
                return retVal;
            }

            // SCAN, SIM, Q3Scan, Q3Sim, Q1Scan, Q1SimはCollisionEnergyを使用しない
            if (AcqModes.SIM == acqMode ||
                AcqModes.Scan == acqMode ||
                AcqModes.Q3Scan == acqMode ||
                AcqModes.Q3Sim == acqMode ||
                AcqModes.Q1Scan == acqMode ||
                AcqModes.Q1Sim == acqMode)
            {
                return retVal;
            }

            // MRM
            if (AcqModes.MRM == acqMode)
            {
                // 指定Chの設定値を取得
                if (0 < channel && null != this._msPrm)
                {
                    // channel is 1-based. The first record with the requested stored Segment and
                    // Event and more than channel - 1 channels supplies entry channel - 1. Integer
                    // division drops the fraction, so a stored 850 returns 8. Channel 0, the
                    // default, returns 0 for MRM.
                    for (int i = 0; i < this._msPrm.EscanGroupMax; i++)
                    {
                        SGcmsEscanParam escan = this._msPrm.EscanPrmList[i];
                        if (escan.Segment == SegmentNo &&
                            escan.Event == EventNo &&
                            escan.SimChMax > (channel - 1))
                        {
                            retVal = escan.SimChParamList[channel - 1].CollisionEnergy / 100;
                            break;
                        }
                    }
                }
            }

            // PrecursorIonScan, ProductIonScan, NeutralLosScanはCollisionEnergyの設定値を返す
            if (AcqModes.PrecursorIonScan == acqMode ||
                AcqModes.ProductIonScan == acqMode ||
                AcqModes.NeutralLosScan == acqMode)
            {
                if (null != this._msPrm)
                {
                    // The three MS/MS scan modes ignore channel and return the record-level energy
                    // of the first matching record.
                    for (int i = 0; i < this._msPrm.EscanGroupMax; i++)
                    {
                        SGcmsEscanParam escan = this._msPrm.EscanPrmList[i];
                        if (escan.Segment == SegmentNo &&
                            escan.Event == EventNo)
                        {
                            // Stored in hundredths, as for MRM: 1250 gives 12.
                            retVal = escan.CollisionEnergy / 100;
                            break;
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// ConvertGroupFromSegment
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        private UInt16 ConvertGroupFromSegment(short segmentNo, short eventNo)
        {
            UInt16 group = 0;
            // The range checks use GetSegmentMax and GetEventCount, which read the stored Segment
            // fields, before the time-based walk below.
            if (0 >= segmentNo || this.GetSegmentMax() < segmentNo) return group;

            if (0 >= eventNo || this.GetEventCount(segmentNo) < eventNo) return group;

            // Hpmf and Profile runs always map to group 1.
            if (AcqModes.Profile == this._msPrm.AcqMode ||
                AcqModes.Hpmf == this._msPrm.AcqMode)
            {
                group = 1;
            }
            else if (this._msPrm.EscanGroupMax < segmentNo ||
                this._msPrm.EscanGroupMax < eventNo)
            {
                // 外部指定値が上記Segemnt-Event数を超えている(That is to say, error)
                // SCANで来ないのでグループ1に設定
                group = 1;
            }
            else
            {
                // Counts segments and events the same way as GetTransition: a record whose start
                // or end time differs from the next one ends its segment. With record times A, A,
                // B, segment 2 event 1 is reached at the third record and returns group 3.
                short _segmentNo = 1;
                short _eventNo = 1;
                for (int nGroup = 0; nGroup < this._msPrm.EscanGroupMax; nGroup++)
                {
                    if (_segmentNo == segmentNo && _eventNo == eventNo)
                    {
                        group = (UInt16)(1 + nGroup);
                        break;
                    }
                    else
                    {
                        // 最終Event番号かどうか
                        if (nGroup < this._msPrm.EscanGroupMax - 1)
                        {
                            // 次Event番号が次セグメントかどうか
                            if (this._msPrm.EscanPrmList[nGroup].StartTime != this._msPrm.EscanPrmList[nGroup + 1].StartTime ||
                                this._msPrm.EscanPrmList[nGroup].EndTime != this._msPrm.EscanPrmList[nGroup + 1].EndTime)
                            {
                                _segmentNo += 1;
                                // When the walk moves past the requested segment without having
                                // met the requested event, the last record of that segment is
                                // returned instead of 0.
                                if (segmentNo < _segmentNo)
                                {
                                    group = (UInt16)(1 + nGroup);
                                    break;
                                }
                                _eventNo = 1;
                                continue;
                            }
                        }

                        if (nGroup != this._msPrm.EscanGroupMax - 1)
                        {
                            _eventNo += 1;
                        }
                    }
                }
            }
            // If the walk ends without a match, group stays 0, which GetPeriod, GetParameters and
            // GetEventInfo treat as no record.
            return group;
        }

        /// <summary>
        /// ScanGroup2SegmentEvent
        /// </summary>
        /// <param name="scanGroupNo"></param>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        public IoModuleResult ScanGroup2SegmentEvent(short scanGroupNo, out short segmentNo, out short eventNo)
        {
            // Both outputs default to 1. They keep that value on error returns and for run modes
            // not listed below.
            segmentNo = eventNo = 1;
            
            if (0 >= scanGroupNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult retVal = IoModuleResult.S_OK;
            AcqModes analysisMode = this._msPrm.AcqMode;
            switch (analysisMode)
            {
                // 高速SCAN/SIM
                // scanGroupNo:Segment, Event:1が同一
                case AcqModes.Hpmf:
                    // Hpmf and Profile runs use the group number directly as the segment, with
                    // event 1. No upper bound is checked in these modes.
                    segmentNo = scanGroupNo;
                    eventNo = 1;
                    break;

                // プロファイル
                // scanGroupNo:Segment, Event:1が同一
                    case AcqModes.Profile:
                    segmentNo = scanGroupNo;
                    eventNo = 1;
                    break;

                // SCAN/SIM/MIX/TRIPLE
                // scanGroupNoはSegment&Eventの格納Index = Scanは0、SIMは1..n
                case AcqModes.Triple:
                case AcqModes.MixScan:
                case AcqModes.eScan:
                case AcqModes.SIM:
                case AcqModes.Scan:
                    // Groups are 1-based positions in the record list, and the record's stored
                    // Segment and Event are returned. Group 3 of records (1,1), (1,2), (2,1) gives
                    // segment 2, event 1.
                    if (scanGroupNo <=  this._msPrm.EscanGroupMax)
                    {
                        SGcmsEscanParam clsTmpEscanParam = this.EscanPrmRef(scanGroupNo - 1);
                        segmentNo = clsTmpEscanParam.Segment;
                        eventNo = clsTmpEscanParam.Event;
                    }
                    else
                    {
                        retVal = IoModuleResult.E_INVALIDARG;
                    }
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// SegmentEvent2ScanGroup
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <param name="scanGroup"></param>
        /// <returns></returns>
        public IoModuleResult SegmentEvent2ScanGroup(short segmentNo, short eventNo, ref short scanGroup)
        {
            if (0 >= segmentNo || 0 >= eventNo)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // Set before the search, so a failed search leaves scanGroup at 1 alongside
            // E_INVALIDARG.
            scanGroup = 1;

            IoModuleResult retVal = IoModuleResult.S_OK;
            ushort nTmpSegNo = 0;
            AcqModes analysisMode = this._msPrm.AcqMode;
            switch (analysisMode)
            {
                // 高速SCAN/SIM
                // scanGroupNo:Segment, Event:1が同一
                case AcqModes.Hpmf:
                    scanGroup = segmentNo;
                    break;

                // プロファイル
                // scanGroupNo:Segment, Event:1が同一
                case AcqModes.Profile:
                    scanGroup = segmentNo;
                    break;

                // SCAN/SIM/MIX/TRIPLE
                // scanGroupNoはSegment&Eventの格納Index = Scanは0、SIMは1..n
                case AcqModes.Triple:
                case AcqModes.MixScan:
                case AcqModes.eScan:
                case AcqModes.SIM:
                case AcqModes.Scan:
                    nTmpSegNo = 0;
                    // Linear search for the first record with the requested stored Segment and
                    // Event. The counter equals the record count after the loop only when nothing
                    // matched.
                    for (; nTmpSegNo < this._msPrm.EscanGroupMax; nTmpSegNo++)
                    {
                        SGcmsEscanParam clsTmpEscanParam = this._msPrm.EscanPrmList[nTmpSegNo];
                        if (clsTmpEscanParam.Segment == segmentNo &&
                            clsTmpEscanParam.Event == eventNo)
                        {
                            scanGroup = (short)(nTmpSegNo + 1);
                            break;
                        }
                    }
                    if (nTmpSegNo == this._msPrm.EscanGroupMax)
                    {
                        retVal = IoModuleResult.E_INVALIDARG;
                    }
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// SegEvent2KeyID
        /// </summary>
        /// <param name="segment"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        public uint SegEvent2KeyID(short segment, short eventNo)
        {
            // Returns 0 for any out-of-range or unmatched pair, so a stored KeyID of 0 looks the
            // same as a failed lookup.
            if (0 >= segment || GetSegmentMax() < segment) return 0;

            if (0 >= eventNo || GetEventCount(segment) < eventNo) return 0;

            SGcmsEscanParam eScan = null;

            // segmentNo + eventNoから設定情報を取得（QTでは、イベントはサポートされていない:1固定）
            if (!this.GetEScanFromSegmentEvent(segment, eventNo, ref eScan))
            {
                return 0;
            }
            return eScan.KeyID;
        }

        /// <summary>
        /// GetSIMMRMEventCount
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <returns></returns>
        public short GetSIMMRMEventCount(short segmentNo)
        {
            // Counts only the records in the segment whose own AnalMode is Q3Sim, Q1Sim or MRM;
            // plain SIM records are not counted. Hpmf, Profile and other run modes give 0.
            short retVal = 0;
            AcqModes blockAnalMode = this._msPrm.AcqMode;
            switch (blockAnalMode)
            {
                // SCAN/SIM/MIX/TRIPLE
                case AcqModes.Triple:
                case AcqModes.MixScan:
                case AcqModes.eScan:
                case AcqModes.SIM:
                case AcqModes.Scan:
                    // 対象セグメント数をカウント
                    for (short nGroup = 0; nGroup < this._msPrm.EscanGroupMax; nGroup++)
                    {
                        SGcmsEscanParam estmp = this._msPrm.EscanPrmList[nGroup];
                        if (estmp.Segment == segmentNo)
                        {
                            if (estmp.AnalMode == AcqModes.Q3Sim ||
                                estmp.AnalMode == AcqModes.Q1Sim ||
                                estmp.AnalMode == AcqModes.MRM)
                            {
                                retVal++;
                            } 
                        }
                    }
                    break;
            }
            return retVal;
        }
        #region パラメータ設定
        /// <summary>
        /// パラメータセット
        /// </summary>
        /// <param name="xmlInfo"></param>
        /// <param name="paramId"></param>
        public override IoModuleResult SetParameters(string xmlInfo, MassParams paramId)
        {
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }
        #endregion

        #region 未使用
        /// <summary>
        /// GetAutoMSType
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        internal override short GetAutoMSType(short segmentNo, short eventNo) // GetAutoMSType:未使用
        {
            return 1;
        }
        #endregion

        #region GC-MS/MS
        /// <summary>
        /// QXNS GetQTransmissionMzWidth
        /// </summary>
        /// <param name="qTransmissionMzWidth"></param>
        /// <returns></returns>
        public override IoModuleResult GetQTransmissionMzWidth(out int qTransmissionMzWidth)
        {
            qTransmissionMzWidth = 0;
            return IoModuleResult.E_NOTIMPL;
        }


        /// <summary>
        /// QXNS GetCenterPrecursorMz
        /// </summary>
        /// <param name="isCenterPrecursorMz"></param>
        /// <returns></returns>
        public override IoModuleResult GetCenterPrecursorMz(out bool isCenterPrecursorMz)
        {
            isCenterPrecursorMz = false;
            return IoModuleResult.E_NOTIMPL;
        }


        /// <summary>
        /// EngLib.cs(1433行目）なのでGCMSなのでIoModuleResult.S_OKを返す
        /// </summary>
        /// <param name="keyId"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        public override IoModuleResult GetCompoundKeyIdFromEventNo(out uint keyId, short eventNo)
        {
            keyId = 0;
            // Reports success with keyId 0 for every event number.
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// QXNS GetMaxLoopTime
        /// </summary>
        /// <returns>最大ループ数</returns>
        public override int GetMaxLoopTime()
        {
            return 0;
        }

        /// <summary>
        /// GetDwellTime
        /// </summary>
        /// <param name="minDwellTime"></param>
        /// <param name="maxDwellTime"></param>
        /// <returns></returns>
        public override IoModuleResult GetDwellTime(out int minDwellTime, out int maxDwellTime)
        {
            minDwellTime = 0;
            maxDwellTime = 0;

            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// Calculate Dwell Time
        /// </summary>
        /// <param name="calcResult"></param>
        /// <param name="targetLoopTime"></param>
        /// <param name="isCorrected"></param>
        /// <returns></returns>
        public override IoModuleResult CalculateDwellTime(out CalculateResult calcResult, int targetLoopTime, bool isCorrected)
        {
            calcResult = CalculateResult.Success;

            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// QXNS[Cdev対応削除]　適用外
        /// </summary>
        /// <returns></returns>
        public override MzDisplayAccuracy GetMzDisplayAccuracy()
        {
            return MzDisplayAccuracy.Unknown;
        }

        /// <summary>
        /// GetConnectChromatogramEventInfo
        /// </summary>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <param name="startSegmentNo"></param>
        /// <param name="endSegmentNo"></param>
        /// <param name="endScanRT"></param>
        /// <param name="aryEvent"></param>
        /// <returns></returns>
        public override IoModuleResult GetConnectChromatogramEventInfo(short segmentNo, short eventNo, int startSegmentNo, short endSegmentNo, int endScanRT, ref short[] aryEvent)
        {
            return IoModuleResult.E_NOTIMPL;
        }

        /// <summary>
        /// GetConnectChromInfo
        /// </summary>
        /// <param name="maxGroup"></param>
        /// <param name="groupNo"></param>
        /// <param name="eventNo"></param>
        /// <param name="startGroup"></param>
        /// <param name="endGroup"></param>
        /// <param name="eventList"></param>
        /// <returns></returns>
        internal IoModuleResult Tool_GetConnectChromInfoByCMSParameters(short maxGroup, short groupNo, short eventNo, short startGroup, short endGroup, ref short[] eventList)
        {
            // 入力チェック
            if (null == eventList || maxGroup <= 0 || maxGroup > MAX_SEGMENT) return IoModuleResult.E_INVALIDARG;

            // eventList has one slot per group from startGroup to endGroup, so it must hold at
            // least endGroup - startGroup + 1 entries. Slot i describes group startGroup + i, and
            // 0 there means that group has no event matching the requested one. A request covering
            // only groupNo is answered before the range checks.
            if (startGroup == endGroup && groupNo == startGroup)
            {
                eventList[0] = eventNo;
                return  IoModuleResult.S_OK;
            }

            // Every group number must lie in 1..maxGroup, with startGroup not after endGroup. For
            // example, startGroup 3 with endGroup 2 returns E_INVALIDARG.
            if (groupNo <= 0 || groupNo > maxGroup ||
                startGroup <= 0 || startGroup > maxGroup ||
                endGroup <= 0 || endGroup > maxGroup ||
                startGroup > endGroup)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // GroupNoから指定します
            short segmentNo = 0;
            // SegmentEvent2ScanGroup returns the 1-based record position for groupNo and eventNo.
            // It lands in the variable named segmentNo and is used minus one to index
            // EscanPrmList. If no record matches, S_FALSE is returned and eventList is left
            // untouched.
            if (Tool.Failed(this.SegmentEvent2ScanGroup(groupNo, eventNo, ref segmentNo)))
            {
                return IoModuleResult.S_FALSE;
            }

            SGcmsMsParam msPrm = null;

            // 指定グループ上のSIM-MRMのイベント数を取得
            short chCount = this.GetSIMMRMEventCount(groupNo);

            // chCount is the number of Q-SIM or MRM records stored with Segment equal to groupNo.
            // It enables the single-channel shortcut below.
            msPrm = this.GetMsParamRef();
            // The reference record is the one for the requested group and event. Its AnalMode
            // decides which of the three matching rules below applies.
            SGcmsEscanParam clsTmpEscanParam = msPrm.EscanPrmList[(short)(segmentNo - 1)];

            // Analysis modeの取得
            AcqModes analMode = clsTmpEscanParam.AnalMode;

            // 指定イベント番号を引き継ぐ
            if (AcqModes.SIM == analMode ||
                AcqModes.Scan == analMode)
            {
                // SIM and Scan reference events copy eventNo into every slot of the range without
                // looking at the other groups.
                for(int i = 0; i < endGroup - startGroup + 1; i++)
                {
                    eventList[i] = eventNo;
                }
            }

            // AnalysisModeが同一かチェックして引き継ぐ
            else if (AcqModes.Q3Sim == analMode ||
                AcqModes.Q1Sim == analMode ||
                AcqModes.MRM == analMode)
            {
                // The reference record's channel masses are copied into 64-slot arrays, and for
                // MRM its precursor masses and energies as well. Slots beyond SimChMax stay 0, and
                // 64 slots suffice because DeserializeEscanParam rejects more than 64 channels.
                short simmrmMax = 0;
                ushort[] simPreMass = new ushort[MASSCLS_CLASSNAME_LENGTH];
                ushort[] simMass = new ushort[MASSCLS_CLASSNAME_LENGTH];
                ushort[] simCe = new ushort[MASSCLS_CLASSNAME_LENGTH];

                if (AcqModes.MRM != analMode)
                {
                    for (ushort nSimch = 0; nSimch < clsTmpEscanParam.SimChMax; nSimch++)
                    {
                        simMass[nSimch] = clsTmpEscanParam.SimChParamList[nSimch].SimMass;
                    }
                    simmrmMax = (short)clsTmpEscanParam.SimChMax;
                }
                else
                {
                    for (ushort nSimch = 0; nSimch < clsTmpEscanParam.SimChMax; nSimch++)
                    {
                        simMass[nSimch] = clsTmpEscanParam.SimChParamList[nSimch].SimMass;
                        simPreMass[nSimch] = clsTmpEscanParam.SimChParamList[nSimch].MRMPrecursorMass;
                        simCe[nSimch] = clsTmpEscanParam.SimChParamList[nSimch].CollisionEnergy;
                    }
                    simmrmMax = (short)clsTmpEscanParam.SimChMax;
                }


                // 指定イベントからSmpl(Index=0)を計数系列の最後(Index=EndGroup)まで命令名をチェック
                for (int i = 0; i < endGroup - startGroup + 1; i++)
                {
                    // The requested group keeps eventNo. Every other group is searched event by
                    // event for one with the same mode and identical channel settings.
                    int groupNoTmp = startGroup + i;
                    if (groupNoTmp == groupNo)
                    {
                        // 処理中のダミーイベントは読み飛ばして処理中のイベント番号を格納
                        eventList[i] = eventNo;
                    }
                    else
                    {
                        // クロマトの展開範囲内のeventの数を取得
                        short eventMaxTmp = this.GetEventCount((short)groupNoTmp);
                        // SimMRMのイベント数を取得
                        short simmrmMaxTmp = this.GetSIMMRMEventCount((short)groupNoTmp);

                        // 展開範囲内のイベントをグループからセグメントに変換 イベント取得
                        segmentNo = 0;
                        // Looks up the record position of the group's event 1. If that fails, the
                        // whole call returns S_FALSE and the later slots keep their previous
                        // contents.
                        if (Tool.Failed(this.SegmentEvent2ScanGroup((short)groupNoTmp, 1, ref segmentNo)))
                        {
                            return IoModuleResult.S_FALSE;
                        }
                        // 指定イベントのMS取得条件を最後のグループまで順番にめくって・・・
                        for (short iCounter = 0; iCounter < eventMaxTmp; iCounter++)
                        {
                            int idx = iCounter + 1;
                            // エベント件数で取得 segmentNo+event + iCounter
                            clsTmpEscanParam = msPrm.EscanPrmList[(short)(segmentNo - 1)+iCounter];
                            AcqModes analTmp = clsTmpEscanParam.AnalMode;
                            // Each event examined overwrites the slot. A mismatch writes 0 and
                            // continues, and a full match writes the event number and stops, so
                            // the slot holds the result for the last event looked at.
                            if (analMode != analTmp)
                            {
                                eventList[i] = 0;
                            }
                            else
                            {
                                // Shortcut when the requested group and this group each have
                                // exactly one Q-SIM or MRM record: the slot takes this event
                                // number without comparing channels, and the loop continues rather
                                // than stopping.
                                if (1 == chCount &&
                                    1 == simmrmMaxTmp &&
                                    (AcqModes.MRM == analTmp ||
                                         AcqModes.Q3Sim == analTmp ||
                                        AcqModes.Q1Sim == analTmp))
                                {
                                    eventList[i] = (short)idx;
                                    continue;
                                }

                                ushort[] simPreMassTmp = new ushort[MASSCLS_CLASSNAME_LENGTH];
                                ushort[] simMassTmp = new ushort[MASSCLS_CLASSNAME_LENGTH];
                                ushort[] simCeTmp = new ushort[MASSCLS_CLASSNAME_LENGTH];

                                if (AcqModes.MRM != analTmp)
                                {
                                    for (ushort nSimch = 0; nSimch < clsTmpEscanParam.SimChMax; nSimch++)
                                    {
                                        simMassTmp[nSimch] = clsTmpEscanParam.SimChParamList[nSimch].SimMass;
                                    }
                                    // A match needs the same channel count and the same SimMass in
                                    // every slot. MRM also needs equal precursor masses and
                                    // energies. Masses 900, 1200 against 900, 1250 write 0 for
                                    // this event.
                                    if (clsTmpEscanParam.SimChMax != simmrmMax ||
                                        !simMassTmp.SequenceEqual(simMass))
                                    {
                                        eventList[i] = 0;
                                        continue;
                                    }
                                }
                                else
                                {
                                    for (ushort nSimch = 0; nSimch < clsTmpEscanParam.SimChMax; nSimch++)
                                    {
                                        simMassTmp[nSimch] = clsTmpEscanParam.SimChParamList[nSimch].SimMass;
                                        simPreMassTmp[nSimch] = clsTmpEscanParam.SimChParamList[nSimch].MRMPrecursorMass;
                                        simCeTmp[nSimch] = clsTmpEscanParam.SimChParamList[nSimch].CollisionEnergy;
                                    }
                                    if (clsTmpEscanParam.SimChMax != simmrmMax ||
                                        !simMassTmp.SequenceEqual(simMass) ||
                                        !simPreMassTmp.SequenceEqual(simPreMass) ||
                                        !simCeTmp.SequenceEqual(simCe))
                                    {
                                        eventList[i] = 0;
                                        continue;
                                    }
                                }
                                eventList[i] = (short)idx;
                                break;
                            }
                        }
                    }
                }
            }
            else if (AcqModes.Q3Scan == analMode || 
                     AcqModes.Q1Scan == analMode ||
                     AcqModes.ProductIonScan == analMode ||
                     AcqModes.PrecursorIonScan == analMode ||
                     AcqModes.NeutralLosScan == analMode)
            {
                // For the three MS/MS scan modes, the reference record's TargetMass must also
                // match. Q1Scan and Q3Scan compare the mode only.
                ushort acqModeMass = 0;
                if (AcqModes.ProductIonScan == analMode ||
                    AcqModes.PrecursorIonScan == analMode ||
                    AcqModes.NeutralLosScan == analMode)
                {
                    // それぞれの監視Massを取得します。
                    acqModeMass = clsTmpEscanParam.TargetMass;
                }

                for (short iCounter = 0; iCounter < endGroup-startGroup+1; iCounter++)
                {
                    short groupNoTmp = (short)(startGroup + iCounter);
                    if (groupNoTmp == groupNo)
                    {
                        eventList[iCounter] = eventNo;
                    }
                    else
                    {
                        // 本SIMの最終ActNoより大きい場合はスルー
                        if (this.GetEventCount(groupNoTmp) < eventNo)
                        {
                            // Each other group is checked only at the same event number. If that
                            // group has fewer events than eventNo, its slot is 0.
                            eventList[iCounter] = 0;
                            continue;
                        }

                        // 展開範囲内のイベントからMS取得条件を取る。
                        short segmentNoTmp = 0;
                        this.SegmentEvent2ScanGroup(groupNoTmp, eventNo, ref segmentNoTmp);
                        // The record for this group and event must have the reference mode and,
                        // for the three MS/MS scan modes, the same TargetMass. Any difference
                        // writes 0; otherwise the slot gets eventNo.
                        SGcmsEscanParam clsTmpEscanParamTmp = msPrm.EscanPrmList[(short)(segmentNoTmp - 1)];
                        if (clsTmpEscanParamTmp.AnalMode != analMode)
                        {
                            eventList[iCounter] = 0;
                            continue;
                        }
                        if (AcqModes.ProductIonScan == analMode ||
                            AcqModes.PrecursorIonScan == analMode ||
                            AcqModes.NeutralLosScan == analMode)
                        {
                            if (clsTmpEscanParamTmp.TargetMass != acqModeMass)
                            {
                                eventList[iCounter] = 0;
                                continue;
                            }
                        }
                        eventList[iCounter] = eventNo;
                    }
                }
            }
            else
            {
                // 当て込むイベントがセットされるのでここを通ることが考えられない
                return IoModuleResult.E_UNEXPECTED;
            }
            return IoModuleResult.S_OK;
        }
        
        /// <summary>
        /// GetConnectChromInfo
        /// </summary>
        /// <param name="groupNo"></param>
        /// <param name="eventNo"></param>
        /// <param name="startGroup"></param>
        /// <param name="endGroup"></param>
        /// <param name="eventList"></param>
        /// <returns></returns>
        internal IoModuleResult Tool_GetConnectChromInfoByMSParam(short groupNo, short eventNo, short startGroup, short endGroup, ref short[] eventList)
        {
            // Checks only for a null list and answers the single-group request itself. Otherwise
            // it passes GetSegmentMax() as the group ceiling, so group numbers here are segment
            // numbers bounded by the highest stored Segment.
            if (null == eventList)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // 同一スキャングループでリクエストされた場合何もしない
            if (startGroup == endGroup && groupNo == startGroup)
            {
                eventList[0] = eventNo;
                return IoModuleResult.S_OK;
            }

            return this.Tool_GetConnectChromInfoByCMSParameters(
                this.GetSegmentMax(),
                groupNo,
                eventNo,
                startGroup,
                endGroup,
                ref eventList);
        }
            
        /// <summary>
        /// GetNewEventNo
        /// </summary>
        /// <param name="oldRT"></param>
        /// <param name="newRT"></param>
        /// <param name="oldEventNo"></param>
        /// <param name="newEventNo"></param>
        /// <returns></returns>
        public override IoModuleResult GetNewEventNo(Int32 oldRT, Int32 newRT, Int16 oldEventNo, out Int16 newEventNo)
        {
            // Starts as the old event number. It is returned unchanged unless the two times fall
            // in different non-zero segments and the connection lookup finds a matching event.
            newEventNo = oldEventNo;
            short oldSegmentNo = 0;
            short newSegmentNo = 0;
            // Each time is converted to a segment. A 0 means no range contains that time, which
            // skips the remapping.
            IoModuleResult hr = this.ConvertSegmentFromRTime(out List<short> slist, oldRT);
            if (Tool.Succeeded(hr) && slist.Count > 0)
            {
                oldSegmentNo = slist[0];
            }
            hr = this.ConvertSegmentFromRTime(out slist, newRT);
            if (Tool.Succeeded(hr) && slist.Count > 0)
            {
                newSegmentNo = slist[0];
            }

            if (oldSegmentNo > 0 && newSegmentNo > 0 && oldSegmentNo != newSegmentNo)
            {
                // 異なるセグメント間での時間変更の場合だけ処理を行う
                // Scan, ProductIonScan, PrecursorIonScan, NeutralLosScan, Q3Scan, Q1Scanはイベント番号を変更しない
                AcqModes acqMode = this.GetAcqMode(oldSegmentNo, oldEventNo);
                if (AcqModes.Scan == acqMode ||
                    AcqModes.PrecursorIonScan == acqMode ||
                    AcqModes.ProductIonScan == acqMode ||
                    AcqModes.NeutralLosScan == acqMode ||
                    AcqModes.Q3Scan == acqMode ||
                    AcqModes.Q1Scan == acqMode)
                {
                    return IoModuleResult.S_OK;
                }

                // クロマトの展開範囲内のeventの数を取得
                short maxGroup = 0;
                short minGroup = 0;
                // The range always runs from the lower segment to the higher one. Old segment 4
                // and new segment 2 give minGroup 2, maxGroup 4 and a 3-slot list.
                if (oldSegmentNo < newSegmentNo)
                {
                    minGroup = oldSegmentNo;
                    maxGroup = newSegmentNo;
                }
                else
                {
                    minGroup = newSegmentNo;
                    maxGroup = oldSegmentNo;
                }

                short[] eventList = new short[maxGroup-minGroup+1];
                if (null == eventList)
                {
                    return IoModuleResult.E_OUTOFMEMORY;
                }

                // The old segment and event act as the reference group. The slot for the new
                // segment is read back afterwards.
                hr = this.Tool_GetConnectChromInfoByMSParam(oldSegmentNo, oldEventNo, minGroup, maxGroup, ref eventList);

                if (Tool.Failed(hr)) return hr;
                // The new segment sits in the last slot when moving forward and in slot 0 when
                // moving back; with old 2 and new 4 it is eventList[2]. A 0 in that slot keeps the
                // old event number.
                if (oldSegmentNo < newSegmentNo)
                {
                    if (0 != eventList[maxGroup-minGroup])
                    {
                        newEventNo = eventList[maxGroup - minGroup];
                    }
                }
                else
                {
                    if (0 != eventList[0])
                    {
                        newEventNo = eventList[0];
                    }
                }
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// GetParentQtflDdaConfig
        /// </summary>
        /// <param name="parentQtflDdaConfig"></param>
        /// <param name="segmentNo"></param>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        public override IoModuleResult GetParentQtflDdaConfig(out QtflDdaConfig parentQtflDdaConfig, short segmentNo, short eventNo)
        {
            parentQtflDdaConfig = new QtflDdaConfig();
            // not support ddaConfig of GCMS
            return IoModuleResult.E_UNSUPPORTEDFILE;
        }
        #endregion
    }
}
