/*
 * Parses one tuning-result record, a common settings block followed by monitor blocks for each
 * table and collision-gas setting. It also provides the constants and helpers shared by the tuning
 * storage readers. TLMTuningResults creates its common block, a 2×2 MS array and a two-element
 * MS/MS array of TLMTuningResult in its constructor, and SetByteStream walks them in a fixed order
 * on one shared reader. TLMTuningUtility supplies the table sizes, the storage version numbers
 * that decide the interface count, the ionization-to-index mapping and the version reader.
 * TLMTuningResult reads one 196-byte monitor block and converts its FILETIME halves to a DateTime.
 */
using System;
using System.IO;

namespace Calvetix.LabSolutions.IO.Generic.Param.MS.MSTuning
{
    /// <summary>
    /// TLMTuningResults構造体です。
    /// </summary>
    internal class TLMTuningResults : LssStgObject
    {
        #region "TLMチューニング結果、ストレージ定数"
        private const string STMN_TUNING_RESULTS = "Tuning Results";
        #endregion

        #region "共通TuningResult構造体データ"
        /// <summary>
        /// Created in the constructor and read first by SetByteStream. The tuning objects'
        /// SetXmlForm uses this part of a record.
        /// </summary>
        internal TLMTuningResultCommon _tlmTuningResultCommon;
        #endregion

        #region "チューニング結果配列データ"
        /// <summary>
        /// TLM MSチューニング結果配列です。
        /// </summary>
        internal TLMTuningResult[,] _MSTuningResult = new TLMTuningResult [TLMTuningUtility.TLM_MS_TABLE_MAX, TLMTuningUtility.TLM_CID_GAS_MAX];

        /// <summary>
        /// TLM MS MSチューニング結果配列です。
        /// </summary>
        internal TLMTuningResult[] _MSMSTuningResult = new TLMTuningResult[TLMTuningUtility.TLM_CID_GAS_MAX];
        #endregion

        #region コンストラクタ
        /// <summary>
        /// TLMTuningResultsのコンストラクタです。
        /// </summary>
        public TLMTuningResults()
        {
            // Every array slot is given an object because SetByteStream calls into each element
            // directly. Arrays of a class type start out holding null references.
            this._tlmTuningResultCommon = new TLMTuningResultCommon();

            for (int tableCount = 0;  tableCount < TLMTuningUtility.TLM_MS_TABLE_MAX; tableCount++)
            {      
                for (int cidGasCount = 0; cidGasCount < TLMTuningUtility.TLM_CID_GAS_MAX; cidGasCount++)
                {
                    this._MSTuningResult[tableCount, cidGasCount] = new TLMTuningResult();
                }
            }

            for (int cidGasCount = 0; cidGasCount < TLMTuningUtility.TLM_CID_GAS_MAX; cidGasCount++)
            {
                this._MSMSTuningResult[cidGasCount] = new TLMTuningResult();
            }
        }
        #endregion

        /// <summary>
        /// TLMTuningResultCommonのストリームからチューニングデータを読み出す。
        /// </summary>
        internal void SetByteStream(BinaryReader reader)
        {
            // Layout per record: the common block (60 bytes), then MS results row by row in the
            // order [0,0], [0,1], [1,0], [1,1], then MS/MS [0] and [1], each 196 bytes. That
            // totals 60 + 6 × 196 = 1236 bytes.
            this._tlmTuningResultCommon.SetByteStream(reader);

            for (int tableCount = 0; tableCount < TLMTuningUtility.TLM_MS_TABLE_MAX; tableCount++)
            {
                for (int cidGasCount = 0; cidGasCount < TLMTuningUtility.TLM_CID_GAS_MAX; cidGasCount++)
                {
                    this._MSTuningResult[tableCount, cidGasCount].SetByteStream(reader);
                }
            }

            for (int cidGasCount = 0; cidGasCount < TLMTuningUtility.TLM_CID_GAS_MAX; cidGasCount++)
            {
                this._MSMSTuningResult[cidGasCount].SetByteStream(reader);
            }
        }
    }

    //プロパティ取得用 チューニング
    internal static class TLMTuningUtility
    {
        /// <summary>
        /// The version values are compared against the UInt16 returned by GetStorageVerion. In the
        /// tuning objects, 106 and 107 are the versions that raise the interface count above 4.
        /// </summary>
        public static readonly int POLARITY_MAX = 2;
        public static readonly int TLM3030_STORAGE_VER_100 = 100;
        public static readonly int TLM3030_STORAGE_VER_101 = 101;
        public static readonly int TLM3030_STORAGE_VER_102 = 102;
        public static readonly int TLM3030_STORAGE_VER_103 = 103;
        public static readonly int TLM3030_STORAGE_VER_104 = 104;
        public static readonly int TLM3030_STORAGE_VER_105 = 105;
        public static readonly int TLM3030_STORAGE_VER_106 = 106;
        public static readonly int TLM3030_STORAGE_VER_107 = 107;
        public static readonly int TLM_MS_TABLE_MAX = 2;    //# POS/NEG
        public static readonly int TLM_CID_GAS_MAX = 2;     //# CID ON/OFF

