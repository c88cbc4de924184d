/*
 * Reads and writes the raw chromatogram part of a compound-file storage: a list of 2D data items,
 * per-channel status records, and the chromatogram, background and status log streams.
 * LoadRawDataInfo parses the item list. LoadStatus fills three status arrays indexed by channel
 * minus one. LoadChromatogram decodes each item's stream into caches indexed by the item's
 * position in that list, subtracts a background trace where one exists, and then shifts by
 * detector delay time. Lookups by channel, ordinal, conventional channel or parameter id all
 * search the item list to turn their key into a position. SetChromatogramData and SetMiscInfo
 * rebuild cached traces, and SaveProc writes backgrounds and both chromatogram status arrays back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Param = Calvetix.LabSolutions.IO.Generic.Param;

namespace Calvetix.LabSolutions.IO.LSSRawData
{
    /// <summary>
    /// LC/GC/MS Raw Data 操作クラス
    /// </summary>
    internal partial class LSSRawDataAccess
    {
        #region 変数

        /// <summary>
        /// Stream names in the storage. The per-channel names get the 1-based raw data channel
        /// number appended, so raw data channel 3 is read from "Chromatogram Ch3" and its
        /// background from "Back Chromato Ch3".
        /// </summary>
        private const string STMN_LSS_RAWDATAGUDINFO = "2D Data Item";
        private const string STMN_LSS_RAWDATAGUDINFOU = "2D Data Item U";
        internal const string STMN_LSS_RAWDATASTATUS = "Chromatogram Status";           // 読み書きするクロマトのステータスストリーム:
        internal const string STMN_LSS_RAWDATACH = "Chromatogram Ch";                  // クロマトストリーム名
        internal const string STMN_LSS_BACKDATASTATUS = "Back Chromato Status";         // 読み書きするバックグランドクロマトのステータスストリーム
        internal const string STMN_LSS_BACKDATACH = "Back Chromato Ch";                // バックグランドクロマトストリーム名
        private const string STMN_LSS_STATUSLOGSTATUS = "StatusLog Status";
        private const string STMN_LSS_STATUSLOGCH = "StatusLog Ch";
        #region GUD XML
        private const string XPATH_GUD_2DDATAITEM = "GUD[@Type = \"2DDataItem\"]";
        private const string TAG_GUD = "GUD";
        private const string ATTRIB_NAME_TYPE = "Type";
        private const string ATTRIB_VAL_2DDATAITEM = "2DDataItem";
        private const string TAG_2DDATAITEMINFO = "DII";
        private const string TAG_SUB_PROPERTIES = "SPR";
        #endregion
        /// <summary>
        /// クロマト管理種別
        /// </summary>
        public const short CHROMMANAGE_TYPE_RAWCHROM = 1;
        /// <summary>
        /// The chromatogram type codes are distinct powers of two. The private GetStatusPointer
        /// overload maps the raw, subtracted and their INT variants to the chromatogram status
        /// array, the two background codes to the background array, and the two status log codes to
        /// the status log array.
        /// </summary>
        public const short CHROMMANAGE_TYPE_BACKCHROM = 2;
        public const short CHROMMANAGE_TYPE_SUBTRACTEDCHROM = 4;
        public const short CHROMMANAGE_TYPE_STATUSLOG = 8;
        public const short CHROMMANAGE_TYPE_RAWCHROMINT = 16;
        public const short CHROMMANAGE_TYPE_BACKCHROMINT = 32;
        public const short CHROMMANAGE_TYPE_SUBTRACTEDCHROMINT = 64;
        public const short CHROMMANAGE_TYPE_STATUSLOGINT = 128;

        ///LC強度表示の場合に 0.01 を掛けるための定数
        private const double LC_INTENSITY_MULTIPLIER = 0.01;

        #region MiscInfoGUDDataItem定数

        private const int eREV_2DDATAITEM_LATEST = 1;               // 2DDataItemの最新バージョン
        /// <summary>
        /// Holds the 2D data item text once LoadRawDataInfo has read it. A non-empty value is what
        /// LoadRawDataInfo treats as already loaded, and SaveProc uses it to decide whether to
        /// write backgrounds.
        /// </summary>
        protected string _strGUD_2DDataItem = string.Empty;           // 2DDataItem文字列

        #endregion

        #region 変数

        private FileObject _fileObj;
        private LssStgObject _lssStgObject;
        /// <summary>
        /// Parsed item list. An item's position in this list is the index into both chromatogram
        /// cache arrays, and every lookup below searches it by kind and channel.
        /// </summary>
        private GUD2DDataItem _GUD2DDataItem;                                     // 2DDataItem情報
        /// <summary>
        /// Status records from the status streams, holding up to MAX_CRCHROMSTATUS slots. Raw data
        /// channel n is stored at index n - 1, so channel 1 is slot 0.
        /// </summary>
        private LSSChromatogramStruct.S_CR_STATUS[] _ChromatogramStatusArray;   // クロマトのステータス
        private LSSChromatogramStruct.S_CR_STATUS[] _BackChromatogramStatusArray;   // バックグランドクロマトのステータス
        private LSSChromatogramStruct.S_CR_STATUS[] _StatusLogStausArray;   // ステータスログのステータス

        /// <summary>
        /// When a background exists, this array holds the background-subtracted trace, not the raw
        /// one. A null entry means the item was not a chromatogram or status log, or it failed to
        /// load or had no data.
        /// </summary>
        private LSSChromatogramObject[] _LSSChromatogramArray;                  // 2DDataItem情報に基づいてロードしたクロマトの情報
        /// <summary>
        /// Remembered so that LoadChromatogram reloads when called with a different flag, and so
        /// that SetMiscInfo re-applies the shift after rebuilding.
        /// </summary>
        private bool _UseDelayTime;                                             // ロード時にディレイタイムを考慮するかどうか
        private LSSChromatogramObject[] _LSSBackGroundChromatogramArray;        // ロードしたバックグランドクロマトの情報
        /// <summary>
        /// The value 1000 switches subtraction to rounding each point and to nearest-index
        /// background lookup without interpolation, as the existing comments name the old
        /// replacement method. SetMiscInfo is the only shown setter.
        /// </summary>
        private uint _ConvertType;//オフラインRE用旧置き換え法

        /// <summary>
        /// 5.2拡張用ID定義
        /// </summary>
        private const int MAX_CRCHROMSTATUS = 22;  //22まで増やした

        #endregion
        #endregion

        #region コンストラクター

        /// <summary>
        /// Nothing is read here. The loaders depend on what earlier ones produced: LoadRawDataInfo
        /// fills the item list, LoadStatus fills the status arrays, and LoadChromatogram then reads
        /// both.
        /// </summary>
        public LSSRawDataAccess(FileObject fileObj, LssStgObject lssStgObject)
        {
            this._fileObj = fileObj;
            this._lssStgObject = lssStgObject;
            this._strGUD_2DDataItem = string.Empty;
            this._GUD2DDataItem = new GUD2DDataItem();
            this._ChromatogramStatusArray = null;
            this._BackChromatogramStatusArray = null;
            this._StatusLogStausArray = null;
            this._LSSChromatogramArray = null;
            this._LSSBackGroundChromatogramArray = null;
            this._ConvertType = 0;
        }

        #endregion


        #region プライベート関数
        /// <summary>
        /// ストリームが存在しているかどうか
        /// </summary>
        /// <param name="streamName">ストリーム名</param>
        /// <returns>bool</returns>
        private bool IsStreamExist(string streamName)
        {
            // Throws an InvalidCastException if the storage object passed to the constructor is
            // not an LSSRawDataObject.
            return ((LSSRawDataObject)_lssStgObject).CheckStreamExist(streamName);
        }

        /// <summary>
        /// ステータスストリームから対象のクロマトの情報をロード
        /// </summary>
        /// <param name="streamName">ストリーム名</param>
        /// <param name="statusArray">ロードしたステータス配列</param>
        /// <returns>HRESULT</returns>
        private IoModuleResult LoadStatusSub(string streamName, ref LSSChromatogramStruct.S_CR_STATUS[] statusArray)
        {
            // Fills statusArray from one status stream, but only if the array is still null or
            // empty, so a second call keeps the first result. The array always gets
            // MAX_CRCHROMSTATUS cleared slots, and as many records as the stream holds, up to that
            // count, are then overwritten. Exceptions during parsing are swallowed. The returned
            // value is the GetStream result, so a failed read can still report success with a
            // partly filled array.
            IoModuleResult ret = IoModuleResult.S_OK;

            //ロード済み ステータスはロードしない
            if (statusArray != null && statusArray.Length != 0)
            {
                return ret;
            }

            IStream pStream = null;
            // If the stream cannot be opened, or is returned as null, the array stays null and the
            // GetStream result is passed back; LoadStatus relies on that null for the background
            // stream.
            ret = _lssStgObject.GetStream(streamName, out pStream);
            if (Tool.Succeeded(ret) && pStream != null)
            {
                try
                {
                    statusArray = new LSSChromatogramStruct.S_CR_STATUS[MAX_CRCHROMSTATUS];
                    for (long i = 0; i < MAX_CRCHROMSTATUS; i++)
                    {
                        statusArray[i] = new LSSChromatogramStruct.S_CR_STATUS();
                        statusArray[i].Clear();
                    }

                    System.Runtime.InteropServices.ComTypes.STATSTG stat;
                    pStream.Stat(out stat, (int)STATFLAG.STATFLAG_NONAME);
                    // The record count comes from the stream size divided by the marshaled struct
                    // size. For example, a stream three records long yields count 3 and fills
                    // slots 0 to 2, leaving the rest cleared.
                    long count = stat.cbSize / System.Runtime.InteropServices.Marshal.SizeOf(typeof(LSSChromatogramStruct.S_CR_STATUS));

                    const int DEFAULT_ENCODING = 932;

                    // The whole stream is copied into memory first. Each record is then read field
                    // by field in the order SaveStatusSub writes them, which consumes 64 bytes per
                    // record.
                    using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(CompoundFile.ReadStream(pStream))))
                    {
                        // 配列をつくる。
                        for (long i = 0; i < count; i++)
                        {
                            // Caps reading at the 22 allocated slots even if the stream claims
                            // more records.
                            if (i >= statusArray.Length)
                            {
                                break;
                            }

                            LSSChromatogramStruct.S_CR_STATUS tmp = statusArray[i];
                            tmp.exist_flag = br.ReadInt16();    // クロマトの有無
                            tmp.back_flag = br.ReadInt16();     // バックグランド
                            tmp.det_id = br.ReadInt32();        // lDetID
                            tmp.total_time = br.ReadInt32();    // 時間幅
                            tmp.delay_time = br.ReadInt32();    // ディレイ時間
                            tmp.c_fact = br.ReadDouble();       // 観測時間強度換算係数
                            tmp.g_fact = br.ReadDouble();       // ゲイン
                            tmp.dfViewFactor = br.ReadDouble(); // 表示倍率
                            byte[] btmp = br.ReadBytes(8 * 2);
                            // The unit field is a fixed 16 bytes decoded with code page 932, so
                            // any trailing zero bytes become NUL characters. LoadChromatogramSub
                            // trims them before use.
                            tmp.szUnit = System.Text.Encoding.GetEncoding(DEFAULT_ENCODING).GetString(btmp).ToCharArray();
                            tmp.fWave = br.ReadSingle();        // 吸光度クロマトの場合の波長
                            tmp.nRFWaveEx = br.ReadInt16();     // RFクロマトの場合の波長
                            tmp.nRFWaveEm = br.ReadInt16();     // RFクロマトの場合の波長
                                                                // クロマトのステータス
                            statusArray[i] = tmp;
                        }
                    }
                }
                catch
                {
                }
                _lssStgObject.CloseStream(pStream);
                pStream = null;
            }

            return ret;
        }

        /// <summary>
        /// 指定したクロマトをロードする
        /// </summary>
        /// <param name="streamName">ストリーム名</param>
        /// <param name="ChannelNumber">クロマトチャンネル</param>
        /// <param name="ConventionalChannelID">検出器の論理デバイスチャンネル</param>
        /// <param name="ChromType">クロマトのタイプ</param>
        /// <param name="DataType">パックタイプ</param>
        /// <param name="LSSChrom">ロードしたクロマト</param>
        /// <returns>HRESULT</returns>
        private IoModuleResult LoadChromatogramSub(string streamName, short ChannelNumber, short ConventionalChannelID,
            short ChromType, short DataType, out LSSChromatogramObject LSSChrom)
        {
            // Returns S_OK with a null LSSChrom when the channel's exists flag is zero, so callers
            // must check for null as well as the result. ChannelNumber is 1-based and indexes the
            // status array at ChannelNumber - 1.
            IoModuleResult ret = IoModuleResult.S_OK;
            LSSChrom = null;

            //クロマトステータス
            LSSChromatogramStruct.S_CR_STATUS status = new LSSChromatogramStruct.S_CR_STATUS();
            status.Clear();
            // Picks the status record for the requested type. If that array is not loaded, the
            // cleared default is used instead, and its exists flag decides whether anything is
            // read.
            if (CHROMMANAGE_TYPE_RAWCHROM == ChromType)
            {
                if (_ChromatogramStatusArray != null && _ChromatogramStatusArray.Length != 0)
                {
                    status = _ChromatogramStatusArray[ChannelNumber - 1];
                }
            }
            else if (CHROMMANAGE_TYPE_BACKCHROM == ChromType)
            {
                if (_BackChromatogramStatusArray != null && _BackChromatogramStatusArray.Length != 0)
                {
                    status = _BackChromatogramStatusArray[ChannelNumber - 1];
                }
            }
            else if (CHROMMANAGE_TYPE_STATUSLOG == ChromType)
            {
                if (_StatusLogStausArray != null && _StatusLogStausArray.Length != 0)
                {
                    status = _StatusLogStausArray[ChannelNumber - 1];
                }
            }

            if (status.exist_flag != 0)
            {
                //クロマトロード
                IStream pStream = null;
                ret = _lssStgObject.GetStream(streamName, out pStream);
                if (Tool.Succeeded(ret) && pStream != null)
                {
                    ConvertChromato cvt = new ConvertChromato();
                    ConvertChromato.S_CRBEXT crb = new ConvertChromato.S_CRBEXT();
                    try
                    {
                        // Opens the stream through the converter, which fills crb with the point
                        // count and sampling width. A zero-length trace yields no object but still
                        // reaches the close call below.
                        ret = cvt.convraw_open_chrmt_read(0, false, pStream, ref crb, 0);
                        if (Tool.Succeeded(ret) && 0 < crb.chrmt_len)
                        {
                            LSSChrom = new LSSChromatogramObject();
                            LSSChrom.Type = LSSChromGraphType.Chromatogram;
                            // Group
                            LSSChrom.Group = 1; // グループ番号
                            // Wave
                            LSSChrom.Wave = status.fWave;
                            //検出器の論理デバイスチャンネル
                            LSSChrom.LSSChannnerlNumber = (ushort)ConventionalChannelID;
                            //Interval
                            LSSChrom.Interval = crb.width;
                            //TotalPoints
                            if (0 != (DataType & 0x20))     //ハーフインタバル置き換え法のとき1点スタートが時刻0点を始点とした置き換え値相当に形式変換されるため  
                            {
                                // With the half-interval flag 0x20 set, one extra leading point is
                                // reserved. For example, chrmt_len 100 gives TotalPoints 101 and
                                // EndPoint 100; without the flag it gives 100 and 99.
                                LSSChrom.TotalPoints = crb.chrmt_len + 1;
                                LSSChrom.EndPoint = crb.chrmt_len;
                            }
                            else
                            {
                                LSSChrom.TotalPoints = crb.chrmt_len;
                                LSSChrom.EndPoint = crb.chrmt_len - 1;
                            }
                            // StartPoint
                            LSSChrom.StartPoint = 0;
                            //StartRT
                            LSSChrom.StartRT = status.delay_time;
                            // EndRT
                            LSSChrom.EndRT = LSSChrom.StartRT + (int)(LSSChrom.Interval * LSSChrom.EndPoint);
                            // Unit
                            LSSChrom.Unit = new string(status.szUnit).TrimEnd('\0');
                            // An empty unit after trimming NULs defaults to mV.
                            if (LSSChrom.Unit.Length == 0)
                            {
                                LSSChrom.Unit = "mV";
                            }

                            if (0 != (DataType & 0x20))
                            {
                                LSSChrom.Allocate((int)(crb.chrmt_len + 1));    //ハーフインタバル置き換え法のとき1点スタートが時刻0点を始点としたものに概念変更されるため
                            }
                            else
                            {
                                LSSChrom.Allocate((int)crb.chrmt_len);
                            }

                            // Bit 0x02 chooses the decoder. When it is clear, points come one by
                            // one from the converter with saturation flags. When it is set, raw
                            // doubles are read straight from the stream after the header.
                            if (0 == (DataType & 0x02)) // LC
                            {

                                ret = LoadChromatogramLC(pStream, ChannelNumber, ChromType, DataType, cvt, ref crb, ref LSSChrom);
                            }
                            else
                            {
                                ret = LoadChromatogramGC(pStream, ChannelNumber, ChromType, DataType, crb, ref LSSChrom);
                            }
                        }
                        // The read handle is closed even when the LC or GC load failed. That
                        // failure result is kept; otherwise the close result is returned.
                        IoModuleResult retClose = cvt.convraw_close_chrmt_read(pStream, ref crb);
                        if (Tool.Succeeded(ret))
                        {
                            ret = retClose;
                        }
                    }
                    catch (System.Exception)
                    {
                        // Any exception becomes E_INVALIDARG. The stream is still closed just
                        // below, but the converter close call is skipped.
                        ret = IoModuleResult.E_INVALIDARG;
                    }
                    _lssStgObject.CloseStream(pStream);
                    pStream = null;
                    cvt = null;
                }
            }
            return ret;
        }

        /// <summary>
        /// Background Chromatogram へ Signalをセットする
        /// </summary>
        /// <param name="ChannelNumber">クロマトチャンネル</param>
        /// <param name="lssChrmt">Chromatogram</param>
        /// <param name="lssBackChrom">Background chromatogram</param>
        /// <param name="lssChrmtSubtracted">Subtracted Chromatogram</param>
        /// <returns>IoModuleResult</returns>
        private IoModuleResult SubtractChromatogram(short ChannelNumber, LSSChromatogramObject lssChrmt,
            LSSChromatogramObject lssBackChrom, out LSSChromatogramObject lssChrmtSubtracted)
        {
            // The result starts as a clone of the raw trace and keeps its time axis. Only the
            // values and saturation flags are replaced, and nothing changes when the channel's
            // exists flag is zero.
            IoModuleResult ret = IoModuleResult.S_OK;
            //差分用　派生元クロマトをクローン
            lssChrmtSubtracted = lssChrmt.Clone();

            double MaxInt = double.MaxValue;
            double MinInt = double.MinValue;
            double min = double.MaxValue;
            double max = double.MinValue;
            uint iInterval = lssChrmt.Interval;

            // Both status arrays are indexed at ChannelNumber - 1 here, so LoadStatus must have
            // created the background array. It does that even when no background status stream
            // exists.
            if (this._ChromatogramStatusArray[ChannelNumber - 1].exist_flag != 0)
            {
                int lRT = lssChrmt.StartRT;
                for (uint i = 0; i < lssChrmt.TotalPoints; i++)
                {
                    // Each point's retention time starts at the raw StartRT and advances by the
                    // raw Interval. LoadChromatogram subtracts before any delay shift, so raw and
                    // background share the same time base.
                    double lData = (double)lssChrmt.ChromList[(int)i] * _ChromatogramStatusArray[ChannelNumber - 1].c_fact;
                    byte saturate = lssChrmt.SaturateList[(int)i];
                    double lBackData = GetBackChrom(lssChrmt, lssBackChrom, lRT) * _BackChromatogramStatusArray[ChannelNumber - 1].c_fact;
                    double tmpdouble = 0;
                    // Both traces are scaled to intensity with their own c_fact, subtracted, and
                    // scaled back by the raw factor. For example, raw 1000 with c_fact 0.5 and
                    // background 400 with c_fact 0.25 give (500 - 100) / 0.5 = 800.
                    double sub = (lData - lBackData) / _ChromatogramStatusArray[ChannelNumber - 1].c_fact;

                    // Values beyond the limits are clamped, and bit 0x1 (over) or 0x2 (under) is
                    // set on that point's saturation flag.
                    if (sub > MaxInt)
                    {
                        tmpdouble = MaxInt;
                        saturate |= 0x1;

                    }
                    else if (sub < MinInt)
                    {
                        tmpdouble = MinInt;
                        saturate |= 0x2;
                    }
                    else
                    {
                        tmpdouble = sub;
                    }

                    // With conversion type 1000, each value is rounded by adding 0.5 and
                    // truncating toward zero. For example, 799.6 becomes 800, and -2.7 becomes -2.
                    if (_ConvertType == 1000)
                    {
                        tmpdouble = (long)(tmpdouble + 0.5);
                    }
                    lssChrmtSubtracted.ChromList[(int)i] = tmpdouble;
                    lssChrmtSubtracted.SaturateList[(int)i] = saturate;

                    max = Math.Max(max, tmpdouble);
                    min = Math.Min(min, tmpdouble);
                    lRT += (int)iInterval;
                }
            }
            return ret;
        }

        /// <summary>
        /// Background Chromatogram Y軸データ取得
        /// </summary>
        /// <param name="lssChrmt">Chromatogram</param>
        /// <param name="lssBackChrom">Background chromatogram</param>
        /// <param name="lRT">リテンションタイム</param>
        /// <returns>リテンションタイム上のデータ</returns>
        private double GetBackChrom(LSSChromatogramObject lssChrmt, LSSChromatogramObject lssBackChrom, int lRT)
        {
            // Returns the background value at retention time lRT. Outside the background's range,
            // the nearest end value is held flat. Inside the range, a sample is used directly when
            // the grids line up, and otherwise the value is linearly interpolated.
            double lBackData;
            uint iInterval = lssBackChrom.Interval;

            // A background with no points contributes 0, so subtraction leaves the raw values
            // unchanged.
            if (0 == lssBackChrom.TotalPoints)
            {
                /////////////////////////////////////////
                //  データが0個
                lBackData = 0.0;
            }
            else if (lssBackChrom.StartRT > lRT)
            {
                /////////////////////////////////////////
                //  データ開始位置より小さければ開始位置値を平坦に
                lBackData = lssBackChrom.ChromList[0];
            }
            else if ((int)(lssBackChrom.StartRT + (iInterval * (lssBackChrom.TotalPoints - 1))) < lRT)
            {
                /////////////////////////////////////////
                //  終了ポイントより大きければ終了位置値を平坦に
                lBackData = lssBackChrom.ChromList[(int)lssBackChrom.TotalPoints - 1];
            }
            else
            {
                // Finds the sample at or before lRT. For example, with StartRT 0 and Interval 100,
                // lRT 250 gives index 2.
                uint iIndex = (uint)(lRT - lssBackChrom.StartRT) / iInterval;

                ////////////////////////////////////////
                //  読み込んだインターバルで処理する場合
                if ((lssChrmt.Interval == iInterval && 0 == (lRT - lssBackChrom.StartRT) % iInterval) || 1000 == _ConvertType) // 旧置き換え法を考慮
                {
                    // Used when the raw and background intervals are equal and lRT falls exactly
                    // on a background sample, such as lRT 300 giving point 3, or always under
                    // conversion type 1000. In that case, lRT 250 also returns point 2 with no
                    // interpolation.
                    lBackData = lssBackChrom.ChromList[(int)iIndex];
                }
                else
                {
                    ////////////////////////////////////////
                    //  指定されたインターバルで処理する場合
                    //  iIndexのポイントと、iIndex+1ポイントの間を線形補間した値を返す

                    long iStep = lRT - (iInterval * iIndex + lssBackChrom.StartRT);

                    ////////////////////////////////////////
                    //  補間比を求める
                    double dInterPolation = ((long)iInterval > 0 ? (iStep / (double)iInterval) : 0.0);

                    if (iIndex < lssBackChrom.ChromList.Count - 1)
                    {
                        // Interpolates between index and index + 1. For example, lRT 250 with
                        // Interval 100 gives step 50 and ratio 0.5, so the result is the midpoint
                        // of points 2 and 3. At the last index, point iIndex is returned as it is.
                        lBackData = lssBackChrom.ChromList[(int)iIndex] + (lssBackChrom.ChromList[(int)iIndex + 1] - lssBackChrom.ChromList[(int)iIndex]) * dInterPolation;
                    }
                    else
                    {
                        lBackData = lssBackChrom.ChromList[(int)iIndex];
                    }
                }
            }

            return lBackData;
        }

        /// <summary>
        /// ConventionalChannelIDから検出器番号を得る
        /// </summary>
        /// <param name="ConventionalChannelID"></param>
        /// <returns></returns>
        private DetectorNumber GetConvDetID(short ConventionalChannelID)
        {
            // Searches chromatogram items with this conventional channel and maps the first one
            // whose DataSourceID yields a known detector. A match that maps to nothing lets the
            // search continue, and Undefined is returned when none maps.
            DetectorNumber detId = DetectorNumber.Undefined;
            InstrumentIdentifier instId = _fileObj.IsInstrumentIdentifier;

            for (int i = 0; i < _GUD2DDataItem.Count; i++)
            {
                if (LSSChromagtogramKind.Chromagtogram == _GUD2DDataItem[i].DataKind)
                {
                    if (ConventionalChannelID == _GUD2DDataItem[i].ConventionalChannelID)
                    {
                        //DataSourceIDで判定
                        Param.ParameterId pid = new Param.ParameterId(_GUD2DDataItem[i].DataSourceID);
                        // DET units 1 and 2 map for any instrument, while units 3 and 4 map only
                        // for GC instruments. AD units 1 and 2 map to the two AD numbers, and any
                        // other unit name or number leaves the value Undefined.
                        if ("DET" == pid.UnitName)
                        {
                            if (1 == pid.UnitNo)
                            {
                                detId = DetectorNumber.DetA;
                            }
                            else if (2 == pid.UnitNo)
                            {
                                detId = DetectorNumber.DetB;
                            }
                            else if (3 == pid.UnitNo && InstrumentIdentifier.GC == instId)
                            {
                                detId = DetectorNumber.DetC;
                            }
                            else if (4 == pid.UnitNo && InstrumentIdentifier.GC == instId)
                            {
                                detId = DetectorNumber.DetD;
                            }
                        }
                        else if ("AD" == pid.UnitName)
                        {
                            if (1 == pid.UnitNo)
                            {
                                detId = DetectorNumber.AD1;
                            }
                            else if (2 == pid.UnitNo)
                            {
                                detId = DetectorNumber.AD2;
                            }
                        }

                        if (DetectorNumber.Undefined != detId)
                        {
                            break;
                        }
                    }
                }
            }
            return detId;
        }

        #endregion

        #region internal

        internal short GetExistFlag(LSSChromagtogramKind kind, int nChannel)
        {
            // Uses the kind-based GetStatusPointer, so an out-of-range channel yields a freshly
            // constructed status instead of an exception.
            return GetStatusPointer(kind, nChannel).exist_flag;
        }


     
        /// <summary>
        /// 検出器番号から計算された遅延時間を得る
        /// </summary>
        /// <param name="delayTime">遅延時間</param>
        /// <param name="detId">検出器番号</param>
        /// <returns></returns>
        public IoModuleResult GetCalculatedDelaytime(out int delayTime, DetectorNumber detId)
        {
            // Returns 0 and S_OK when the storage has no data load format object; otherwise the
            // value and result come from that object.
            IoModuleResult ret = IoModuleResult.S_OK;
            delayTime = 0;
            Calvetix.LabSolutions.IO.LSSDataLoadFormat.LSSDataLoadFormatObject dlfObj
                = (Calvetix.LabSolutions.IO.LSSDataLoadFormat.LSSDataLoadFormatObject)
                this._fileObj.GetLssStgObject(typeof(Calvetix.LabSolutions.IO.LSSDataLoadFormat.LSSDataLoadFormatObject).ToString());
            if (dlfObj != null)
            {
                ret = dlfObj.GetCalculatedDelaytime(out delayTime, detId);
            }
            return ret;
        }

        internal IoModuleResult DeleteCachedChromatogram()
        {
            // Drops both chromatogram caches so the next LoadChromatogram decodes every stream
            // again. The status arrays and the item list are kept.
            this._LSSChromatogramArray = null;
            this._LSSBackGroundChromatogramArray = null;
            return IoModuleResult.S_OK;
        }

        internal IoModuleResult CopyCRStatus(LSSRawDataAccess rawDataAccess, short nChannel, LSSChromagtogramKind sourceKind, LSSChromagtogramKind destinationKind)
        {
            // Copies one status record from another instance into this one. SetStatusPointer
            // ignores a channel outside the destination array's bounds and still returns S_OK.
            LSSChromatogramStruct.S_CR_STATUS status = rawDataAccess.GetStatusPointer(sourceKind, nChannel);
            return SetStatusPointer(destinationKind, nChannel, status);
        }
        internal IoModuleResult ShiftChromatoWithDelayTime(ref LSSChromatogramObject lssChrmt, DetectorNumber DetID)
        {
            // Moves only the time axis: StartRT and EndRT both gain the detector's delay, and no
            // points change. For example, StartRT 500 with delay 120 becomes 620. Without a data
            // load format object, the trace stays unshifted and S_OK is returned.
            IoModuleResult ret = IoModuleResult.S_OK;

            int delayTime = 0;
            Calvetix.LabSolutions.IO.LSSDataLoadFormat.LSSDataLoadFormatObject dlfObj
                = (Calvetix.LabSolutions.IO.LSSDataLoadFormat.LSSDataLoadFormatObject)
                this._fileObj.GetLssStgObject(typeof(Calvetix.LabSolutions.IO.LSSDataLoadFormat.LSSDataLoadFormatObject).ToString());
            if (dlfObj != null)
            {
                ret = dlfObj.GetCalculatedDelaytime(out delayTime, DetID);
                if (Tool.Succeeded(ret))
                {
                    lssChrmt.StartRT += delayTime;
                    lssChrmt.EndRT += delayTime;
                }
            }

            return ret;
        }



        /// <summary>
        /// LCクロマトのロード
        /// </summary>
        /// <param name="stream">ストリーム</param>
        /// <param name="ChannelNumber">クロマトチャンネル</param>
        /// <param name="ChromType">クロマトのタイプ</param>
        /// <param name="DataType">パックタイプ</param>
        /// <param name="cvt">コンバータオブジェクト</param>
        /// <param name="crb">クロマトリード構造体</param>
        /// <param name="chrom">ロードしたクロマトの情報</param>
        /// <returns>HRESULT</returns>
        public IoModuleResult LoadChromatogramLC(IStream stream, short ChannelNumber, short ChromType, short DataType,
            ConvertChromato cvt, ref ConvertChromato.S_CRBEXT crb, ref LSSChromatogramObject chrom)
        {
            // Fills the preallocated ChromList and SaturateList through the converter opened in
            // LoadChromatogramSub. On the first failed point read it returns at once, leaving
            // MaxInt and MinInt unset; any exception becomes E_INVALIDARG.
            IoModuleResult ret = IoModuleResult.S_OK;
            double nMin = double.MaxValue, nMax = double.MinValue;
            uint nResumePoint = 0, i = 0;

            try
            {
                // ハーフインターバルの置き換え方法の場合
                if (0 != (DataType & 0x20))
                {
                    nResumePoint = 1;
                }
                else
                {
                    nResumePoint = 0;
                }
                // In half-interval mode, each point lands one slot later. For example, chrmt_len 3
                // writes slots 1 to 3, which is why LoadChromatogramSub allocated one extra slot.
                for (i = 0; i < crb.chrmt_len; i++)
                {
                    ret = cvt.convraw_get_chrmt_dt(stream, ref crb, i);
                    if (Tool.Failed(ret))
                    {
                        return ret;
                    }

                    nMax = Math.Max(nMax, crb.dt);
                    nMin = Math.Min(nMin, crb.dt);
                    chrom.ChromList[(int)(i + nResumePoint)] = crb.dt;
                    chrom.SaturateList[(int)(i + nResumePoint)] = crb.over_error;
                }
                // ハーフインターバルの置き換え方法の場合
                if (0 != (DataType & 0x20))
                {
                    // The reserved slot 0 takes a copy of the first real point and its saturation
                    // flag, so the trace begins at time zero with the first measured value.
                    chrom.ChromList[0] = chrom.ChromList[1];
                    chrom.SaturateList[0] = chrom.SaturateList[1];
                }
                // Max
                chrom.MaxInt = nMax;
                // Min
                chrom.MinInt = nMin;
            }
            catch (System.Exception)
            {
                ret = IoModuleResult.E_INVALIDARG;
            }

            return ret;
        }

        /// <summary>
        /// GCクロマトのロード
        /// </summary>
        /// <param name="stream">ストリーム</param>
        /// <param name="ChannelNumber">クロマトチャンネル</param>
        /// <param name="ChromType">クロマトのタイプ</param>
        /// <param name="DataType">パックタイプ</param>
        /// <param name="crb">クロマトリード構造体</param>
        /// <param name="chrom">ロードしたクロマトの情報</param>
        /// <returns>HRESULT</returns>
        public IoModuleResult LoadChromatogramGC(IStream stream, short ChannelNumber, short ChromType, short DataType,
            ConvertChromato.S_CRBEXT crb, ref LSSChromatogramObject chrom)
        {
            // Reads the raw doubles directly. The stream is first positioned just past the header,
            // and each sample's byte count is the marshaled size of one ChromList element. A Seek
            // failure is outside the try and is not converted to E_INVALIDARG. No saturation flags
            // are read for GC.
            IoModuleResult ret = IoModuleResult.S_OK;
            double MAX = double.MinValue, MIN = double.MaxValue;
            uint nResumePoint = 0, nIndex = 0;

            // ヘッダーの分ファイルポインターを進める
            stream.Seek(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ConvertChromato.S_LCRAWHEADER)), (int)STREAM_SEEK.SEEK_SET, IntPtr.Zero);

            try
            {
                // ハーフインターバルの置き換え方法の場合
                if (0 != (DataType & 0x20))
                {
                    nResumePoint = 1;
                }
                else
                {
                    nResumePoint = 0;
                }

                for (nIndex = 0; nIndex < crb.chrmt_len; nIndex++)
                {
                    // Every sample is read as a double from the first bytes of the buffer. The
                    // read count is not checked, so a short read keeps whatever bytes remain in
                    // the fresh buffer.
                    byte[] buf = new byte[System.Runtime.InteropServices.Marshal.SizeOf(chrom.ChromList[(int)nResumePoint])];
                    stream.Read(buf, System.Runtime.InteropServices.Marshal.SizeOf(chrom.ChromList[(int)nResumePoint]), IntPtr.Zero);
                    MAX = Math.Max(MAX, BitConverter.ToDouble(buf, 0));
                    MIN = Math.Min(MIN, BitConverter.ToDouble(buf, 0));
                    chrom.ChromList[(int)(nIndex + nResumePoint)] = BitConverter.ToDouble(buf, 0);
                }

                // ハーフインターバルの置き換え方法の場合
                if (0 != (DataType & 0x20))
                {
                    // Half-interval mode fills slot 0 from slot 1, as the LC loader does, but here
                    // only the value is copied.
                    chrom.ChromList[0] = chrom.ChromList[1];
                }

                // Max
                chrom.MaxInt = MAX;
                // Min
                chrom.MinInt = MIN;
            }
            catch (System.Exception)
            {
                ret = IoModuleResult.E_INVALIDARG;
            }

            return ret;
        }

        /// <summary>
        /// ステータス情報をロード
        /// </summary>
        /// <returns>HRESULT</returns>
        public IoModuleResult LoadStatus()
        {
            // Loads the chromatogram status first. Background and status log statuses are loaded
            // only while the results succeed, and the background is loaded only when the
            // chromatogram array exists.
            IoModuleResult ret = IoModuleResult.S_OK;

            ret = LoadStatusSub(STMN_LSS_RAWDATASTATUS, ref this._ChromatogramStatusArray);
            if (Tool.Succeeded(ret) && this._ChromatogramStatusArray != null)
            {
                ret = LoadStatusSub(STMN_LSS_BACKDATASTATUS, ref this._BackChromatogramStatusArray);
                // A missing or unreadable background status stream still leaves a successful
                // result with a null array. The array is then replaced by cleared records of the
                // same length, so subtraction and lookups can index it.
                if (Tool.Succeeded(ret) && this._BackChromatogramStatusArray == null)
                {
                    this._BackChromatogramStatusArray = new LSSChromatogramStruct.S_CR_STATUS[this._ChromatogramStatusArray.Length];
                    for (long i = 0; i < this._ChromatogramStatusArray.Length; i++)
                    {
                        this._BackChromatogramStatusArray[i] = new LSSChromatogramStruct.S_CR_STATUS();
                        this._BackChromatogramStatusArray[i].Clear();
                    }
                }
            }

            if (Tool.Succeeded(ret))
            {
                // The status log status is loaded whenever earlier steps succeeded, even if the
                // chromatogram array stayed null.
                ret = LoadStatusSub(STMN_LSS_STATUSLOGSTATUS, ref this._StatusLogStausArray);
            }

            return ret;
        }

        /// <summary>
        /// 全クロマトをロードする
        /// </summary>
        /// <returns>HRESULT</returns>
        public IoModuleResult LoadChromatogram()
        {
            // Loads with delay time applied, so the cached traces are shifted by each detector's
            // delay.
            return LoadChromatogram(true);
        }

        /// <summary>
        /// 全クロマトをロードする
        /// </summary>
        /// <param name="useDelayTime">ディレイタイムを考慮するかどうか</param>
        /// <returns>HRESULT</returns>
        public IoModuleResult LoadChromatogram(bool useDelayTime)
        {
            // Rebuilds both caches for every item unless they are already loaded with the same
            // delay flag. The returned result is the one from the last load, subtraction or shift
            // step executed, and items are not skipped after an earlier failure.
            IoModuleResult ret = IoModuleResult.S_OK;

            //ロード済み
            if (this._LSSChromatogramArray != null && this._LSSChromatogramArray.Length != 0
                && _UseDelayTime == useDelayTime)
            {
                return ret;
            }

            // Both caches are sized to the item count and indexed by item position, not by
            // channel. Items of other kinds keep null entries.
            this._LSSChromatogramArray = new LSSChromatogramObject[_GUD2DDataItem.Count];
            this._UseDelayTime = useDelayTime;
            this._LSSBackGroundChromatogramArray = new LSSChromatogramObject[_GUD2DDataItem.Count];
            for (int i = 0; i < _GUD2DDataItem.Count; i++)
            {
                _LSSChromatogramArray[i] = null;
                _LSSBackGroundChromatogramArray[i] = null;
            }

            for (int i = 0; i < _GUD2DDataItem.Count; i++)
            {
                //クロマトとステータスログのみロード
                if (LSSChromagtogramKind.Chromagtogram == _GUD2DDataItem[i].DataKind
                    || LSSChromagtogramKind.StatusLog == _GUD2DDataItem[i].DataKind)
                {
                    short DataType = _GUD2DDataItem[i].DataType;
                    short ConventionalChannelID = _GUD2DDataItem[i].ConventionalChannelID;
                    short RawDataChannel = _GUD2DDataItem[i].RawDataChannel;

                    // The stream name is the chromatogram or status log prefix plus the raw data
                    // channel. For example, a chromatogram on channel 2 reads "Chromatogram Ch2",
                    // and its background reads "Back Chromato Ch2".
                    string streamName = ((_GUD2DDataItem[i].DataKind == LSSChromagtogramKind.Chromagtogram)
                        ? STMN_LSS_RAWDATACH : STMN_LSS_STATUSLOGCH) + RawDataChannel;

                    LSSChromatogramObject lssChrom = null;
                    ret = LoadChromatogramSub(streamName, RawDataChannel, ConventionalChannelID,
                                                (_GUD2DDataItem[i].DataKind == LSSChromagtogramKind.Chromagtogram) ? CHROMMANAGE_TYPE_RAWCHROM : CHROMMANAGE_TYPE_STATUSLOG,
                                                DataType, out lssChrom);
                    if (Tool.Succeeded(ret) && lssChrom != null)
                    {
                        // The raw trace is cached first, so it stays in place if the background is
                        // missing or the subtraction fails.
                        _LSSChromatogramArray[i] = lssChrom;

                        // クロマトグラムのときはバックグラウンドクロマトも考慮しロードする
                        if (_GUD2DDataItem[i].DataKind == LSSChromagtogramKind.Chromagtogram)
                        {
                            LSSChromatogramObject lssBackGroundChrom = null;

                            string streamNameBack = STMN_LSS_BACKDATACH + RawDataChannel;
                            // A background is looked for only when its stream exists. If it loads,
                            // it is cached separately and the raw entry is replaced by the
                            // subtracted trace.
                            if (IsStreamExist(streamNameBack))
                            {
                                ret = LoadChromatogramSub(streamNameBack, RawDataChannel, ConventionalChannelID,
                                            CHROMMANAGE_TYPE_BACKCHROM, DataType, out lssBackGroundChrom);
                                if (Tool.Succeeded(ret) && lssBackGroundChrom != null)
                                {
                                    _LSSBackGroundChromatogramArray[i] = lssBackGroundChrom;

                                    LSSChromatogramObject lssChrmtSubtracted;
                                    ret = SubtractChromatogram(RawDataChannel, lssChrom, lssBackGroundChrom, out lssChrmtSubtracted);
                                    if (Tool.Succeeded(ret))
                                    {
                                        _LSSChromatogramArray[i] = null;
                                        _LSSChromatogramArray[i] = lssChrmtSubtracted;
                                    }
                                    lssBackGroundChrom = null;
                                }
                            }
                        }
                        // Delay Timeの分をクロマトに反映する処理を追加
                        // StatusLogはDelaytime計算に含まれないことから、シフトの対象外とする
                        if (Tool.Succeeded(ret))
                        {
                            // The shift comes after subtraction so both traces were compared on
                            // unshifted times. Only chromatograms are shifted, and only when
                            // useDelayTime is set and every step for this item succeeded. The
                            // cached background itself is never shifted.
                            if (_GUD2DDataItem[i].DataKind != LSSChromagtogramKind.StatusLog)
                            {
                                var detId = GetConvDetID(ConventionalChannelID);
                                if (useDelayTime)
                                {
                                    ret = ShiftChromatoWithDelayTime(ref _LSSChromatogramArray[i], detId);
                                }

                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// GetChromatogramData
        /// </summary>
        /// <param name="chromKind">chromatograph kind</param>
        /// <param name="lssChrmt">lssChromatogram</param>
        /// <param name="ChannelNumber">ChannelNumber</param>
        /// <returns>IoModuleResult</returns>
        internal IoModuleResult GetChromatogramData(LSSChromagtogramKind chromKind, 
            out LSSChromatogramObject lssChrmt, short ChannelNumber)
        {
            // Returns S_OK with a null trace when no item of that kind uses this channel. Only a
            // channel below 1 gives E_INVALIDARG. The entry comes from the chromatogram cache,
            // which may hold the subtracted trace.
            IoModuleResult ret = IoModuleResult.S_OK;
            lssChrmt = null;
            if (ChannelNumber < 1)
            {
                ret = IoModuleResult.E_INVALIDARG;
            }
            else
            {
                // The first item whose kind and raw data channel both match wins, and its position
                // indexes the cache.
                for (int i = 0; i < _GUD2DDataItem.Count; i++)
                {
                    if (chromKind == _GUD2DDataItem[i].DataKind)
                    {
                        if (ChannelNumber == _GUD2DDataItem[i].RawDataChannel)
                        {
                            lssChrmt = this._LSSChromatogramArray[i];
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// ステータスポインタの取得
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="chromType"></param>
        /// <returns></returns>
        private LSSChromatogramStruct.S_CR_STATUS GetStatusPointer(short channel, int chromType)
        {
            // Maps an integer type code to a status array by channel minus one without a bounds
            // check, so a channel outside the array, or a null array, throws. An unknown code
            // returns a new status with the exists flag set to zero.
            LSSChromatogramStruct.S_CR_STATUS status = new LSSChromatogramStruct.S_CR_STATUS();

            switch (chromType)
            {
                case CHROMMANAGE_TYPE_RAWCHROM:
                case CHROMMANAGE_TYPE_SUBTRACTEDCHROM:
                case CHROMMANAGE_TYPE_RAWCHROMINT:
                case CHROMMANAGE_TYPE_SUBTRACTEDCHROMINT:
                    status = _ChromatogramStatusArray[channel - 1];
                    break;
                case CHROMMANAGE_TYPE_BACKCHROM:
                case CHROMMANAGE_TYPE_BACKCHROMINT:
                    // Status
                    status = _BackChromatogramStatusArray[channel - 1];
                    break;
                case CHROMMANAGE_TYPE_STATUSLOG:
                case CHROMMANAGE_TYPE_STATUSLOGINT:
                    status = _StatusLogStausArray[channel - 1];
                    break;
                default:
                    status.exist_flag = 0;
                    break;
            }

            return status;

        }


        /// <summary>
        /// 特定のクロマトを取得するAPI
        /// </summary>
        /// <param name="lssChrmt">LSSChromatogramObject</param>
        /// <param name="ChannelNumber">ChannelNumber</param>
        /// <param name="chromType">chromType</param>
        /// <returns>IoModuleResult</returns>
        internal IoModuleResult GetChromatogramData(out LSSChromatogramObject lssChrmt,
            short ChannelNumber, int chromType)
        {
            // A zero exists flag for the type returns RAWDATA_S_NOLCCHRMTDATA with a null trace
            // before any cache is touched.
            IoModuleResult ret = IoModuleResult.S_OK;
            lssChrmt = null;
            if (GetStatusPointer(ChannelNumber, chromType).exist_flag == 0)
            {
                return IoModuleResult.RAWDATA_S_NOLCCHRMTDATA;
            }

            // Both the raw and the background entries are found by the chromatogram item on this
            // channel, because LoadChromatogram stores the background at the same position as its
            // raw item. No such item leaves the trace null with S_OK.
            short itemIndex = Get2DDataItemIndexFromRawDataChannelID(LSSChromagtogramKind.Chromagtogram, ChannelNumber);
            switch (chromType)
            {
                case CHROMMANAGE_TYPE_RAWCHROM:
                    // This lookup uses the item's position in the 2D data-item list.
                    if (itemIndex >= 0)
                    {
                        lssChrmt = this._LSSChromatogramArray[itemIndex];
                    }
                    break;
                case CHROMMANAGE_TYPE_BACKCHROM:
                    if (itemIndex >= 0)
                    {
                        lssChrmt = this._LSSBackGroundChromatogramArray[itemIndex];
                    }
                    break;
                default:
                    IoModuleLogger.Error("[Failed: GetChromatogramData] InvalidArgument.");
                    ret = IoModuleResult.RAWDATA_E_RAWDATA_NODATA;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 特定のクロマトをセットするAPI
        /// </summary>
        /// <param name="lssChrmt">LSSChromatogramObject</param>
        /// <param name="ChannelNumber">ChannelNumber</param>
        /// <param name="chromType">chromType</param>
        /// <returns>IoModuleResult</returns>
        internal IoModuleResult SetChromatogramData(LSSChromatogramObject lssChrmt, short ChannelNumber, int chromType)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            // The raw type is accepted and changes nothing.
            if (chromType == CHROMMANAGE_TYPE_RAWCHROM)
            {
            }
            else if (chromType == CHROMMANAGE_TYPE_BACKCHROM)
            {
                // The background and the rebuilt raw trace are both stored at the item's index
                // in the 2D list.
                short DataKindIndex = Get2DDataItemIndexFromRawDataChannelID(LSSChromagtogramKind.Chromagtogram, ChannelNumber);
                if (DataKindIndex < 0)
                {
                    IoModuleLogger.Error("[Failed: SetChromatogramData] InvalidArgument.");
                    return IoModuleResult.RAWDATA_E_RAWDATA_NODATA;
                }

                // The new background replaces the cached one before the raw trace is read again. A
                // null argument therefore clears the background and leaves an unsubtracted raw
                // trace.
                this._LSSBackGroundChromatogramArray[DataKindIndex] = lssChrmt;

                short DataType = _GUD2DDataItem[DataKindIndex].DataType;
                short ConventionalChannelID = _GUD2DDataItem[DataKindIndex].ConventionalChannelID;
                short RawDataChannel = _GUD2DDataItem[DataKindIndex].RawDataChannel;

                string streamName = ((_GUD2DDataItem[DataKindIndex].DataKind == LSSChromagtogramKind.Chromagtogram)
                    ? STMN_LSS_RAWDATACH : STMN_LSS_STATUSLOGCH) + RawDataChannel;


                LSSChromatogramObject lssChrom = null;
                // The raw trace is decoded again from its stream, which discards any earlier
                // subtraction and delay shift. This call does not apply a new shift; SetMiscInfo
                // does that itself afterwards.
                ret = LoadChromatogramSub(streamName, RawDataChannel, ConventionalChannelID,
                                          (_GUD2DDataItem[DataKindIndex].DataKind == LSSChromagtogramKind.Chromagtogram)
                                          ? CHROMMANAGE_TYPE_RAWCHROM
                                          : CHROMMANAGE_TYPE_STATUSLOG,
                                          DataType, out lssChrom);
                if (Tool.Succeeded(ret))
                {
                    _LSSChromatogramArray[DataKindIndex] = lssChrom;
                    if (lssChrmt != null)
                    {
                        LSSChromatogramObject lssChrmtSubtracted;
                        // Subtraction uses the raw and background status records at ChannelNumber
                        // - 1 and the current conversion type. If the reload fails, the cache
                        // entry for this position keeps its previous trace.
                        ret = SubtractChromatogram(ChannelNumber, lssChrom, lssChrmt, out lssChrmtSubtracted);
                        if (Tool.Succeeded(ret))
                        {
                            _LSSChromatogramArray[DataKindIndex] = lssChrmtSubtracted;
                        }
                    }
                }
            }
            else
            {
                IoModuleLogger.Error("[Failed: SetChromatogramData] InvalidArgument.");
                ret = IoModuleResult.RAWDATA_E_RAWDATA_NODATA;
            }

            return ret;
        }


        /// <summary>
        /// ParameterIdからクロマトを取得する
        /// </summary>
        /// <param name="lssChrmt"></param>
        /// <param name="chromatogramParameterId"></param>
        /// <returns></returns>
        internal IoModuleResult GetChromatogramDataFromParameterID(out LSSChromatogramObject lssChrmt,
            Param.ChromatogramParameterId chromatogramParameterId)
        {
            // Returns E_INVALIDARG for a null id and also when no item matches. The entry may be
            // null if that item failed to load.
            IoModuleResult ret = IoModuleResult.E_INVALIDARG;
            lssChrmt = null;
            if (chromatogramParameterId == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            var (isFound, chromatogramIndex) = FindIndexOfChromatogramParameterId(chromatogramParameterId);

            if (isFound)
            {
                lssChrmt = this._LSSChromatogramArray[chromatogramIndex];
                ret = IoModuleResult.S_OK;
            }

            return ret;
        }

        /// <summary>
        /// Looks for a chromatogram item in two passes. The first pass needs an exact DataSourceID
        /// match. The second blanks the id's parameter name and takes the first chromatogram item
        /// whose DataSourceID starts with that text. The first hit in item order wins, and (false,
        /// -1) is returned after logging when neither pass finds one.
        /// </summary>
        private (bool, int) FindIndexOfChromatogramParameterId(Param.ChromatogramParameterId chromatogramParameterId)
        {
            //UVのPH当が変更されてもUVChromatogram1を返す
            for (int i = 0; i < _GUD2DDataItem.Count; i++)
            {
                if (LSSChromagtogramKind.Chromagtogram == _GUD2DDataItem[i].DataKind)
                {
                    if (chromatogramParameterId.ToString().Equals(_GUD2DDataItem[i].DataSourceID))
                    {
                        return (true, i);
                    }
                }
            }

            //5.17 LabSolutions SustructのFWDが同じIDのPHで任意のChromを開こうとするといくつPHを開いても同じ１PHのものが選択される。
            var key = new Param.ParameterId(chromatogramParameterId) { ParameterName = string.Empty }.ToString();
            // This prefix pass lets an id whose parameter name differs from the stored one still
            // resolve, always to the earliest such item in the list.
            for (int i = 0; i < _GUD2DDataItem.Count; i++)
            {
                if (LSSChromagtogramKind.Chromagtogram == _GUD2DDataItem[i].DataKind
                && _GUD2DDataItem[i].DataSourceID.StartsWith(key))
                {
                    {
                        return (true, i);
                    }
                }
            }
            IoModuleLogger.Error("2D chromatogram item for parameter id was not found.");
            return (false, -1);
        }

        /// <summary>
        /// データ取得 マルチプライヤー
        /// </summary>
        /// <param name="chromKind">クロマトの種類</param>
        /// <param name="ChannelNumber">クロマトチャンネル</param>
        /// <returns>double</returns>
        internal double GetMultiplier(LSSChromagtogramKind chromKind, short ChannelNumber)
        {
            // Combines gain and conversion factor. For example, g_fact 2.0 and c_fact 0.5 give
            // 1.0. For an out-of-range channel, the result comes from a freshly constructed
            // status.
            LSSChromatogramStruct.S_CR_STATUS status = GetStatusPointer(chromKind, ChannelNumber);
            return status.g_fact * status.c_fact;
        }
        /// <summary>
        /// データ取得 IntesityMultiplexer
        /// </summary>
        /// <param name="chromKind">クロマトの種類</param>
        /// <param name="ChannelNumber">クロマトチャンネル</param>
        /// <returns>double</returns>
        internal double GetIntensityMultiplier(LSSChromagtogramKind chromKind, short ChannelNumber)
        {
            LSSChromatogramStruct.S_CR_STATUS status = GetStatusPointer(chromKind, ChannelNumber);
            // A zero view factor means no scaling and gives 1.0. Otherwise the reciprocal is
            // returned, so a factor of 4 gives 0.25.
            if (0.0 == status.dfViewFactor)
            {
                return 1.0;
            }
            else
            {
                return 1.0 / status.dfViewFactor;
            }
        }
        #endregion

        #region GUD 2DDataItem
        /// <summary>
        /// 2DDataItem情報をロードする
        /// </summary>
        /// <returns></returns>
        public IoModuleResult LoadRawDataInfo()
        {
            // Reads the item text once. The Unicode stream is preferred; otherwise the binary
            // stream is used. E_FAIL remains only when neither gives a result, and text that is
            // read is then deserialized into the item list.
            IoModuleResult ret = IoModuleResult.E_FAIL;

            //ロード済み
            if (!string.IsNullOrEmpty(this._strGUD_2DDataItem))
            {
                return IoModuleResult.S_OK;
            }

            // The Unicode stream is decoded as UTF-16 little endian. An empty stream leaves the
            // result at E_FAIL, so the binary stream is tried next.
            IStream pStream = null;
            //Unicode文字列を直接保持している場合
            if (IsStreamExist(STMN_LSS_RAWDATAGUDINFOU)
                && Tool.Succeeded(this._lssStgObject.GetStream(STMN_LSS_RAWDATAGUDINFOU, out pStream)) && pStream != null)
            {
                try
                {
                    byte[] baByteData2 = CompoundFile.ReadStream(pStream);
                    if (baByteData2.Length != 0)
                    {
                        this._strGUD_2DDataItem = Encoding.GetEncoding("Unicode").GetString(baByteData2);
                        ret = IoModuleResult.S_OK;
                    }
                }
                catch
                {
                }

                this._lssStgObject.CloseStream(pStream);
            }
            //バイナリ文字列を持っている場合
            if (ret == IoModuleResult.E_FAIL
                && IsStreamExist(STMN_LSS_RAWDATAGUDINFO))
            {
                // From here, the GetStream result becomes the method's result, so a binary stream
                // that cannot be opened returns that failure.
                ret = this._lssStgObject.GetStream(STMN_LSS_RAWDATAGUDINFO, out pStream);
                if (Tool.Succeeded(ret) && pStream != null)
                {
                    try
                    {
                        byte[] baByteData2 = CompoundFile.ReadStream(pStream);
                        if (baByteData2.Length != 0)
                        {
                            // The binary stream starts with a 2-byte version that is read and
                            // ignored. The rest is text. For example, a 10-byte stream gives 8
                            // text bytes.
                            byte[] uDummyVersion = new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(UInt16))];
                            byte[] ucTmp = new byte[baByteData2.Length - System.Runtime.InteropServices.Marshal.SizeOf(typeof(UInt16))];

                            Array.Copy(baByteData2, 0, uDummyVersion, 0, System.Runtime.InteropServices.Marshal.SizeOf(typeof(UInt16)));
                            BitConverter.ToUInt16(uDummyVersion, 0);
                            Array.Copy(baByteData2, System.Runtime.InteropServices.Marshal.SizeOf(typeof(UInt16)), ucTmp, 0, baByteData2.Length - System.Runtime.InteropServices.Marshal.SizeOf(typeof(UInt16)));

                            // The text is decoded with the ANSI code page of the current thread's
                            // culture, so the same bytes can give different text under a different
                            // culture.
                            this._strGUD_2DDataItem = Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage).GetString(ucTmp);

                            // A zero last byte means a NUL-terminated string, and all trailing NUL
                            // characters are trimmed.
                            if (baByteData2.Last() == 0)
                            {
                                this._strGUD_2DDataItem = this._strGUD_2DDataItem.TrimEnd((char)0);
                            }
                        }
                        // A readable but empty binary stream still reports S_OK with empty text.
                        // No items are parsed, and the next call reads the streams again because
                        // the text remains empty.
                        ret = IoModuleResult.S_OK;
                    }
                    catch
                    {
                    }

                    this._lssStgObject.CloseStream(pStream);
                }
            }

            pStream = null;

            // Deserialization runs only for non-empty text, and a parse failure turns the result
            // into E_FAIL.
            if (Tool.Succeeded(ret))
            {
                if (0 < this._strGUD_2DDataItem.Length)
                {
                    if (!this._GUD2DDataItem.Deserialize(this._strGUD_2DDataItem))
                    {
                        ret = IoModuleResult.E_FAIL;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// クロマトの数を取得
        /// </summary>
        /// <param name="Kind">クロマトの種類</param>
        /// <returns>int クロマトの数</returns>
        public int GetChromatogramCount(LSSChromagtogramKind Kind)
        {
            // Counts items of the kind whose status exists flag is nonzero. Items listed in the
            // item text but flagged as absent are not counted.
            int nCount = 0;

            for (int i = 0; i < _GUD2DDataItem.Count; i++)
            {
                if (Kind == _GUD2DDataItem[i].DataKind)
                {
                    if (GetStatusPointer(_GUD2DDataItem[i].DataKind, _GUD2DDataItem[i].RawDataChannel).exist_flag != 0)
                    {
                        nCount++;
                    }
                }
            }
            return nCount;
        }

        /// <summary>
        /// 種類とRawDataチャンネルから2DDataItem内でのインデックスを返す、対象外なら-1
        /// </summary>
        /// <param name="dataKind">クロマトの種類</param>
        /// <param name="rawDataChannelID">RawDataチャンネル</param>
        /// <returns></returns>
        private short Get2DDataItemIndexFromRawDataChannelID(LSSChromagtogramKind dataKind, short rawDataChannelID)
        {
            // Returns the position of the first item with both the kind and the raw data channel,
            // or -1 when there is none. The position is cast to short.
            short nRet = -1;
            for (int i = 0; i < _GUD2DDataItem.Count; i++)
            {
                if (dataKind == _GUD2DDataItem[i].DataKind
                    && rawDataChannelID == _GUD2DDataItem[i].RawDataChannel)
                {
                    nRet = (short)i;
                    break;
                }
            }
            return nRet;
        }

        /// <summary>
        /// クロマトチャンネル取得
        /// </summary>
        /// <param name="Kind">クロマトの種類</param>
        /// <param name="ChromatogramNumber">指定したクロマトの番号 1から指定</param>
        /// <returns>クロマトチャンネル</returns>
        public short GetChromatogramChannelNumberFromChromatogramNumber(LSSChromagtogramKind Kind, int ChromatogramNumber,
            out short ConventionalChannelID)
        {
            // ChromatogramNumber is a 1-based ordinal among items of the given kind, counted in
            // list order. For example, with kinds [Chromatogram, StatusLog, Chromatogram], number
            // 2 selects the third item. Without a match, it returns 0 and sets
            // ConventionalChannelID to -1.
            short nChamChannelNumber = 0;
            ConventionalChannelID = -1;
            int n = 0;

            for (int i = 0; i < _GUD2DDataItem.Count; i++)
            {
                if (Kind == _GUD2DDataItem[i].DataKind)
                {
                    n++;
                    if (n == ChromatogramNumber)
                    {
                        nChamChannelNumber = _GUD2DDataItem[i].RawDataChannel;
                        ConventionalChannelID = _GUD2DDataItem[i].ConventionalChannelID;
                        break;
                    }
                }
            }

            return nChamChannelNumber;
        }

        /// <summary>
        /// LSSChannelD取得
        /// </summary>
        /// <param name="chromatogramParameterId">ParameterId</param>
        /// <returns>short</returns>
        public IoModuleResult GetChromatogramChannelNumberFromParameterID(Param.ChromatogramParameterId chromatogramParameterId,
            out short ChannelNumber)
        {
            // Returns the raw data channel of the item the parameter id resolves to, using the
            // same two-pass match as the other parameter-id lookups. A miss gives E_FAIL and
            // channel 0.
            ChannelNumber = 0;

            IoModuleResult ret = IoModuleResult.E_FAIL;

            if (chromatogramParameterId == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            var (isFound, chromatogramIndex) = FindIndexOfChromatogramParameterId(chromatogramParameterId);

            if (isFound)
            {
                ChannelNumber = _GUD2DDataItem[chromatogramIndex].RawDataChannel;
                ret = IoModuleResult.S_OK;
            }

            return ret;
        }

        /// <summary>
        /// ConventionalChannelIDからRawChannelNumberを検索
        /// </summary>
        /// <param name="ConventionalChannelID">LSSChannelD</param>
        /// <returns>RawChannelNumber</returns>
        public short GetChromatogramChannelNumberFromConventionalChannelID(LSSChromagtogramKind Kind, short ConventionalChannelID)
        {
            // Returns the raw data channel of the first item of that kind with this conventional
            // channel, or 0 when none matches.
            short nChamChannelNumber = 0;

            for (int i = 0; i < _GUD2DDataItem.Count; i++)
            {
                if (Kind == _GUD2DDataItem[i].DataKind)
                {
                    if (ConventionalChannelID == _GUD2DDataItem[i].ConventionalChannelID)
                    {
                        nChamChannelNumber = _GUD2DDataItem[i].RawDataChannel;
                        break;
                    }
                }
            }

            return nChamChannelNumber;
        }

        /// <summary>
        /// データ取得 ユーザー定義検出器名取得
        /// </summary>
        /// <param name="chromatogramParameterId">ParameterId</param>
        /// <returns>IoModuleResult</returns>
        public IoModuleResult GetDetectorNameFromParameterID(Param.ChromatogramParameterId chromatogramParameterId, out string detectorName)
        {
            // The user-defined data source name is preferred. The conventional detector name is
            // used when that is null or empty.
            detectorName = string.Empty;
            IoModuleResult ret = IoModuleResult.E_FAIL;
            if (chromatogramParameterId == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            var (isFound, chromatogramIndex) = FindIndexOfChromatogramParameterId(chromatogramParameterId);

            if (isFound)
            {
                detectorName = _GUD2DDataItem[chromatogramIndex].UserDefinedDataSourceName;
                if (string.IsNullOrEmpty(detectorName))
                {
                    detectorName = _GUD2DDataItem[chromatogramIndex].ConventionalDetectorName;
                }
                ret = IoModuleResult.S_OK;
            }

            return ret;
        }

        /// <summary>
        /// LSSChTextNameかPDANameを取得 PDAはFWDSpectrumNameを取得　（優先度１）を対応
        /// </summary>
        /// <param name="chromatogramParameterId">ParameterId</param>
        /// <returns>IoModuleResult</returns>
        public IoModuleResult GetAdditionalDataNameFromParameterID(Param.ChromatogramParameterId chromatogramParameterId, out string additonalDataName)
        {
            // Resolves the item by the same parameter-id match and returns its additional data
            // name unchanged, even when empty.
            additonalDataName = string.Empty;
            IoModuleResult ret = IoModuleResult.E_FAIL;
            if (chromatogramParameterId == null)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            var (isFound, chromatogramIndex) = FindIndexOfChromatogramParameterId(chromatogramParameterId);

            if (isFound)
            {
                additonalDataName = _GUD2DDataItem[chromatogramIndex].AdditionalDataName;//PDAはFWDSpectrumNameを取得　（優先度１）を対応
                ret = IoModuleResult.S_OK;
            }
            return ret;
        }

        /// <summary>
        /// Returns what the item list object provides, in the order used for the cache positions.
        /// </summary>
        internal List<GUD2DDataItemInfo> GetGUD2DDataItemInfoList()
        {
            return this._GUD2DDataItem.GetGUD2DDataItemInfoList();
        }

        #endregion


        #region ステータスポインタの取得

        /// <summary>
        /// Bounds-checked lookup by kind and 1-based channel. A channel outside the array returns a
        /// freshly constructed status instead of throwing, and other kinds do the same. The array
        /// for the chosen kind must not be null.
        /// </summary>
        internal LSSChromatogramStruct.S_CR_STATUS GetStatusPointer(LSSChromagtogramKind chromKind, int rawDataChannelNo)
        {
            if (chromKind == (short)LSSChromagtogramKind.Chromagtogram)
            {
                if (0 < rawDataChannelNo && rawDataChannelNo <= this._ChromatogramStatusArray.Length)
                {
                    return this._ChromatogramStatusArray[rawDataChannelNo - 1];
                }
            }
            else if (LSSChromagtogramKind.BackgroundChromagtogram == chromKind)
            {
                if (0 < rawDataChannelNo && rawDataChannelNo <= this._BackChromatogramStatusArray.Length)
                {
                    return this._BackChromatogramStatusArray[rawDataChannelNo - 1];
                }
            }
            else if (LSSChromagtogramKind.StatusLog == chromKind)
            {
                if (0 < rawDataChannelNo && rawDataChannelNo <= this._StatusLogStausArray.Length)
                {
                    return this._StatusLogStausArray[rawDataChannelNo - 1];
                }
            }
            return new LSSChromatogramStruct.S_CR_STATUS();
        }

        /// <summary>
        /// Writes a status record at channel minus one. Out-of-range channels and other kinds are
        /// ignored, and S_OK is returned in every case.
        /// </summary>
        internal IoModuleResult SetStatusPointer(LSSChromagtogramKind chromKind, int rawDataChannelNo, LSSChromatogramStruct.S_CR_STATUS crStatus)
        {
            if (chromKind == (short)LSSChromagtogramKind.Chromagtogram)
            {
                if (0 < rawDataChannelNo && rawDataChannelNo <= this._ChromatogramStatusArray.Length)
                {
                    this._ChromatogramStatusArray[rawDataChannelNo - 1] = crStatus;
                }
            }
            else if (LSSChromagtogramKind.BackgroundChromagtogram == chromKind)
            {
                if (0 < rawDataChannelNo && rawDataChannelNo <= this._BackChromatogramStatusArray.Length)
                {
                    this._BackChromatogramStatusArray[rawDataChannelNo - 1] = crStatus;
                }
            }
            else if (LSSChromagtogramKind.StatusLog == chromKind)
            {
                if (0 < rawDataChannelNo && rawDataChannelNo <= this._StatusLogStausArray.Length)
                {
                    this._StatusLogStausArray[rawDataChannelNo - 1] = crStatus;
                }
            }
            return IoModuleResult.S_OK;
        }

        #endregion


        #region MiscInfo
        /// <summary>
        /// When the conversion type changes, every chromatogram with a cached background is read
        /// again from its stream and that background subtracted with the new rounding and lookup
        /// rules. The same value again does nothing.
        /// </summary>
        internal IoModuleResult SetMiscInfo(uint convertType)
        {
            //ハーフインターバル変化法での差分処理を行うときは、差分処理を行うため必要な情報は、
            //一旦ロードした時のものにする
            if (_ConvertType != convertType)
            {
                // The new type must be stored before rebuilding, because SubtractChromatogram and
                // GetBackChrom read it for rounding and lookup.
                _ConvertType = convertType;
                for (int i = 0; i < _GUD2DDataItem.Count; i++)
                {
                    if (LSSChromagtogramKind.Chromagtogram == _GUD2DDataItem[i].DataKind)
                    {
                        short nChannel = _GUD2DDataItem[i].RawDataChannel;
                        // The raw trace is read again from its stream and the cached background
                        // at this item's position is subtracted from it. Items without a cached
                        // background are left as they are.
                        LSSChromatogramObject lssBackChrom = (_LSSBackGroundChromatogramArray != null) ? _LSSBackGroundChromatogramArray[i] : null;
                        // The rebuild goes through SetChromatogramData, which re-reads the raw
                        // trace and subtracts the cached background. The delay shift is re-applied
                        // only when that succeeded and the caches were loaded with delay time. The
                        // shift's result is not checked.
                        if (lssBackChrom != null
                            && Tool.Succeeded(SetChromatogramData(lssBackChrom, nChannel, CHROMMANAGE_TYPE_BACKCHROM))
                            && _UseDelayTime)
                        {
                            ShiftChromatoWithDelayTime(ref _LSSChromatogramArray[i], GetConvDetID(_GUD2DDataItem[i].ConventionalChannelID));
                        }
                    }
                }
            }

            return IoModuleResult.S_OK;
        }


        #endregion

        #region Save

        /// <summary>
        /// LSSファイルの保存
        /// </summary>
        /// <returns>HRESULT</returns>
        internal IoModuleResult SaveProc()
        {
            // Writes the background traces, then the chromatogram status, then the background
            // status. Each step runs only while the previous ones succeeded, and any exception is
            // logged and turned into E_FAIL. Raw traces and status log data are not written.
            IoModuleResult ret = IoModuleResult.S_OK;

            try
            {
                if (!string.IsNullOrEmpty(this._strGUD_2DDataItem))
                {
                    // An empty item list is filled from the stored text, so backgrounds can be
                    // saved even if the list was never parsed. A parse failure ends the save with
                    // E_FAIL.
                    if (_GUD2DDataItem.Count == 0)
                    {
                        if (!this._GUD2DDataItem.Deserialize(this._strGUD_2DDataItem))
                        {
                            return IoModuleResult.E_FAIL;
                        }
                    }

                    IStream pStream = null;

                    // The loop stops at the first failure. For each chromatogram item,
                    // GetBackChromStm(channel - 1) gives the same name the loader reads, such as
                    // "Back Chromato Ch3" for channel 3.
                    for (int nIndex = 0; Tool.Succeeded(ret) && nIndex < _GUD2DDataItem.Count; nIndex++)
                    {
                        GUD2DDataItemInfo GUDInfo = _GUD2DDataItem.GetGUD2DDataItemInfoList()[nIndex];

                        short DataType = GUDInfo.DataType;
                        short RawDataChannel = GUDInfo.RawDataChannel;

                        LSSChromagtogramKind DataKind = GUDInfo.DataKind;

                        if (DataKind.Equals(LSSChromagtogramKind.Chromagtogram))
                        {
                            // Backクロマト
                            ret = this._lssStgObject.GetStream(GetBackChromStm(RawDataChannel - 1), out pStream);
                            if (Tool.Succeeded(ret))
                            {
                                ret = SaveChromatogram(pStream, RawDataChannel, CHROMMANAGE_TYPE_BACKCHROM, DataType, LSSChromagtogramKind.BackgroundChromagtogram);
                                _lssStgObject.CloseStream(pStream);
                            }
                        }
                    }
                }

                // Status is written even when the item text is empty, as long as nothing before
                // has failed.
                if (Tool.Succeeded(ret))
                {
                    // ステータス書き込み
                    IStream pStatusStream = null;
                    ret = this._lssStgObject.GetStream(STMN_LSS_RAWDATASTATUS, out pStatusStream);
                    if (Tool.Succeeded(ret))
                    {
                        ret = SaveStatus(pStatusStream, CHROMMANAGE_TYPE_RAWCHROM);
                        _lssStgObject.CloseStream(pStatusStream);
                    }
                }

                // The background status stream receives the background array, including the
                // cleared records LoadStatus created when no background status stream existed.
                if (Tool.Succeeded(ret))
                {
                    // ステータス書き込み
                    IStream pBackStatusStream = null;
                    ret = this._lssStgObject.GetStream(STMN_LSS_BACKDATASTATUS, out pBackStatusStream);
                    if (Tool.Succeeded(ret))
                    {
                        ret = SaveStatus(pBackStatusStream, CHROMMANAGE_TYPE_BACKCHROM);
                        _lssStgObject.CloseStream(pBackStatusStream);
                    }
                }
            }
            catch (System.Exception ex)
            {
                IoModuleLogger.Error($"[Failed: SaveProc] Exception. {ex.Message}");
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// Takes a 0-based index and appends index + 1. For example, GetBackChromStm(2) returns
        /// "Back Chromato Ch3".
        /// </summary>
        private string GetBackChromStm(int nIndex)
        {
            return STMN_LSS_BACKDATACH + (nIndex + 1);
        }
        private string GetStatusLogStm(int nIndex)
        {
            return STMN_LSS_STATUSLOGCH + (nIndex + 1);
        }

        /// <summary>
        /// クロマト書き込み
        /// </summary>
        /// <param name="stream">書き込むストリーム</param>
        /// <param name="nChannel">クロマトチャンネル</param>
        /// <param name="nChromType">書き込むクロマトのタイプ</param>
        /// <param name="nGUDDataType">GUDの2DChromのデータタイプ</param>
        /// <param name="chromKind">クロマトのタイプ</param>
        /// <returns>HRESULT</returns>
        private IoModuleResult SaveChromatogram(IStream stream, short nChannel, int nChromType, short nGUDDataType, LSSChromagtogramKind chromKind)
        {
            // Writes one cached trace into its stream. The raw type is never written. A background
            // that is missing or empty truncates the stream to zero length. A write failure is
            // logged, and the stream position is left at the start.
            if (stream == null || nChannel <= 0 || nChromType <= 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // オフラインで行う再解析Backクロマト以外は書き込まない
            if (CHROMMANAGE_TYPE_RAWCHROM == nChromType)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult ret = IoModuleResult.S_OK;

            // クロマト取得
            LSSChromatogramObject lssChrmt;
            ret = GetChromatogramData(out lssChrmt, nChannel, nChromType);
            // A channel whose status exists flag is zero also lands here, because
            // GetChromatogramData returns a null trace for it. The stream is then emptied.
            if (lssChrmt == null || lssChrmt.TotalPoints == 0)
            {
                // ストリームクリア
                stream.SetSize(0);
                return IoModuleResult.S_OK;
            }


            if (GetStatusPointer(nChannel, nChromType).exist_flag == 0)
            {
                return IoModuleResult.S_OK;
            }

            // Writing starts at the beginning of the stream.
            stream.Seek(0, (int)STREAM_SEEK.SEEK_SET, IntPtr.Zero);

            ConvertChromato convCh = new ConvertChromato();
            ConvertChromato.S_CWBEXT cwb = new ConvertChromato.S_CWBEXT();
            uint resumePoint = 0;

            // A background is rewritten from scratch. Other types open in append mode, where the
            // converter reports through resumePoint how many points are already stored, and
            // writing resumes after them.
            if (nChromType == CHROMMANAGE_TYPE_BACKCHROM)
            {
                ret = convCh.convraw_open_chrmt_write(0, false, stream, ref cwb, lssChrmt.Interval, 0);
            }
            else
            {
                ret = convCh.convraw_open_chrmt_append(0, false, stream, ref cwb, lssChrmt.Interval, ref resumePoint);
            }

            if (Tool.Succeeded(ret))
            {
                // The same 0x02 bit as on load chooses the format: when it is clear, points go
                // through the LC converter; when it is set, raw doubles go through the GC writer.
                if (0 == (nGUDDataType & 0x02))
                {
                    ret = SaveChromatogramLC(stream, nChannel, nChromType, chromKind, nGUDDataType, resumePoint, ref cwb);
                }
                else
                {
                    ret = SaveChromatogramGC(stream, nChannel, nChromType, chromKind, nGUDDataType, resumePoint, ref cwb);
                }

                // The stream is closed even after a failed write. A failed write result is kept;
                // otherwise the close result is returned.
                IoModuleResult retClose = convCh.convraw_close_chrmt_write(stream, ref cwb);
                if (Tool.Succeeded(ret))
                {
                    ret = retClose;
                }

                if (Tool.Failed(ret))
                {
                    IoModuleLogger.Error("[Failed: SaveChromatogram] convraw_close_chrmt_write.");
                }
            }
            else
            {
                IoModuleLogger.Error("[Failed: SaveChromatogram] convraw_open_chrmt_append.");
            }

            // Leaves the stream at its start for whoever reads it next.
            stream.Seek(0, (int)STREAM_SEEK.SEEK_SET, IntPtr.Zero);
            return ret;
        }

        /// <summary>
        /// Status書き込み
        /// </summary>
        /// <param name="stream">書き込むストリーム</param>
        /// <param name="nChromType">書き込むクロマトのタイプ</param>
        /// <returns>HRESULT</returns>
        private IoModuleResult SaveStatus(IStream stream, int nChromType)
        {
            // Dispatches by type. A null stream or a non-positive type is rejected and logged. For
            // the status log type, nothing is written and S_OK is returned.
            if (stream == null || nChromType <= 0)
            {
                IoModuleLogger.Error("[Failed: SaveStatus] Invalidarg. [stream] stream. [nChromType] chromat type.");
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = IoModuleResult.S_OK;
            // Each status stream is written from its start.
            stream.Seek(0, (int)STREAM_SEEK.SEEK_SET, IntPtr.Zero);

            switch (nChromType)
            {
                case CHROMMANAGE_TYPE_RAWCHROM:
                    if (this._ChromatogramStatusArray != null)
                    {
                        ret = SaveStatusSub(stream, this._ChromatogramStatusArray);
                    }
                    break;
                case CHROMMANAGE_TYPE_BACKCHROM:
                    if (this._BackChromatogramStatusArray != null)
                    {
                        ret = SaveStatusSub(stream, this._BackChromatogramStatusArray);
                    }
                    break;
                case CHROMMANAGE_TYPE_STATUSLOG:
                    break;
            }

            stream.Seek(0, (int)STREAM_SEEK.SEEK_SET, IntPtr.Zero);
            return ret;
        }

        /// <summary>
        /// Status書き込み
        /// </summary>
        /// <param name="stream">書き込むストリーム</param>
        /// <param name="statusArray">保存するステータス配列</param>
        /// <returns>HRESULT</returns>
        private IoModuleResult SaveStatusSub(IStream stream, LSSChromatogramStruct.S_CR_STATUS[] statusArray)
        {
            // Writes every record in the array in the same field order and widths that
            // LoadStatusSub reads. An array created by the loader therefore produces 22 records.
            if (stream == null || statusArray == null)
            {
                IoModuleLogger.Error("[Failed: SaveStatusSub] Invalidarg. [stream] stream. [statusArray] status array.");
                return IoModuleResult.E_INVALIDARG;
            }

            IoModuleResult ret = IoModuleResult.S_OK;

            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms))
            {
                foreach (var st in statusArray)
                {
                    bw.Write(st.exist_flag);
                    bw.Write(st.back_flag);
                    bw.Write(st.det_id);
                    bw.Write(st.total_time);
                    bw.Write(st.delay_time);
                    bw.Write(st.c_fact);
                    bw.Write(st.g_fact);
                    bw.Write(st.dfViewFactor);
                    // The unit is encoded with code page 932 into a fixed 16-byte field. Shorter
                    // text is padded with zero bytes, and longer text is cut at 16 bytes, which
                    // keeps every record the same width.
                    byte[] unitBytes = new byte[8 * 2];
                    byte[] unitEncoded = System.Text.Encoding.GetEncoding(932).GetBytes(st.szUnit);
                    Array.Copy(unitEncoded, unitBytes, Math.Min(unitEncoded.Length, unitBytes.Length));
                    bw.Write(unitBytes);
                    bw.Write(st.fWave);
                    bw.Write(st.nRFWaveEx);
                    bw.Write(st.nRFWaveEm);
                }

                // The whole buffer is written in one call, and that call's result is returned.
                ret = CompoundFile.WriteStream(stream, ms.ToArray());
            }

            return ret;
        }

        /// <summary>
        /// LCクロマト書き込み
        /// </summary>
        /// <param name="pStream">書き込むストリーム</param>
        /// <param name="nChannel">クロマトチャンネル</param>
        /// <param name="nChromType">書き込むクロマトのタイプ</param>
        /// <param name="nChromKind">クロマトの種類</param>
        /// <param name="nGUDDataType">GUDの2DChromのデータタイプ</param>
        /// <param name="dwResumePoint">書き込み再開ポイント</param>
        /// <param name="pCwb">クロマト構造体</param>
        /// <returns>HRESULT</returns>
        private IoModuleResult SaveChromatogramLC(IStream pStream, short nChannel, int nChromType, LSSChromagtogramKind nChromKind,
            short nGUDDataType, uint dwResumePoint, ref ConvertChromato.S_CWBEXT pCwb)
        {
            // Writes the cached trace point by point through an already opened converter handle
            // and stops at the first failed write. In half-interval mode, one extra leading point
            // is skipped.
            IoModuleResult ret = IoModuleResult.S_OK;

            // クロマト取得
            LSSChromatogramObject lssChrmt;
            ret = GetChromatogramData(out lssChrmt, nChannel, nChromType);

            double n = GetMultiplier(nChromKind, nChannel);
            n = (n > 0.0) ? n : 1.0;

            int resumePoint = 0;
            if (0 != (nGUDDataType & 0x20))     //ハーフインタバル置き換え法のとき1点スタートが時刻0点を始点とした置き換え値相当に形式変換されるため  
            {
                resumePoint = 1;
            }
            else
            {
                resumePoint = 0;
            }

            ConvertChromato cvt = new ConvertChromato();
            // The start index is the converter's resume point plus one in half-interval mode. For
            // example, a fresh write with flag 0x20 starts at index 1, skipping the slot the
            // loader filled by copying the first real point.
            for (uint uiIndex = (uint)(dwResumePoint + resumePoint); uiIndex < lssChrmt.TotalPoints; uiIndex++)
            {
                // Each value is cast to int before writing, so fractional results of subtraction
                // are truncated toward zero.
                ret = cvt.convraw_put_chrmt_dt(pStream, (int)lssChrmt.ChromList[(int)uiIndex], ref pCwb, lssChrmt.SaturateList[(int)uiIndex]);
                if (Tool.Failed(ret))
                {
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// GCクロマト書き込み
        /// </summary>
        /// <param name="pStream">書き込むストリーム</param>
        /// <param name="nChannel">クロマトチャンネル</param>
        /// <param name="nChromType">書き込むクロマトのタイプ</param>
        /// <param name="nChromKind">クロマトの種類</param>
        /// <param name="nGUDDataType">GUDの2DChromのデータタイプ</param>
        /// <param name="dwResumePoint">書き込み再開ポイント</param>
        /// <param name="pCwb">クロマト構造体</param>
        /// <returns>HRESULT</returns>
        private IoModuleResult SaveChromatogramGC(IStream pStream, short nChannel, int nChromType, LSSChromagtogramKind nChromKind,
            short nGUDDataType, uint dwResumePoint, ref ConvertChromato.S_CWBEXT pCwb)
        {
            // Writes all samples in one call. In half-interval mode, the leading copied slot is
            // dropped and the count shrinks to match. For example, 101 points write 100 values.
            if (pStream == null || nChannel <= 0 || nChromType <= 0)
            {
                return IoModuleResult.E_INVALIDARG;
            }

            // クロマト取得
            LSSChromatogramObject lssChrmt;
            GetChromatogramData(out lssChrmt, nChannel, nChromType);

            int resumePoint = 0;
            if (0 != (nGUDDataType & 0x20))     //ハーフインタバル置き換え法のとき1点スタートが時刻0点を始点とした置き換え値相当に形式変換されるため  
            {
                resumePoint = 1;
            }
            else
            {
                resumePoint = 0;
            }

            ConvertChromato convertChromato = new ConvertChromato();
            return convertChromato.convraw_put_chrmt_dt_gc(pStream, lssChrmt.ChromList.Skip(resumePoint).ToArray(), (uint)(lssChrmt.TotalPoints - resumePoint), ref pCwb);
        }


        /// <summary>
        /// Marks the underlying raw data object as modified.
        /// </summary>
        internal void SetModified(bool modified)
        {
            ((LSSRawDataObject)_lssStgObject).SetModified = true;

        }

        #endregion
    }
}
