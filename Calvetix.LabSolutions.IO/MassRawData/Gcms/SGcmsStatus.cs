/*
 * Parses the status stream of a raw data file into public fields and decides whether its format
 * version can be read. Load reads the whole stream through CompoundFile.ReadStream and then takes
 * each field in a fixed byte order. It hands the two header blocks to SGcmsStatusHead and each
 * segment record to SGcmsSegmentInfo, so the order of reads must match the stream layout.
 * IsReadable compares the loaded version with the highest supported one, so it is meaningful only
 * after Load.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using System.IO;

namespace Calvetix.LabSolutions.IO.MassRawData.Gcms
{
    /// <summary>
    /// ステータスファイルへのアクセスクラス
    /// </summary>
    internal class SGcmsStatus
    {
        /// <summary>
        /// 対応する最高バージョン番号
        /// </summary>
        internal const int RAWDATA_CURRENT_FORMAT_VERSION = (5 * 100 + 0);  // RawFile 5.00,WAMaster

        // データ形式バージョン情報
        public ushort _format_ver;      // フォーマットバージョン
        // 共通情報
        public ushort _energy;          // イオン化電圧 [eV]
        public int _total_time;         // 分析時間 [ms]
        public uint _total_scan_no;     // 総スキャン数
        public ushort _total_scan_group;// グループ数(1-20)
        public ushort _s_mass;          // 質量範囲：開始 [Dalton]
        public ushort _e_mass;          // 質量範囲：終了 [Dalton]
        public ulong _size;             // 生データファイルのサイズ [byte]
        // データステータス情報
        public ushort _checksum;        // チェックサム
        public string _class_ver = "";  // ソフトウェアバージョン
        public string _ms_ver = "";     // Massソフトウェアバージョン
        public SGcmsStatusHead _ms_status = new SGcmsStatusHead();        
        public SGcmsStatusHead _gc_status = new SGcmsStatusHead();        
        // 分析単位
        public short _total_Segment;                    // 制御情報セグメント 
        /// <summary>
        /// The array has a fixed 128 slots. Load fills every slot with an empty record before
        /// reading, so slots past _total_Segment stay non-null with zero fields.
        /// </summary>
        public SGcmsSegmentInfo[] _SegmentInfo = new SGcmsSegmentInfo[128];  // 制御情報セグメント 
        // データ圧縮(操作情報)
        public ushort _noiseFiltering;  // ノイズフィルタリングの有無

        /// <summary>
        /// ファイルから構造体に値を読み込む
        /// </summary>
        /// <param name="stream">ファイルから読み込むストリーム</param>
        /// <returns>処理結果</returns>
        internal IoModuleResult Load(IStream stream)
        {
            if (stream == null)
            {
                return IoModuleResult.E_UNSUPPORTEDFILE;
            }

            IoModuleResult ret = IoModuleResult.E_UNSUPPORTEDFILE;
            try
            {
                using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    // データ形式バージョン情報
                    _format_ver = reader.ReadUInt16();     // フォーマットバージョン
                    // 共通情報
                    _energy = reader.ReadUInt16();         // イオン化電圧 [eV]
                    _total_time = reader.ReadInt32();      // 分析時間 [ms]
                    _total_scan_no = reader.ReadUInt32();  // 総スキャン数
                    _total_scan_group = reader.ReadUInt16(); // グループ数(1-20)
                    _s_mass = reader.ReadUInt16();           // 質量範囲：開始 [Dalton]
                    _e_mass = reader.ReadUInt16();           // 質量範囲：終了 [Dalton]
                    _size = reader.ReadUInt64();             // 生データファイルのサイズ [byte]
                    // データステータス情報
                    _checksum = reader.ReadUInt16();       // チェックサム
                    // Each version string takes a fixed 16 bytes, converted by Tool.BytesToString,
                    // so the header blocks always start 60 bytes into the stream whatever the text
                    // is.
                    _class_ver = Tool.BytesToString(reader.ReadBytes(16));   // ソフトウェアバージョン
                    _ms_ver = Tool.BytesToString(reader.ReadBytes(16));      // Massソフトウェアバージョン
                    _ms_status.Load(reader);
                    _gc_status.Load(reader);
                    // 分析単位
                    _total_Segment = reader.ReadInt16();                    // 制御情報セグメント 
                    for (int i = 0; i < 128; i++)
                    {
                        // 初期化
                        _SegmentInfo[i] = new SGcmsSegmentInfo();
                    }
                    // Runs _total_Segment times and reads 14 bytes each time. A value of 0 or
                    // below reads no records, and a value above 128 throws on the array index,
                    // which the catch turns into E_UNSUPPORTEDFILE.
                    for (int i = 0; i < _total_Segment; i++)
                    {
                        SGcmsSegmentInfo sgcms = new SGcmsSegmentInfo(reader);
                        _SegmentInfo[i] = sgcms;
                    }
                    // データ圧縮(操作情報)
                    _noiseFiltering = reader.ReadUInt16();   // ノイズフィルタリングの有無
                }
                // An exception, such as one from a stream too short for the fields, skips this
                // line and leaves ret at E_UNSUPPORTEDFILE, while the fields already read keep
                // their new values.
                ret = IoModuleResult.S_OK;
            }
            catch (Exception) { }

            return ret;
        }

        /// <summary>
        /// RawFormat 5.0より新しい形式の生データは読み込み不可
        /// </summary>
        /// <returns></returns>
        internal bool IsReadable()
        {
            // The constant is 5 * 100 + 0 = 500, so version 500 is readable and version 501 is
            // not.
            if (_format_ver > RAWDATA_CURRENT_FORMAT_VERSION)
            {
                return false;
            }

            return true;
        }

    }

}