        /// <summary>
        /// 取得時の順序に合わせてInterfaceを返す。
        /// </summary>
        /// <param name="ionizationType">IonTorchタイプ</param>
        /// <returns>Interfaceタイプ</returns>
        public static short IonizationToInterfacetype(IonizationType ionizationType)
        {
            // The returned value indexes the list of interface pairs, so it must follow the order
            // in which the stream stores interfaces. This method never returns 2, and unlisted
            // ionization types fall through to -1, which SetXmlForm reports as an unsupported
            // file.
            switch (ionizationType)
            {
                case IonizationType.APCI:
                    return 1;

                case IonizationType.DUIS:
                    return 3;

                case IonizationType.ESI:
                    return 0;
            }
            return -1;
        }

        /// <summary>
        /// ストレージバージョンを返す。
        /// </summary>
        /// <param name="stream">ストリーム情報</param>
        /// <param name="version">取得したストレージバージョン</param>
        /// <returns>取得結果</returns>
        public static IoModuleResult GetStorageVerion(System.Runtime.InteropServices.ComTypes.IStream stream, out UInt16 version)
        {
            version = 0;

            // Rewinds so the version is always taken from offset 0, wherever an earlier read left
            // the stream.
            stream.Seek(0, 0, new IntPtr(0));

            byte[] byteArray = null;
            try
            {
                // The whole stream is read, although only the first two bytes are used. Read
                // exceptions become E_FAIL.
                byteArray = CompoundFile.ReadStream(stream);
            }
            catch (Exception)
            {
                return IoModuleResult.E_FAIL;
            }

            using (BinaryReader reader = new BinaryReader(new MemoryStream(byteArray)))
            {
                // Little-endian UInt16, so bytes 6A 00 give 106. A stream shorter than two bytes
                // makes ReadUInt16 throw EndOfStreamException, which is not caught here.
                version = reader.ReadUInt16();
            }

            return IoModuleResult.S_OK;
        }
    }

    /// <summary>
    /// TLM チューニング結果構造体です。
    /// </summary>
    internal class TLMTuningResult
    {
        /// <summary>
        /// Byte length of the serial-number field. ReadBytes consumes this many bytes, or fewer
        /// only when the stream ends first.
        /// </summary>
        private const UInt16 SERIALNUMBER_STRINGLENGTH = 16;

        #region プライベートデータ
        /// <summary>
        /// データ有効フラグ
        /// </summary>
        private UInt16 _used;

        /// <summary>
        /// 予備
        /// </summary>
        private UInt16 _reserve3;

        /// <summary>
        /// データの取得時刻
        /// </summary>
        private DateTime _datetime;

        /// <summary>
        /// ネブライザーガス流量
        /// </summary>
        private UInt16 _nebulizerGasMonitor;

        /// <summary>
        /// 脱溶媒ガス流量
        /// </summary>
        private UInt16 _dryingGasMonitor;

        /// <summary>
        /// コリジョンガス流量
        /// </summary>
        private UInt32 _collisionGasMonitor;

        /// <summary>
        /// APCIヒーター温度
        /// </summary>
        private UInt16 _aPCITempMonitor;

        /// <summary>
        /// ブロックヒーター温度
        /// </summary>
        private UInt16 _blockTempMonitor;

        /// <summary>
        /// DL温度
        /// </summary>
        private UInt16 _dLTempMonitor;

        /// <summary>
        /// Q1RFC温度
        /// </summary>
        private UInt16 _q1RFCTempMonitor;

        /// <summary>
        /// Q3RFC温度
        /// </summary>
        private UInt16 _q3RFCTempMonitor;

        /// <summary>
        /// ヒーティングガス流量
        /// </summary>
        private UInt16 _heatingGasMonitor;

        /// <summary>
        /// ESIヒーター温度
        /// </summary>
        private UInt16 _ESITempMonitior;

        /// <summary>
        /// 予備
        /// </summary>
        private UInt16[] _reserve1 = new UInt16[9];

        /// <summary>
        /// IF部電圧
        /// </summary>
        private Int16 _IFVoltageMonitor;

        /// <summary>
        /// IF部電圧(電流値補正時)
        /// </summary>
        private Int16 _IFVoltageCurrentMonitor;

        /// <summary>
        /// DUISコロナ針電圧
        /// </summary>
        private Int16 _DUISColonaNeedleVoltageMonitor;

        /// <summary>
        /// DUISコロナ針電圧(電流値補正時)
        /// </summary>
        private Int16 _DUISColonaNeedleCurrentMonitor;

        /// <summary>
        /// コンバーションダイノード電圧
        /// </summary>
        private Int16 _conversionVoltageMonitor;

        /// <summary>
        /// 自動チューニング 補正前IFVoltage
        /// </summary>
        private Int16 _IFVoltage_AutoTune;

        /// <summary>
        /// 自動チューニング 補正前det電圧
        /// </summary>
        private Int16 _detVoltage_AutoTune;

