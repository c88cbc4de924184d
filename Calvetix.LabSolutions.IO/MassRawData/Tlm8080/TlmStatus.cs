/*
 * Holds the status header of a raw-data file and reads it from a compound-file stream in one fixed
 * field order. Load reads the format version first and fills the other fields only when IsReadable
 * accepts that version. The per-event getters then look up 512-entry tables by 1-based event
 * number. Fields are public and written in place, so values from construction or an earlier Load
 * remain wherever a later read stops.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassRawData.Tlm8080
{
    #region STlmStatus
    /// <summary>
    /// TlmStatusを定義
    /// </summary>
    internal class TlmStatus
    {
        #region 定数
        /// <summary>
        /// 現状インスタンスが対応しているフォーマットの上限
        /// </summary>
        private const int TLM8080RAWDATA_FORMAT_VERSION = 201;

        /// <summary>
        /// 読み込み開始（読み込み可能な）バージョン
        /// </summary>
        private const int READABLE_VERSION_LOWER = 101;

        /// <summary>
        /// 読み込み許容（読み込み可能な）バージョン
        /// </summary>
        private const int READABLE_VERSION_UPPER = 201;

        /// <summary>
        /// Sets the length of every per-event table, which fixes how many values LoadVer101Upper
        /// reads for each table.
        /// </summary>
        private static readonly int MAX_EVENT_TLM8080_V100 = 512;
        #endregion

        #region データ格納バッファ

        /// <summary>
        /// Replaced by the 16 bytes read from the stream during loading; the same holds for
        /// _ms_ver.
        /// </summary>
        public byte[] _class_ver = new byte[16];

        public byte[] _ms_ver = new byte[16];

        /// <summary>
        /// Segment number per event, read by GetSegmentOfEvent at event number minus 1.
        /// </summary>
        public short[] _segment_of_event = new short[MAX_EVENT_TLM8080_V100];

        /// <summary>
        /// Per-event start scan value, read by GetStartScanOfEvent at event number minus 1.
        /// </summary>
        public uint[] _startscan_of_event = new uint[MAX_EVENT_TLM8080_V100];

        /// <summary>
        /// The reserved words are read so that the fields after them land at the right offsets.
        /// </summary>
        public short[] _reserve1 = new short[12];

        public short[] _reserve2 = new short[20];

        /// <summary>
        /// Four per-event float tables, each read as 512 consecutive singles and served by the
        /// GetBase getters.
        /// </summary>
        public float[] _baseLevel10 = new float[MAX_EVENT_TLM8080_V100];

        public float[] _baseDispersion10 = new float[MAX_EVENT_TLM8080_V100];

        public float[] _baseLevel2000 = new float[MAX_EVENT_TLM8080_V100];

        public float[] _baseDispersion2000 = new float[MAX_EVENT_TLM8080_V100];

        public short[] _reserve3 = new short[12];

        /// <summary>
        /// tlmバージョン情報(合計２byte)
        /// </summary>
        public ushort _format_ver;

        /// <summary>
        /// Energy(us)
        /// </summary>
        public ushort _energy;

        /// <summary>
        /// TotalTIme(ms)
        /// </summary>
        public int _total_time;

        /// <summary>
        /// TotalScanNumber
        /// </summary>
        public uint _total_scan_no;

        /// <summary>
        /// TotalScanGroup
        /// </summary>
        public ushort _total_scan_group;

        /// <summary>
        /// ステータスStart m/z
        /// </summary>
        public ushort _s_mass;

        /// <summary>
        /// ステータスend m/z
        /// </summary>
        public ushort _e_mass;

        /// <summary>
        /// テータスMsType(DeviceId)
        /// </summary>
        public DeviceIds _ms_type;

        /// <summary>
        /// Threshold
        /// </summary>
        public uint _thr;

        /// <summary>
        /// TotalSegment
        /// </summary>
        public short _total_segment;

        /// <summary>
        ///　ProbeType
        /// </summary>
        public short _probe_type;

        /// <summary>
        /// オーバーフロー
        /// </summary>
        public ushort _overflow;

        /// <summary>
        /// CheckSum
        /// </summary>
        public ushort _checksum;

        /// <summary>
        /// Statusのサイズ
        /// </summary>
        public long _size;

        /// <summary>
        /// FilterMode
        /// </summary>
        public short _filterMode;

        /// <summary>
        /// FIlterNum
        /// </summary>
        public short _filterNum;

        /// <summary>
        /// FilterInterval
        /// </summary>
        public short _filterInterval;

        /// <summary>
        /// メディアンFilterMode
        /// </summary>
        public short _medianFilterMode;

        /// <summary>
        /// メディアンFilterNum
        /// </summary>
        public short _medianFilterNum;

        /// <summary>
        /// FilterCount
        /// </summary>
        public short _filterCount;
        
        /// <summary>
        /// メディアンFilterCount
        /// </summary>
        public short _medianFilterCount;
        
        /// <summary>
        /// SetlingTime
        /// </summary>
        public uint _settlingTime;

        /// <summary>
        /// PolarityChangeTime
        /// </summary>
        public uint _polChangeTime;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TlmStatus()
        {
        }

        #region パブリックメソッド

        /// <summary>
        /// format_verのバージョンが読み込み可能かどうか
        /// </summary>
        internal bool IsReadable()
        {
            // 読み込み開始バージョンより小さい
            if (READABLE_VERSION_LOWER > this._format_ver)
            {
                // Versions 101 through 201 inclusive pass: 100 fails here, and 202 fails the next
                // check.
                return false;
            }

            // 読み込み可能バージョンより大きい
            if (this._format_ver > READABLE_VERSION_UPPER)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// TlmStatusを読み込む
        /// </summary>
        /// <param name="stream">LCMSデータファイル</param>
        /// <returns>Ioモジュールの処理結果</returns>
        public IoModuleResult Load(IStream stream)
        {
            if (stream == null)
            {
                // A null stream fails before _format_ver is touched.
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }

            // Starts as a failure, so any exception caught below returns E_UNSUPPORTEDFILE.
            IoModuleResult ret = IoModuleResult.E_UNSUPPORTEDFILE;

            try
            {
                using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    //とりあえずformat_verをよみだす
                    this._format_ver = reader.ReadUInt16();
                    // An unreadable version is not an error. Load still returns S_OK with only
                    // _format_ver updated, so callers need IsReadable to tell the two cases apart.
                    if (this.IsReadable())
                    {
                        // The returned code is not checked. LoadVer101Upper always returns S_OK
                        // and signals a short stream by throwing EndOfStreamException, which
                        // leaves the fields read before it updated.
                        this.LoadVer101Upper(reader);
                    }
                }
                // Reached when every read succeeded, or when the version was out of range and
                // nothing more was read.
                ret = IoModuleResult.S_OK;
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Ver101以降のTlmStatusを読み込む
        /// </summary>
        /// <param name="reader">format_ver読み込み後のBinaryReader</param>
        /// <returns>Ioモジュールの処理結果</returns>
        private IoModuleResult LoadVer101Upper(BinaryReader reader)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            // Reading starts right after the 2-byte version. Fields are little-endian and packed
            // back to back with no padding; the whole layout, version included, is 11446 bytes.
            this._energy = reader.ReadUInt16();
            this._total_time = reader.ReadInt32();
            this._total_scan_no = reader.ReadUInt32();
            this._total_scan_group = reader.ReadUInt16();
            this._s_mass = reader.ReadUInt16();
            this._e_mass = reader.ReadUInt16();
            this._class_ver = reader.ReadBytes(16);
            this._ms_ver = reader.ReadBytes(16);
            // The cast accepts any 16-bit value, whether or not DeviceIds names it.
            this._ms_type = (DeviceIds)reader.ReadInt16();
            this._thr = reader.ReadUInt32();
            this._total_segment = reader.ReadInt16();
            // Loop bounds come from the array lengths, so each table reads 512 entries: 1024 bytes
            // here and 2048 bytes for the uint table next.
            for (int i = 0; i < this._segment_of_event.Length; i++)
            {
                this._segment_of_event[i] = reader.ReadInt16();
            }
            for (int i = 0; i < this._startscan_of_event.Length; i++)
            {
                this._startscan_of_event[i] = reader.ReadUInt32();
            }
            this._probe_type = reader.ReadInt16();
            this._overflow = reader.ReadUInt16();
            this._checksum = reader.ReadUInt16();
            // An 8-byte size. With the 16-bit filter fields after it, the fixed fields end at byte
            // 3158, before the reserved words.
            this._size = reader.ReadInt64();
            this._filterMode = reader.ReadInt16();
            this._filterNum = reader.ReadInt16();
            this._filterInterval = reader.ReadInt16();
            this._medianFilterMode = reader.ReadInt16();
            this._medianFilterNum = reader.ReadInt16();
            this._filterCount = reader.ReadInt16();
            this._medianFilterCount = reader.ReadInt16();
            for (int i = 0; i < this._reserve1.Length; i++)
            {
                this._reserve1[i] = reader.ReadInt16();
            }
            for (int i = 0; i < this._reserve2.Length; i++)
            {
                this._reserve2[i] = reader.ReadInt16();
            }
            for (int i = 0; i < this._baseLevel10.Length; i++)
            {
                this._baseLevel10[i] = reader.ReadSingle();
            }
            for (int i = 0; i < this._baseDispersion10.Length; i++)
            {
                this._baseDispersion10[i] = reader.ReadSingle();
            }
            for (int i = 0; i < this._baseLevel2000.Length; i++)
            {
                this._baseLevel2000[i] = reader.ReadSingle();
            }
            for (int i = 0; i < this._baseDispersion2000.Length; i++)
            {
                this._baseDispersion2000[i] = reader.ReadSingle();
            }
            // These two uint values follow the four float tables, 8192 bytes in all, starting at
            // byte 11414.
            this._settlingTime = reader.ReadUInt32();
            this._polChangeTime = reader.ReadUInt32();
            for (int i = 0; i < this._reserve3.Length; i++)
            {
                this._reserve3[i] = reader.ReadInt16();
            }

            return ret;
        }

        /// <summary>
        /// Eventから該当スキャンの集計データを取得（instance未設定の場合は初期値として0を返す）
        /// </summary>
        /// <param name="eventNo">Event番号</param>
        /// <returns>該当スキャンの集計データ</returns>
        public UInt32 GetStartScanOfEvent(int eventNo)
        {
            // eventNo is 1-based and must be at least 1, because only numbers above the table
            // length are caught. Event 1 reads element 0, event 512 reads element 511, and event
            // 513 returns 0. Before Load fills the table its elements are zero, so the result is 0
            // then as well.
            if (this._startscan_of_event != null && this._startscan_of_event.Length != 0 && eventNo <= this._startscan_of_event.Length)
            {
                return this._startscan_of_event[eventNo - 1];
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// スキャンのセグメント番号
        /// </summary>
        /// <param name="eventNo"></param>
        /// <returns></returns>
        internal Int16 GetSegmentOfEvent(Int16 eventNo)
        {
            if (this._segment_of_event != null && this._segment_of_event.Length != 0 && eventNo <= this._segment_of_event.Length)
            {
                // Same 1-based lookup as GetStartScanOfEvent, over the segment table.
                return this._segment_of_event[eventNo - 1];
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// TlmからBaseLevelを取得する（instance未設定の場合は初期値として0を返す）
        /// </summary>
        /// <param name="eventNo">Event番号</param>
        /// <returns>基準レベル（10Hz）</returns>
        internal float GetBaseLevel10(Int16 eventNo)
        {
            if (this._baseLevel10 != null && this._baseLevel10.Length != 0 && eventNo <= this._baseLevel10.Length)
            {
                // Same 1-based lookup over _baseLevel10; 0 for event numbers past 512.
                return this._baseLevel10[eventNo - 1];
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Tlmより読み込んだBaseDispersionを取得する(instance未設定の場合は初期値として0を返す)
        /// </summary>
        /// <param name="eventNo">Event番号</param>
        /// <returns>基準ノイズ（10Hz）</returns>
        internal float GetBaseDispersion10(Int16 eventNo)
        {
            if (this._baseDispersion10 != null && this._baseDispersion10.Length != 0 && eventNo <= this._baseDispersion10.Length)
            {
                // Same 1-based lookup over _baseDispersion10.
                return this._baseDispersion10[eventNo - 1];
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Tlmより読み込んだBaseLevelを取得する(instance未設定の場合は初期値として0を返す)
        /// </summary>
        /// <param name="eventNo">Event番号</param>
        /// <returns>基準レベル（2000Hz）</returns>
        internal float GetBaseLevel2000(Int16 eventNo)
        {
            if (this._baseLevel2000 != null && this._baseLevel2000.Length != 0 && eventNo <= this._baseLevel2000.Length)
            {
                // Same 1-based lookup over _baseLevel2000.
                return this._baseLevel2000[eventNo - 1];
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 読み込んだBaseDispersionを取得する(instance未設定の場合は初期値として0を返す)
        /// </summary>
        /// <param name="eventNo">Event番号</param>
        /// <returns>基準ノイズ（2000Hz）</returns>
        internal float GetBaseDispersion2000(Int16 eventNo)
        {
            if (this._baseDispersion2000 != null && this._baseDispersion2000.Length != 0 && eventNo <= this._baseDispersion2000.Length)
            {
                // Same 1-based lookup over _baseDispersion2000.
                return this._baseDispersion2000[eventNo - 1];
            }
            else
            {
                return 0;
            }
        }

        #endregion
    }
    #endregion
}
