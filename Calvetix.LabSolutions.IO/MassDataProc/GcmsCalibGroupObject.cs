/*
 * Reads and writes a GC-MS calibration group held in three compound-file streams: a data-source
 * header with packed file names, fixed-size calibration-curve records and fixed-size peak records.
 * LoadCalibInfo resets the inherited _calibCurveMap, _calibPeakList and _calibDataFile, then
 * parses the streams in a fixed order. The data-file stream must come first, because it sets
 * GroupMax, and that value tells the curve parser how many records to read. SaveCalibInfo
 * serializes the same shared fields back with the same byte layouts. Every step catches its own
 * exceptions and turns them into IoModuleResult.E_FAIL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// GCMS 用 検量線グループ情報を取り扱うクラス
    /// </summary>
    class GcmsCalibGroupObject : CalibGroupObject
    {
        #region 定数

        /// <summary>
        /// "E:\MassDataProc\GCMS\CalibGroup.qgc\DataFile" に書かれているファイル名格納部の先頭位置
        /// </summary>
        private const ushort STR_DATA_FILE_FILENAME_OFS = 2712;

        /// <summary>
        /// LSS_CAL_PEAK のサイズ
        /// </summary>
        private const ushort S_LSS_CAL_PEAK_SIZE = 208;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal GcmsCalibGroupObject()
            : base()
        {
        }

        #endregion

        #region 検量線グループ情報の取得１（GcmsCalibGroupObject.bas MD512_LoadCalibInfo 相当）
        /// <summary>
        /// 検量線グループ情報の取得１（MD512_LoadCalibInfo 相当）
        /// </summary>
        /// <param name="stmCurveInfo"></param>
        /// <param name="stmPeakInfo"></param>
        /// <param name="stmDataFile"></param>
        /// <returns></returns>
        internal override IoModuleResult LoadCalibInfo(IStream stmCurveInfo, IStream stmPeakInfo, IStream stmDataFile)
        {
            // Throws away whatever an earlier load left behind, so a failed or partial read never
            // mixes with old data.
            this.DeleteCalibInfoAll(true);

            // The collections are always rebuilt, so the Clear calls below and the Get* parsers
            // never see a null field.
            this._calibCurveMap = new Dictionary<short, Calvetix.LabSolutions.IO.Generic.Param.CalibCurve>();
            this._calibPeakList = new List<CalibPeak>();
            this._calibDataFile = new CalibDataFile();

            IoModuleResult ret = IoModuleResult.S_OK;

            // The data file is parsed first because GetStreamCurveInfo loops up to
            // _calibDataFile.GroupMax, which is only set here from IdMax.
            if (stmDataFile != null)
            {
                ret = this.GetStreamDataFile(stmDataFile);
            }

            // Each later stream is parsed only when every earlier step returned exactly S_OK. An
            // empty data-file stream (S_FALSE) therefore also skips the curve and peak streams.
            if ((ret == IoModuleResult.S_OK) && (stmCurveInfo != null))
            {
                ret = this.GetStreamCurveInfo(stmCurveInfo);
            }

            if ((ret == IoModuleResult.S_OK) && (stmPeakInfo != null))
            {
                ret = this.GetStreamPeakInfo(stmPeakInfo);
            }

            // Any result other than S_OK, including S_FALSE, empties all three containers, so
            // callers see either a complete load or nothing.
            if (ret != Calvetix.LabSolutions.IO.Generic.IoModuleResult.S_OK)
            {
                // 読み込みに失敗した場合はクリアする
                this._calibCurveMap.Clear();
                this._calibPeakList.Clear();
                this._calibDataFile.Initialize();
            }

            // S_FALSE only means a stream was empty. It is reported as success, with the
            // containers already cleared above.
            if (ret == IoModuleResult.S_FALSE)
            {
                // データ無し
                ret = IoModuleResult.S_OK;
            }

            return ret;
        }

        /// <summary>
        /// 検量線グループのデータソースファイル名情報取得
        /// </summary>
        /// <param name="stmDataFile"></param>
        /// <returns></returns>
        private IoModuleResult GetStreamDataFile(IStream stmDataFile)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            byte[] barr;

            try
            {
                // The whole stream is buffered. The header is read through BinaryReader, and the
                // file-name area is then sliced from the same array at a fixed offset.
                barr = CompoundFile.ReadStream(stmDataFile);
                if (barr.Length == 0)
                {
                    ret = IoModuleResult.S_FALSE;	// データ無し
                    return ret;
                }

                using (BinaryReader br = new BinaryReader(new MemoryStream(barr)))
                {
                    // Header layout: four Int16 values (8 bytes) plus 8 reserved bytes (16), 64
                    // Int16 counts (128, total 144), 64×10 Int32 indexes (2560, total 2704) and 8
                    // reserved bytes, ending at 2712 = STR_DATA_FILE_FILENAME_OFS. A stream
                    // shorter than 2712 bytes ends in EndOfStreamException and therefore E_FAIL.
                    this._calibDataFile.MakeCalibCurveGroup = br.ReadInt16();
                    this._calibDataFile.LevelMax = br.ReadInt16();
                    this._calibDataFile.IdMax = br.ReadInt16();
                    // GroupMax is not stored in this stream. It is taken from IdMax and later
                    // gives the number of curve records to read.
                    this._calibDataFile.GroupMax = this._calibDataFile.IdMax;
                    this._calibDataFile.BuiltBy = br.ReadInt16();
                    // No calibration date is stored in this layout, so it is set to
                    // DateTime.MinValue.
                    this._calibDataFile.CalibDateTime = DateTime.MinValue;
                    br.ReadBytes(8);    // Reserved[4]

                    // Per-level name counts: shortArr[k] is the number of file-name slots used by
                    // level k+1.
                    short[] shortArr = new short[64];
                    for (int i = 1; i <= shortArr.Length; i++)
                    {
                        shortArr[i - 1] = br.ReadInt16();   // sName
                    }

                    // Flat 64×10 table: the slot for level k, name j is number[k * 10 + j]. It
                    // holds a 1-based byte offset into the name area, or 0 for no name.
                    int[] number = new int[64 * 10];
                    for (int i = 0; i < 64; i++)
                    {
                        for (int j = 0; j < 10; j++)
                        {
                            number[i * 10 + j] = br.ReadInt32();                    // dwNumber
                        }
                    }

                    br.ReadBytes(8);		// Reserved[2] = 8 byte(4 byte x 2 要素)
                    // Because shorter streams already failed above, this test only skips the name
                    // area when the stream is exactly 2712 bytes long.
                    if (0 < barr.Length - STR_DATA_FILE_FILENAME_OFS)
                    {
                        byte[] FileNameArray = new byte[barr.Length - STR_DATA_FILE_FILENAME_OFS];
                        Array.Copy(barr, STR_DATA_FILE_FILENAME_OFS, FileNameArray, 0, barr.Length - STR_DATA_FILE_FILENAME_OFS);
                        // Only the first LevelMax levels are decoded. A LevelMax above 64 runs
                        // past shortArr, which ends as E_FAIL through the catch.
                        for (int i = 0; i < this._calibDataFile.LevelMax; i++)
                        {
                            List<string> iList = new List<string>();
                            // Walks as many slots as the level's count says, stopping early at the
                            // first 0 index.
                            for (int j = 0; j < shortArr[i]; j++)
                            {
                                int idx = number[i * 10 + j];
                                // An index past the end of the name area stops the whole decode
                                // with E_FAIL.
                                if ((0 <= idx) && (idx <= FileNameArray.Length))
                                {
                                    // A 0 index ends this level's list, so any names after it in
                                    // the same level are not read.
                                    if (idx == 0)
                                    {
                                        // ファイル名無し
                                        break;
                                    }
                                    // Example: a stored index of 1 points at FileNameArray[0], the
                                    // first byte after offset 2712.
                                    idx--;      // インデックスは "+1" で保存されているため

                                    // 文字列を解析する
                                    int len = 0;
                                    // Bytes are copied up to the 0x00 terminator into a fixed
                                    // 384-byte buffer. A name with no terminator before the end of
                                    // the array throws and becomes E_FAIL.
                                    byte[] bs = new byte[384];
                                    while (FileNameArray[idx] != 0x00)
                                    {
                                        bs[len] = FileNameArray[idx];
                                        len++;
                                        idx++;
                                    }

                                    // Zero-length names are skipped, so a level's list can be
                                    // shorter than its stored count.
                                    if (len > 0)
                                    {
                                        iList.Add(Tool.BytesToString(bs));
                                    }
                                }
                                else
                                {
                                    ret = IoModuleResult.E_FAIL;
                                    break;
                                }
                            } // for

                            // Once a slot fails, the remaining levels are not decoded. Levels
                            // already added stay in FileNameMap until LoadCalibInfo clears them.
                            if (!Tool.Succeeded(ret))
                            {
                                break;
                            }
                            if (iList.Count > 0)
                            {
                                // Keys are 1-based level numbers (i + 1). SetStreamDataFile looks
                                // them up with the same keys.
                                this._calibDataFile.FileNameMap.Add((short)(i + 1), iList);
                            }
                        } // for
                    }
                }
            }
            catch (Exception)
            {
                // Read errors, including running past the end of the buffer, are reported as
                // E_FAIL rather than thrown.
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// 検量線グループの検量線情報取得
        /// </summary>
        /// <param name="stmCurveInfo"></param>
        /// <returns></returns>
        private IoModuleResult GetStreamCurveInfo(IStream stmCurveInfo)
        {
            IoModuleResult ret = IoModuleResult.E_FAIL;
            byte[] barr;

            try
            {
                barr = CompoundFile.ReadStream(stmCurveInfo);
                if (barr.Length == 0)
                {
                    ret = IoModuleResult.S_FALSE;	// データ無し
                    return ret;
                }

                using (BinaryReader br = new BinaryReader(new MemoryStream(barr)))
                {
                    // Each curve record is 96 bytes: 3 Int16 (6), 10 reserved (16), 2 Int64 (32),
                    // 6 doubles (80) and 16 reserved (96). Exactly GroupMax records are read, and
                    // any trailing bytes are ignored. A shorter stream throws and returns E_FAIL.
                    for (ushort i = 1; i <= this._calibDataFile.GroupMax; i++)
                    {
                        Calvetix.LabSolutions.IO.Generic.Param.CalibCurve curve = new Calvetix.LabSolutions.IO.Generic.Param.CalibCurve();
                        // Curve ids are not stored. The record's position gives the id, so the
                        // first record becomes id 1.
                        curve.IdNo = (short)i;
                        curve.CalFlag = br.ReadInt16();
                        curve.Function = br.ReadInt16();
                        curve.WeightedRegression = br.ReadInt16();
                        br.ReadBytes(10); // Reserved[5]
                        curve.CalLevel = br.ReadInt64();
                        curve.CalPoint = br.ReadInt64();
                        curve.F3 = br.ReadDouble();
                        curve.F2 = br.ReadDouble();
                        curve.F1 = br.ReadDouble();
                        curve.F0 = br.ReadDouble();
                        curve.Rr1 = br.ReadDouble();
                        curve.Rr2 = br.ReadDouble();
                        br.ReadBytes(16);  // Reserved[4]
                        // The indexer overwrites instead of adding, and the ids here are distinct
                        // anyway.
                        this._calibCurveMap[(short)i] = curve;
                    }
                    ret = IoModuleResult.S_OK;
                }
            }
            catch (Exception)
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// 検量線グループのピーク情報取得
        /// </summary>
        /// <param name="stmPeakInfo"></param>
        /// <returns></returns>
        private IoModuleResult GetStreamPeakInfo(IStream stmPeakInfo)
        {
            IoModuleResult ret = IoModuleResult.E_FAIL;
            byte[] barr;

            try
            {
                barr = CompoundFile.ReadStream(stmPeakInfo);
                if (barr.Length == 0)
                {
                    ret = IoModuleResult.S_FALSE;	// データ無し
                    return ret;
                }

                // Records are 208 bytes with no count header, so the count comes from the length.
                // For example, 624 bytes give 3 peaks, and 700 bytes also give 3, with the 76
                // leftover bytes never read.
                int nPeak = barr.Length / S_LSS_CAL_PEAK_SIZE;
                using (BinaryReader br = new BinaryReader(new MemoryStream(barr)))
                {
                    for (int i = 1; i <= nPeak; i++)
                    {
                        CalibPeak calibPeak = new CalibPeak();
                        calibPeak.DeFlag = br.ReadInt16();
                        // The second Int16 is passed to SetEnablePointAll. On save, the same
                        // position is written from PeakInfo.
                        calibPeak.SetEnablePointAll(br.ReadInt16());
                        calibPeak.IdNo = br.ReadInt16();
                        calibPeak.LevelNo = br.ReadInt16();
                        br.ReadBytes(8);    // Reserved[2]
                        calibPeak.Conc = br.ReadSingle();
                        calibPeak.ConcStd = br.ReadSingle();
                        calibPeak.AvAreaRaw = br.ReadDouble();
                        // Ten raw areas, followed after the average ratio by ten area ratios.
                        // Together with the header these fill 8 + 8 + 8 + 8 + 80 + 8 + 80 + 8 =
                        // 208 bytes.
                        for (ushort j = 0; j < 10; j++)
                        {
                            calibPeak.AreaRaw[j] = br.ReadDouble();
                        }
                        calibPeak.AvAreaRatio = br.ReadDouble();
                        for (ushort j = 0; j < 10; j++)
                        {
                            calibPeak.AreaRatio[j] = br.ReadDouble();
                        }
                        br.ReadBytes(8);	// Reserved[2] = 8 byte(4 byte x 2 要素)
                        // Peaks are appended in stream order. SetStreamPeakInfo writes them back
                        // in the same list order.
                        this._calibPeakList.Add(calibPeak);
                    }
                    ret = IoModuleResult.S_OK;
                }
            }
            catch (Exception)
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        #endregion

        #region 検量線グループ情報の設定（GcmsCalibGroupObject.bas MD513_SaveCalibInfo 相当）
        /// <summary>
        /// 検量線グループ情報の設定（MD513_SaveCalibInfo 相当）
        /// </summary>
        /// <param name="stmCurveInfo"></param>
        /// <param name="stmPeakInfo"></param>
        /// <param name="stmDataFile"></param>
        /// <returns></returns>
        internal override IoModuleResult SaveCalibInfo(IStream stmCurveInfo, IStream stmPeakInfo, IStream stmDataFile)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            // Streams are written in the order curve, peak, data file. A failure stops the later
            // writes, but streams already written are left as they are.
            if (stmCurveInfo != null)
            {
                ret = this.SetStreamCurveInfo(stmCurveInfo);
            }

            // Unlike the load path, which needs exactly S_OK, this uses Tool.Succeeded to decide
            // whether to go on.
            if (Tool.Succeeded(ret) && (stmPeakInfo != null))
            {
                ret = this.SetStreamPeakInfo(stmPeakInfo);
            }

            if (Tool.Succeeded(ret) && (stmDataFile != null))
            {
                ret = this.SetStreamDataFile(stmDataFile);
            }

            return ret;
        }

        /// <summary>
        /// 検量線グループの検量線情報設定
        /// </summary>
        /// <param name="stmCurveInfo"></param>
        /// <returns></returns>
        private IoModuleResult SetStreamCurveInfo(IStream stmCurveInfo)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            try
            {
                using (MemoryStream ms = new MemoryStream())
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    // Keys are not written. On reload, a record's position becomes its id, so the
                    // enumeration order of _calibCurveMap decides which curve gets which id. The
                    // reload also reads IdMax records, so the map should hold that many curves.
                    foreach (KeyValuePair<short, Calvetix.LabSolutions.IO.Generic.Param.CalibCurve> v in this._calibCurveMap)
                    {
                        Calvetix.LabSolutions.IO.Generic.Param.CalibCurve curve = v.Value;
                        bw.Write(curve.CalFlag);
                        bw.Write(curve.Function);
                        bw.Write(curve.WeightedRegression);
                        bw.Write(new byte[10]); // Reserved[5]
                        bw.Write(curve.CalLevel);
                        bw.Write(curve.CalPoint);
                        bw.Write(curve.F3);
                        bw.Write(curve.F2);
                        bw.Write(curve.F1);
                        bw.Write(curve.F0);
                        bw.Write(curve.Rr1);
                        bw.Write(curve.Rr2);
                        bw.Write(new byte[16]);  // Reserved[4]
                    }
                    // The whole buffer is built first and handed to the stream in one write, so a
                    // serialization exception leaves the stream untouched.
                    ret = CompoundFile.WriteStream(stmCurveInfo, ms.ToArray());
                }
            }
            catch (Exception)
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// 検量線グループのデータソースファイル情報設定
        /// </summary>
        /// <param name="stmDataFile"></param>
        /// <returns></returns>
        private IoModuleResult SetStreamDataFile(IStream stmDataFile)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            try
            {
                using (MemoryStream ms = new MemoryStream())
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    // Offsets in the name area are 1-based, so that 0 can mean "no name" in the
                    // index table.
                    int iIdx = 1;
                    short[] shortArr = new short[64];
                    int[] number = new int[64 * 10];
                    // The name area must be sized by exactly the same rule as the packing loop
                    // below (non-empty names only, byte length + 1). Otherwise CopyTo throws and
                    // the save fails with E_FAIL.
                    byte[] FileNameArray = new byte[this.GeAllFileNameLength()];

                    for (int i = 0; i < 64; i++)
                    {
                        List<string> iList;
                        // Only levels 1 to 64 are written. Levels without an entry get a count of
                        // 0 and all-zero slots.
                        if (this._calibDataFile.FileNameMap.TryGetValue((short)(i + 1), out iList))
                        {
                            shortArr[i] = (short)iList.Count;
                            for (int j = 0; j < iList.Count; j++)
                            {
                                // The count in shortArr includes empty names, but they take no
                                // bytes and are stored as index 0. On load, that 0 ends the
                                // level's list.
                                if (iList[j].Length > 0)
                                {
                                    number[i * 10 + j] = iIdx;  // インデックスは "+1" で保存しておく
                                    // The extra byte reserves room for the 0x00 terminator the
                                    // loader scans for.
                                    int len = Tool.GetByteLength(iList[j]) + 1;
                                    // Example: names "AB" then "CDE", with 2 and 3 bytes, get
                                    // indexes 1 and 4, occupy bytes 0–2 and 3–6, and leave iIdx at
                                    // 8. The area is 7 bytes, matching GeAllFileNameLength.
                                    Tool.StringToBytes(iList[j], len).CopyTo(FileNameArray, iIdx - 1);
                                    iIdx += len;
                                }
                                else
                                {
                                    // A 0 index marks a slot without a name, the same marker the
                                    // loader stops at.
                                    number[i * 10 + j] = 0; // ファイル名無し
                                }
                            }
                        }
                        else
                        {
                            shortArr[i] = 0;
                            for (int j = 0; j < 10; j++)
                            {
                                number[i * 10 + j] = 0;     // ファイル名無し
                            }
                        }
                    }

                    // The header is written with the same layout GetStreamDataFile reads, so the
                    // name area again starts at byte 2712. GroupMax and CalibDateTime are not
                    // written.
                    bw.Write(this._calibDataFile.MakeCalibCurveGroup);   // nMakeCalibCurve
                    bw.Write(this._calibDataFile.LevelMax);         // nLevelMax
                    bw.Write(this._calibDataFile.IdMax);            // nIDMax
                    bw.Write(this._calibDataFile.BuiltBy);          // nBuiltBy
                    bw.Write(new byte[8]);                          // Reserved[4]

                    // All 64 counts and all 640 index slots are written, whatever LevelMax says.
                    // This keeps the header a fixed size.
                    for (short i = 0; i < 64; i++)
                    {
                        bw.Write(shortArr[i]);                      // sNAME[64]
                    }
                    for (short i = 0; i < 64; i++)
                    {
                        for (int j = 0; j < 10; j++)
                        {
                            bw.Write(number[i * 10 + j]);           // dwNumber[64][10]
                        }
                    }
                    bw.Write(new byte[8]);                          // Reserved[2]

                    // The name area follows directly after the header, with each name 0-terminated
                    // at its recorded offset.
                    bw.Write(FileNameArray);
                    ret = CompoundFile.WriteStream(stmDataFile, ms.ToArray());
                }
            }
            catch (Exception)
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// ファイル名領域確保サイズ取得
        /// </summary>
        /// <returns></returns>
        private int GeAllFileNameLength()
        {
            // Returns the byte size of the packed name area: for each non-empty name in levels
            // 1–64, its byte length plus one terminator byte.
            int ret = 0;
            for (int i = 0; i < 64; i++)
            {
                List<string> iList;
                if (this._calibDataFile.FileNameMap.TryGetValue((short)(i + 1), out iList))
                {
                    for (int j = 0; j < iList.Count; j++)
                    {
                        if (iList[j].Length > 0)
                        {
                            // Must stay in step with the packing loop in SetStreamDataFile, which
                            // skips empty names in the same way.
                            ret += Tool.GetByteLength(iList[j]) + 1;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 検量線グループのピーク情報設定
        /// </summary>
        /// <param name="stmPeakInfo"></param>
        /// <returns></returns>
        private IoModuleResult SetStreamPeakInfo(IStream stmPeakInfo)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            try
            {
                using (MemoryStream ms = new MemoryStream())
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    // Each peak is written as a 208-byte record with no count header. The loader
                    // recovers the count as length / 208.
                    for (int i = 0; i < this._calibPeakList.Count; i++)
                    {
                        CalibPeak calibPeak = this._calibPeakList[i];
                        bw.Write(calibPeak.DeFlag);     // nDeFlag
                        bw.Write(calibPeak.PeakInfo);   // nPeakInfo
                        bw.Write(calibPeak.IdNo);       // nIDNo
                        bw.Write(calibPeak.LevelNo);    // nLevelNo
                        bw.Write(new byte[8]);          // Reserved[2]
                        bw.Write(calibPeak.Conc);       // sConc
                        bw.Write(calibPeak.ConcStd);    // sConcStd
                        bw.Write(calibPeak.AvAreaRaw);  // dAvAreaRaw
                        for (int j = 0; j < 10; j++)
                        {
                            bw.Write(calibPeak.AreaRaw[j]);     // dAreaRaw[10]
                        }
                        bw.Write(calibPeak.AvAreaRatio);       // dAvAreaRatio
                        for (int j = 0; j < 10; j++)
                        {
                            bw.Write(calibPeak.AreaRatio[j]);   // dAreaRatio[10]
                        }
                        bw.Write(new byte[8]);          // Reserved[2]
                    }
                    // The serialized peaks are handed to CompoundFile.WriteStream in one call, and
                    // its result becomes this method's return value.
                    ret = CompoundFile.WriteStream(stmPeakInfo, ms.ToArray());
                }
            }
            catch (Exception)
            {
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        #endregion
    }
}