        /// <summary>
        /// 予備
        /// </summary>
        private Int16[] _reserve2 = new Int16[3];

        /// <summary>
        /// IF部圧力
        /// </summary>
        private UInt32 _PGMonitor;

        /// <summary>
        /// IF部圧力 FLAG
        /// </summary>
        private UInt32 _PGMonitorFlag;

        /// <summary>
        /// QS部圧力
        /// </summary>
        private UInt32 _IGMonitor;

        /// <summary>
        /// QS部圧力 V1.00
        /// </summary>
        private UInt32 _IGMonitor_100;

        /// <summary>
        /// Q1系分解能補正値
        /// </summary>
        private Int16[] _q1Res = new Int16[2];

        /// <summary>
        /// Q3系分解能補正値
        /// </summary>
        private Int16[] _q3Res = new Int16[2];

        private string _strSerialNumber;
        /// <summary>
        /// 予備
        /// </summary>
        private Int16[] _reserve = new Int16[42];
        #endregion
        /// <summary>
        /// Scratch struct that holds the two FILETIME halves while SetByteStream converts them.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.FILETIME tempFileTime;


        /// <summary>
        /// ReadStremを行う
        /// </summary>
        public void SetByteStream(BinaryReader reader) 
        {
            // The block is 196 bytes. Two flag words take bytes 0 to 3, and the FILETIME that
            // follows takes bytes 4 to 11.
            this._used = reader.ReadUInt16();
            this._reserve3 = reader.ReadUInt16();  

            // WinFormsのオブジェクト参照を追加しない -> DateTimeで代替した。
            tempFileTime.dwLowDateTime = reader.ReadInt32();
            // The FILETIME is stored low 32 bits first, then high. Both halves are read as signed
            // Int32 and passed to Tool.FileTimeToDateTime in that order.
            tempFileTime.dwHighDateTime = reader.ReadInt32();
            this._datetime = Tool.FileTimeToDateTime(tempFileTime.dwLowDateTime, tempFileTime.dwHighDateTime);

            this._nebulizerGasMonitor = reader.ReadUInt16();
            this._dryingGasMonitor = reader.ReadUInt16();
            // Collision gas is the only UInt32 among the monitor values, at bytes 16 to 19. The
            // seven UInt16 readings that follow end at offset 34.
            this._collisionGasMonitor = reader.ReadUInt32();
            this._aPCITempMonitor = reader.ReadUInt16();
            this._blockTempMonitor = reader.ReadUInt16();
            this._dLTempMonitor = reader.ReadUInt16();
            this._q1RFCTempMonitor = reader.ReadUInt16();
            this._q3RFCTempMonitor = reader.ReadUInt16();
            this._heatingGasMonitor = reader.ReadUInt16();
            this._ESITempMonitior = reader.ReadUInt16();
            // Reserved values are read to keep the reader aligned with the layout. Nine UInt16
            // bring the offset to 52, and the seven Int16 voltages then run to 66.
            for (int reservecount1 = 0; reservecount1 < 9; reservecount1++)
            {
                this._reserve1[reservecount1] = reader.ReadUInt16();
            }
            this._IFVoltageMonitor = reader.ReadInt16();
            this._IFVoltageCurrentMonitor = reader.ReadInt16();
            this._DUISColonaNeedleVoltageMonitor = reader.ReadInt16();
            this._DUISColonaNeedleCurrentMonitor = reader.ReadInt16();
            this._conversionVoltageMonitor = reader.ReadInt16();
            this._IFVoltage_AutoTune = reader.ReadInt16();
            this._detVoltage_AutoTune = reader.ReadInt16();
            // Three reserved Int16 move the offset from 66 to 72, where the pressure values start.
            for (int reservecount2 = 0; reservecount2 < 3; reservecount2++)
            {
                this._reserve2[reservecount2] = reader.ReadInt16();
            }
            // Four UInt32 pressure readings and the pressure flag fill bytes 72 to 87. The two Q1
            // and two Q3 resolution values then run to 96.
            this._PGMonitor = reader.ReadUInt32();
            this._PGMonitorFlag = reader.ReadUInt32();
            this._IGMonitor = reader.ReadUInt32();
            this._IGMonitor_100 = reader.ReadUInt32();
            for (int resCount = 0; resCount < 2; resCount++)
            {
                this._q1Res[resCount] = reader.ReadInt16();
            }
            for (int resCount = 0; resCount < 2; resCount++)
            {
                this._q3Res[resCount] = reader.ReadInt16();
            }
            // The serial number is 16 raw bytes at offset 96, turned into text by
            // Tool.BytesToString.
            this._strSerialNumber = Tool.BytesToString(reader.ReadBytes(SERIALNUMBER_STRINGLENGTH));

            // 42 reserved Int16 (84 bytes) end the block at offset 196. Changing this count would
            // misplace every record read after this one.
            for (int reservecount3 = 0; reservecount3 < 42; reservecount3++)
            {
                this._reserve[reservecount3] = reader.ReadInt16();
            }
        }
    }
}
