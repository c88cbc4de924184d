/*
 * Reads and writes three calibration streams of a compound file as fixed binary layouts: the table
 * of data-file names, the curve records and the peak records. It fills or serializes the inherited
 * _calibDataFile, _calibCurveMap and _calibPeakList. LoadCalibInfo resets that shared state and
 * reads the name table first, because the LevelMax and GroupMax it holds decide how many levels
 * and curves the later readers take. LoadCalibInfo clears everything again if any step does not
 * return S_OK. SaveCalibInfo writes curves, then peaks, then the name table, stopping at the first
 * unsuccessful result, and each Set method mirrors its Get counterpart byte for byte, padding
 * included. Every reader and writer has a catch that turns any exception into E_FAIL.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// LCMS対応ファイル用 のCalibGroupObjectクラス
    /// </summary>
    internal class LcmsCalibGroupObject : CalibGroupObject
    {
        #region 定数

        /// <summary>
        /// 定量計算の各ファイル名格納先頭位置のoffsetです
        /// </summary>
        /// <remarks>SID_CALIBFILE_FILENAME[][]構造体</remarks>
        private const UInt16 STR_DATA_FILE_FILENAME_OFS = 5288;

        /// <summary>
        /// ピーク情報のサイズです
        /// </summary>
        /// <remarks>CALPEAK構造体</remarks>
        private const UInt16 S_LSS_CAL_PEAK_SIZE = 1856;


        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LcmsCalibGroupObject()
            : base()
        {
        }

        #region 読み込み

        /// <summary>
        /// キャリブレーション情報のメンバ情報をストリームから取得する
        /// </summary>
        /// <param name="stmCurveInfo">検量線情報</param>
        /// <param name="stmPeakInfo">ピーク情報</param>
        /// <param name="stmDataFile">定量計算の各ファイル名</param>
        /// <returns>ヘルパー処理の結果</returns>
        internal override IoModuleResult LoadCalibInfo(IStream stmCurveInfo, IStream stmPeakInfo, IStream stmDataFile)
        {
            // キャリブレーション情報メンバを初期化
            DeleteCalibInfoAll(true);
            // Fresh collections are created after the base reset, so every early return below
            // leaves empty, non-null state rather than data from an earlier load.
            this._calibCurveMap = new Dictionary<Int16, CalibCurve>();
            this._calibPeakList = new List<CalibPeak>();
            this._calibDataFile = new CalibDataFile();


            // If any of the three streams is missing, nothing is read and the empty state is
            // reported as success.
            if (stmDataFile == null || stmCurveInfo == null || stmPeakInfo == null)
            {
                return IoModuleResult.S_OK;
            }

            // キャリブレーション情報の取得
            IoModuleResult ioRes = IoModuleResult.S_OK;
            // CalibDataFileのStreamを取得
            ioRes = GetStreamDataFile(stmDataFile);

            // Order matters: the curve reader loops over GroupMax, which is only set once the
            // data-file stream has been parsed. Any result other than S_OK here, S_FALSE included,
            // skips both later reads.
            if (ioRes == IoModuleResult.S_OK)
            {
                // CalibCurveのStreamを取得
                ioRes = GetStreamCurveInfo(stmCurveInfo);
            }
            if (ioRes == IoModuleResult.S_OK)
            {
                // CalibPeakのStreamを取得
                ioRes = GetStreamPeakInfo(stmPeakInfo);
            }

            // 読み込んだデータを退避して初期化
            if (ioRes != IoModuleResult.S_OK)
            {
                // A partial load is never kept. Any result other than S_OK, including S_FALSE from
                // an empty data-file stream, discards whatever the earlier readers stored.
                this._calibCurveMap.Clear();
                this._calibPeakList.Clear();
                this._calibDataFile.Initialize();
            }

            // Only GetStreamDataFile returns S_FALSE, for an empty stream. The state has already
            // been cleared, so the caller sees success with no calibration data.
            if (ioRes == IoModuleResult.S_FALSE)
            {
                // IStreamが空の時にエラーとしない
                ioRes = IoModuleResult.S_OK;
            }

            return ioRes;
        }

        /// <summary>
        /// キャリブレーション情報(定量計算の各ファイル名)のメンバ情報をストリームから取得する
        /// </summary>
        /// <param name="stmDataFile">定量計算の各ファイル名</param>
        /// <returns>ヘルパー処理の結果</returns>
        private IoModuleResult GetStreamDataFile(IStream stmDataFile)
        {
            IoModuleResult ioRes = IoModuleResult.S_OK;

            try
            {
                // ストリームをbyte配列で取得する
                byte[] bytes = CompoundFile.ReadStream(stmDataFile);
                // An empty stream yields S_FALSE and leaves _calibDataFile as freshly built. A
                // stream shorter than the fixed tables makes a Read call throw
                // EndOfStreamException, which the catch turns into E_FAIL.
                if (bytes.Length != 0)
                {
                    // 取得結果をメンバーに格納する
                    using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
                    {
                        // The header is 32 bytes: three Int16 fields (6), 2 padding (8), a skipped
                        // 4-byte field (12), 2 more padding (14), three more Int16 fields (20) and
                        // 12 trailing bytes (32).
                        this._calibDataFile.MakeCalibCurve = br.ReadInt16();
                        this._calibDataFile.LevelMax = br.ReadInt16();
                        this._calibDataFile.IdMax = br.ReadInt16();
                        br.ReadBytes(2); // 2byteアライメント用領域
                        // The skipped bytes are not kept anywhere. SetStreamDataFile writes zeros
                        // in every skipped slot, so their stored content does not survive a load
                        // and save.
                        br.ReadBytes(sizeof(Int32)); // コンパイルにより左記構造体サイズが変わるため個別に読み込む
                        br.ReadBytes(2); // 2byteアライメント用領域
                        this._calibDataFile.MakeCalibCurveGroup = br.ReadInt16();
                        this._calibDataFile.GroupMax = br.ReadInt16();
                        this._calibDataFile.BuiltBy = br.ReadInt16();
                        br.ReadBytes(12); // 4byte系の余り(ここは読み飛ばす)

                        // After the header come 64 Int16 name counts, one per level, at bytes 32
                        // to 159. A level's count bounds how many of its ten offsets are examined
                        // below.
                        Int16[] sFileNameLevelCountArray = new Int16[64];
                        for (int level = 1; level <= sFileNameLevelCountArray.Length; level++)
                        {
                            sFileNameLevelCountArray[level - 1] = br.ReadInt16();
                        }

                        // Next is a 64 by 10 table of Int32 offsets at bytes 160 to 2719, with one
                        // row per level and up to ten files per level. The values are 1-based
                        // positions in the name area, and 0 means no name.
                        Int32[,] iDataFileOfset = new Int32[64, 10]; // ファイル名の先頭位置
                        for (int level = 0; level < 64; level++)
                        {
                            for (int id = 0; id < 10; id++)
                            {
                                iDataFileOfset[level, id] = br.ReadInt32();
                            }
                        }

                        // The timestamp follows as two Int32 halves at bytes 2720 to 2727, high
                        // half first, in the same order SetStreamDataFile writes them.
                        Int32 sDateTimeFileTimeH = br.ReadInt32();
                        Int32 sDateTimeFileTimeL = br.ReadInt32();
                        this._calibDataFile.CalibDateTime = Tool.FileTimeToDateTime(sDateTimeFileTimeH, sDateTimeFileTimeL);
                        // Skipping 2560 bytes brings the reader to byte 5288, which is exactly
                        // STR_DATA_FILE_FILENAME_OFS where the name area begins. The sum is 32
                        // header + 128 counts + 2560 offsets + 8 timestamp + 2560 reserved.
                        br.ReadBytes(2560); // 64*10*4 (1LEVEL:10ファイル * 64レベル * sizeof(Int32))


                        // 各ファイル名 取得
                        if (0 < bytes.Length - STR_DATA_FILE_FILENAME_OFS)
                        {
                            // byte配列 STR_DATA_FILE_FILENAME_OFSから最後
                            byte[] bytesFileName = new byte[bytes.Length - STR_DATA_FILE_FILENAME_OFS];
                            // The name area is copied into its own array so the stored offsets
                            // index it directly. A stream that ends at or before byte 5288 has no
                            // name area and leaves FileNameMap empty without error.
                            Array.Copy(bytes, STR_DATA_FILE_FILENAME_OFS, bytesFileName, 0, bytes.Length - STR_DATA_FILE_FILENAME_OFS);
                            // Level内ファイル名 取得
                            for (int level = 0; level < this._calibDataFile.LevelMax; level++)
                            {
                                List<string> fileNames = new List<string>();
                                // Only the first count entries of a level's offset row are used. A
                                // LevelMax above 64 or a count above 10 indexes past the arrays
                                // and throws, which ends as E_FAIL.
                                for (int id = 0; id < sFileNameLevelCountArray[level]; id++)
                                {
                                    // ファイル名先頭位置
                                    int fileNameOffset = iDataFileOfset[level, id];

                                    // オフセットチェック
                                    if (0 <= fileNameOffset && fileNameOffset <= bytesFileName.Length)
                                    {
                                        // An offset of 0 ends the level, so the remaining ids are
                                        // not read even if the count says more. This matches the 0
                                        // that SetStreamDataFile stores for empty names.
                                        if (fileNameOffset == 0)
                                        {
                                            break;
                                        }

                                        // 初期化時は 1 開始で格納される
                                        fileNameOffset--;

                                        // After the decrement, stored offset 1 addresses index 0
                                        // of bytesFileName, which is absolute byte 5288 of the
                                        // stream. In general, offset n addresses byte 5287 + n.
                                        int cnt = 0;
                                        // Each name is copied byte by byte up to the first NUL
                                        // into this 384-byte buffer. A longer name, or one whose
                                        // terminator lies past the end of the name area, throws
                                        // and becomes E_FAIL.
                                        byte[] fileName = new byte[384];
                                        for (; bytesFileName[fileNameOffset] != '\0'; fileNameOffset++)
                                        {
                                            fileName[cnt] = bytesFileName[fileNameOffset];
                                            cnt++;
                                        }

                                        // 文字列変換
                                        if (cnt > 0)
                                        {
                                            // A NUL at the start gives cnt 0 and adds no entry, so
                                            // a level's list can be shorter than its stored count.
                                            fileNames.Add(Tool.BytesToString(fileName));
                                        }
                                    }
                                    else
                                    {
                                        // An offset below 0 or beyond the name area fails the
                                        // whole stream. This break leaves the id loop, and the
                                        // check after it stops the level loop too.
                                        ioRes = IoModuleResult.E_FAIL;
                                        break;
                                    }
                                }

                                // エラーの場合のループを抜ける
                                if (!Tool.Succeeded(ioRes))
                                {
                                    // Levels read before the failure stay in FileNameMap at this
                                    // point, but LoadCalibInfo clears them because the result is
                                    // E_FAIL.
                                    break;
                                }

                                // 取得できたレベルは格納(Level +1でDictionary格納)
                                if (fileNames.Count > 0)
                                {
                                    // Levels are keyed 1 to 64 (loop index plus one). A level
                                    // whose list came out empty gets no key at all, and
                                    // SetStreamDataFile looks up the same keys.
                                    this._calibDataFile.FileNameMap.Add((Int16)(level + 1), fileNames);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // S_FALSE marks the empty stream. LoadCalibInfo then skips the curve and peak
                    // reads and reports S_OK.
                    ioRes = IoModuleResult.S_FALSE;
                }
            }
            catch
            {
                ioRes = IoModuleResult.E_FAIL;
            }

            // 処理結果を返す
            return ioRes;
        }

        /// <summary>
        /// キャリブレーション情報(検量線情報)のメンバ情報をストリームから取得する
        /// </summary>
        /// <param name="stmCurveInfo">検量線情報</param>
        /// <returns>ヘルパー処理の結果</returns>
        private IoModuleResult GetStreamCurveInfo(IStream stmCurveInfo)
        {
            IoModuleResult ioRes = IoModuleResult.S_OK;

            try
            {
                // ストリームをbyte配列で取得する
                byte[] bytes = CompoundFile.ReadStream(stmCurveInfo);
                // An empty stream is not an error: the map stays empty and S_OK is returned, even
                // when GroupMax is positive.
                if (bytes.Length != 0)
                {
                    // 取得結果をメンバーに格納する
                    using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
                    {
                        // Exactly GroupMax records are read, each 112 bytes: five Int16 (10), 6
                        // padding (16), two Int64 (32) and eight doubles (112). With GroupMax 3
                        // the stream must hold at least 336 bytes. Shorter data throws and gives
                        // E_FAIL, extra bytes are ignored, and a GroupMax of 0 or less reads
                        // nothing.
                        for (int id = 0; id < this._calibDataFile.GroupMax; id++)
                        {
                            CalibCurve curve = new CalibCurve();
                            curve.IdNo = br.ReadInt16();
                            curve.CalFlag = br.ReadInt16();
                            curve.Function = br.ReadInt16();
                            curve.WeightedRegression = br.ReadInt16();
                            curve.CalcFlag = br.ReadInt16();
                            br.ReadBytes(6); // 2byteアライメント用領域
                            curve.CalLevel = br.ReadInt64();
                            curve.CalPoint = br.ReadInt64();
                            curve.F3 = br.ReadDouble();
                            curve.F2 = br.ReadDouble();
                            curve.F1 = br.ReadDouble();
                            curve.F0 = br.ReadDouble();
                            curve.Rr1 = br.ReadDouble();
                            curve.Rr2 = br.ReadDouble();
                            curve.Rss = br.ReadDouble();
                            curve.BlankOffset = br.ReadDouble();
                            // Records are keyed by their own IdNo, not by position. Two records
                            // with the same IdNo leave only the later one, so the map can hold
                            // fewer than GroupMax entries.
                            this._calibCurveMap[curve.IdNo] = curve;
                        }
                    }
                }
                ioRes = IoModuleResult.S_OK;
            }
            catch
            {
                ioRes = IoModuleResult.E_FAIL;
            }

            // 処理結果を返す
            return ioRes;
        }

        /// <summary>
        /// キャリブレーション情報(ピーク情報)のメンバ情報をストリームから取得する
        /// </summary>
        /// <param name="stmPeakInfo">ピーク情報</param>
        /// <returns>ヘルパー処理の結果</returns>
        private IoModuleResult GetStreamPeakInfo(IStream stmPeakInfo)
        {
            IoModuleResult ioRes = IoModuleResult.S_OK;

            try
            {
                // ストリームをbyte配列で取得する
                byte[] bytes = CompoundFile.ReadStream(stmPeakInfo);
                if (bytes.Length != 0)
                {
                    // The record count is the stream length divided by the 1856-byte record size,
                    // rounded down. For example, 3712 bytes give two peaks, while 3000 bytes give
                    // one and the last 1144 bytes are ignored. No header value is consulted.
                    int cntMax = bytes.Length / S_LSS_CAL_PEAK_SIZE;
                    // 取得結果をメンバーに格納する
                    using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
                    {
                        for (int cnt = 0; cnt < cntMax; cnt++)
                        {
                            // Record layout with running totals: four Int16 (8), a Single plus ten
                            // Singles (52), 4 padding (56), three Singles (68), 4 padding (72), a
                            // double plus ten doubles for AreaRaw (160), the same for AreaRatio
                            // (248), ten AreaIs doubles (328), ten 152-byte sub-records (1848) and
                            // 8 trailing bytes (1856).
                            CalibPeak peak = new CalibPeak();
                            peak.DeFlag = br.ReadInt16();
                            // The second Int16 is handed to SetEnablePointAll. On save, the same
                            // slot is written from PeakInfo.
                            peak.SetEnablePointAll(br.ReadInt16());
                            peak.IdNo = br.ReadInt16();
                            peak.LevelNo = br.ReadInt16();
                            peak.AvSmplAmount = br.ReadSingle();
                            for (int id = 0; id < 10; id++)
                            {
                                // SmplAmount, AreaRaw, AreaRatio, AreaIs and CalPeakInfo are
                                // indexed 0 to 9, so each must already hold ten slots when a
                                // CalibPeak is constructed.
                                peak.SmplAmount[id] = br.ReadSingle();
                            }
                            br.ReadBytes(4); // 2byteアライメント用領域
                            peak.ConcCalculated = br.ReadSingle();
                            peak.Conc = br.ReadSingle();
                            peak.ConcStd = br.ReadSingle();
                            br.ReadBytes(4); // 2byteアライメント用領域
                            peak.AvAreaRaw = br.ReadDouble();
                            for (int id = 0; id < 10; id++)
                            {
                                peak.AreaRaw[id] = br.ReadDouble();
                            }
                            peak.AvAreaRatio = br.ReadDouble();
                            for (int id = 0; id < 10; id++)
                            {
                                peak.AreaRatio[id] = br.ReadDouble();
                            }
                            for (int id = 0; id < 10; id++)
                            {
                                peak.AreaIs[id] = br.ReadDouble();
                            }
                            for (int id = 0; id < 10; id++)
                            {
                                // Each sub-record is 152 bytes: a UInt16 plus 6 padding (8), four
                                // doubles (40), a 32-byte name (72), 32 skipped (104), two doubles
                                // (120) and 32 skipped (152).
                                CalibPeakInfo peakInfo = new CalibPeakInfo();
                                peakInfo.ConcCalcFlag = br.ReadUInt16();
                                br.ReadBytes(6); // 2byteアライメント用領域
                                peakInfo.Accuracy = br.ReadDouble();
                                peakInfo.PerDev = br.ReadDouble();
                                peakInfo.Deviation = br.ReadDouble();
                                peakInfo.ConcCalc = br.ReadDouble();
                                // DetName comes from a fixed 32-byte field. SetStreamPeakInfo
                                // emits it again through Tool.StringToBytes with length 32.
                                peakInfo.DetName = Tool.BytesToString(br.ReadBytes(32));
                                // The skipped 32-byte blocks are not kept, and SetStreamPeakInfo
                                // writes zeros in their place.
                                br.ReadBytes(32); // 4byte系の余り(ここは読み飛ばす)
                                peakInfo.Drift = br.ReadDouble();
                                peakInfo.Noise = br.ReadDouble();
                                br.ReadBytes(32); // 4byte系の余り(ここは読み飛ばす)
                                peak.CalPeakInfo[id] = peakInfo;
                            }
                            br.ReadBytes(8); // 4byte系の余り(ここは読み飛ばす)
                            // Peaks are appended in stream order, so a peak's list index is its
                            // record position, and SetStreamPeakInfo writes them back in that
                            // order.
                            this._calibPeakList.Add(peak);
                        }
                    }
                }
                // An empty stream also ends here with S_OK and no peaks.
                ioRes = IoModuleResult.S_OK;
            }
            catch
            {
                ioRes = IoModuleResult.E_FAIL;
            }

            // 処理結果を返す
            return ioRes;
        }

        #endregion

        #region 保存

        /// <summary>
        /// キャリブレーション情報のメンバ情報をストリームに設定する
        /// </summary>
        /// <param name="stmCurveInfo">検量線情報</param>
        /// <param name="stmPeakInfo">ピーク情報</param>
        /// <param name="stmDataFile">定量計算の各ファイル名</param>
        /// <returns>ヘルパー処理の結果</returns>
        internal override IoModuleResult SaveCalibInfo(IStream stmCurveInfo, IStream stmPeakInfo, IStream stmDataFile)
        {
            // If any stream is missing, nothing is written, not even to the streams that were
            // supplied, and success is returned.
            if (stmDataFile == null || stmCurveInfo == null || stmPeakInfo == null)
            {
                return IoModuleResult.S_OK;
            }

            // 定量情報の設定
            IoModuleResult ioRes = IoModuleResult.S_OK;
            // Curves are written first, then peaks, then the name table. Each step runs only when
            // Tool.Succeeded accepts the previous result. Streams already written are not restored
            // when a later step fails.
            ioRes = SetStreamCurveInfo(stmCurveInfo);
            if (Tool.Succeeded(ioRes))
            {
                ioRes = SetStreamPeakInfo(stmPeakInfo);
            }
            if (Tool.Succeeded(ioRes))
            {
                ioRes = SetStreamDataFile(stmDataFile);
            }

            return ioRes;
        }

        /// <summary>
        /// キャリブレーション情報(定量データファイル)のメンバ情報をストリームに設定する
        /// </summary>
        /// <param name="stmDataFile">定量計算の各ファイル名</param>
        /// <returns>ヘルパー処理の結果</returns>
        private IoModuleResult SetStreamDataFile(IStream stmDataFile)
        {
            IoModuleResult ioRes = IoModuleResult.S_OK;

            try
            {
                // ストリームをbyte配列で取得する
                using (MemoryStream memStream = new MemoryStream())
                {
                    // キャリブレーション情報のメンバをbyte配列に格納する
                    using (BinaryWriter bw = new BinaryWriter(memStream))
                    {
                        // Name offsets are 1-based so that 0 can mean no name. The first name
                        // therefore gets offset 1 and is copied to index 0 of the buffer.
                        int fileNameOffset = 1;
                        Int16[] sFileNameLevelCountArray = new Int16[64];
                        Int32[,] iDataFileOfset = new Int32[64, 10]; // ファイル名の先頭位置
                        // The name buffer is sized by GetAllFileNameLength. That method must count
                        // exactly the bytes this loop copies, or CopyTo runs past the end and the
                        // save returns E_FAIL.
                        byte[] bytesFileNames = new byte[GetAllFileNameLength()];

                        // Only keys 1 to 64 are looked up, so FileNameMap entries under any other
                        // key are left out of the stream.
                        for (int level = 0; level < 64; level++)
                        {
                            List<string> fileNames;

                            if (this._calibDataFile.FileNameMap.TryGetValue((Int16)(level + 1), out fileNames))
                            {
                                // ファイル数
                                sFileNameLevelCountArray[level] = (Int16)fileNames.Count;

                                // ファイル名
                                for (int id = 0; id < fileNames.Count; id++)
                                {
                                    // The count written for a level includes empty names. An empty
                                    // name gets offset 0, which makes GetStreamDataFile stop
                                    // reading that level at that point.
                                    if (fileNames[id].Length > 0)
                                    {
                                        // More than ten names in one level index past the 64 by 10
                                        // table and throw, giving E_FAIL.
                                        iDataFileOfset[level, id] = fileNameOffset;
                                        // Each name takes its byte length plus one NUL terminator.
                                        // If Tool.GetByteLength reports 2 and 3 for the first two
                                        // names, they get offsets 1 and 4 and occupy indexes 0 to
                                        // 2 and 3 to 6. The next name then starts at offset 8.
                                        int strLength = Tool.GetByteLength(fileNames[id]) + 1;
                                        Tool.StringToBytes(fileNames[id], strLength).CopyTo(bytesFileNames, fileNameOffset - 1);
                                        fileNameOffset += strLength;
                                    }
                                    else
                                    {
                                        iDataFileOfset[level, id] = 0;
                                    }
                                }
                            }
                            else
                            {
                                // ファイル数
                                sFileNameLevelCountArray[level] = 0;

                                // ファイル名
                                for (int id = 0; id < 10; id++)
                                {
                                    iDataFileOfset[level, id] = 0;
                                }
                            }
                        }

                        // The header is written in the order GetStreamDataFile reads it. Zero
                        // bytes fill the 2-byte padding, the skipped 4-byte field and the 12
                        // trailing bytes, so the counts table starts at byte 32.
                        bw.Write(this._calibDataFile.MakeCalibCurve);
                        bw.Write(this._calibDataFile.LevelMax);
                        bw.Write(this._calibDataFile.IdMax);
                        bw.Write(new byte[2]);
                        bw.Write(new byte[4]);
                        bw.Write(new byte[2]);
                        bw.Write(this._calibDataFile.MakeCalibCurveGroup);
                        bw.Write(this._calibDataFile.GroupMax);
                        bw.Write(this._calibDataFile.BuiltBy);
                        bw.Write(new byte[12]);
                        
                        // The 64 counts and then the 640 offsets follow, level-major (level outer,
                        // id inner), the same order the reader uses.
                        for (int level = 0; level < 64; level++)
                        {
                            bw.Write(sFileNameLevelCountArray[level]);
                        }

                        for (int level = 0; level < 64; level++)
                        {
                            for (int id = 0; id < 10; id++)
                            {
                                bw.Write(iDataFileOfset[level, id]);
                            }
                        }

                        // 日付
                        int sDateTimeFileTimeH = 0;
                        int sDateTimeFileTimeL = 0;
                        // The date is split into high and low Int32 halves and written high first,
                        // matching the reader.
                        Tool.DateTimeToFileTime(ref sDateTimeFileTimeH, ref sDateTimeFileTimeL, this._calibDataFile.CalibDateTime);
                        bw.Write(sDateTimeFileTimeH);
                        bw.Write(sDateTimeFileTimeL);
                        // 2560byte空ける
                        for (int i = 0; i < 640; i++)
                        {
                            // Each Write(0) emits a 4-byte Int32, so 640 calls fill the 2560
                            // reserved bytes. The names then begin at byte 5288, where
                            // STR_DATA_FILE_FILENAME_OFS expects them.
                            bw.Write(0);
                        }
                        // ファイル名スパン
                        bw.Write(bytesFileNames);

                        // The complete buffer is passed to CompoundFile.WriteStream, and its
                        // result becomes this method's result.
                        ioRes = CompoundFile.WriteStream(stmDataFile, memStream.ToArray());
                    }
                }
            }
            catch
            {
                // A failure here is returned after the curve and peak streams have already been
                // written.
                ioRes = IoModuleResult.E_FAIL;
            }

            // 処理結果を返す
            return ioRes;
        }

        /// <summary>
        /// 定量計算の各ファイル名の格納サイズ
        /// </summary>
        /// <returns>定量計算の各ファイル名のサイズ</returns>
        private int GetAllFileNameLength()
        {
            int length = 0;

            // 64レベル分
            for (int level = 0; level < 64; level++)
            {
                List<string> fileNames;
                // Uses the same key range (1 to 64) and the same rule as the writer loop: empty
                // names are skipped and one terminator byte is added per name. For the two names
                // in the example above it returns 7.
                if (this._calibDataFile.FileNameMap.TryGetValue((Int16)(level + 1), out fileNames))
                {
                    for (int id = 0; id < fileNames.Count; id++)
                    {
                        if (fileNames[id].Length > 0)
                        {
                            length += Tool.GetByteLength(fileNames[id]) + 1;
                        }
                    }
                }
            }

            return length;
        }

        /// <summary>
        /// キャリブレーション情報(検量線情報)のメンバ情報をストリームに設定する
        /// </summary>
        /// <param name="stmCurveInfo">検量線情報</param>
        /// <returns>ヘルパー処理の結果</returns>
        private IoModuleResult SetStreamCurveInfo(IStream stmCurveInfo)
        {
            IoModuleResult ioRes = IoModuleResult.S_OK;

            try
            {
                // ストリームをbyte配列で取得する
                using (MemoryStream memStream = new MemoryStream())
                {
                    // キャリブレーション情報のメンバをbyte配列に格納する
                    using (BinaryWriter bw = new BinaryWriter(memStream))
                    {
                        // Curves are written in the dictionary's enumeration order, 112 bytes
                        // each, mirroring GetStreamCurveInfo. That reader takes exactly GroupMax
                        // records, so with fewer curves than GroupMax the load fails, and with
                        // more, the extra ones are ignored.
                        foreach (KeyValuePair<Int16, CalibCurve> curveKeyValue in this._calibCurveMap)
                        {
                            CalibCurve curve = curveKeyValue.Value;
                            bw.Write(curve.IdNo);
                            bw.Write(curve.CalFlag);
                            bw.Write(curve.Function);
                            bw.Write(curve.WeightedRegression);
                            bw.Write(curve.CalcFlag);
                            // Six zero bytes keep CalLevel at byte 16 of each record, where the
                            // reader expects it.
                            bw.Write(new byte[6]);
                            bw.Write(curve.CalLevel);
                            bw.Write(curve.CalPoint);
                            bw.Write(curve.F3);
                            bw.Write(curve.F2);
                            bw.Write(curve.F1);
                            bw.Write(curve.F0);
                            bw.Write(curve.Rr1);
                            bw.Write(curve.Rr2);
                            bw.Write(curve.Rss);
                            bw.Write(curve.BlankOffset);
                        }

                        // An empty map writes an empty stream, which GetStreamCurveInfo accepts as
                        // no curves.
                        ioRes = CompoundFile.WriteStream(stmCurveInfo, memStream.ToArray());
                    }
                }
            }
            catch
            {
                ioRes = IoModuleResult.E_FAIL;
            }

            // 処理結果を返す
            return ioRes;
        }

        /// <summary>
        /// キャリブレーション情報(ピーク情報)のメンバ情報をストリームに設定する
        /// </summary>
        /// <param name="stmPeakInfo">ピーク情報</param>
        /// <returns>ヘルパー処理の結果</returns>
        private IoModuleResult SetStreamPeakInfo(IStream stmPeakInfo)
        {
            IoModuleResult ioRes = IoModuleResult.S_OK;

            try
            {
                // ストリームをbyte配列で取得する
                using (MemoryStream memStream = new MemoryStream())
                {
                    // キャリブレーション情報のメンバをbyte配列に格納する
                    using (BinaryWriter bw = new BinaryWriter(memStream))
                    {
                        // Each peak yields an 1856-byte record in list order, field for field as
                        // GetStreamPeakInfo reads it. The reader's length-based count therefore
                        // returns the same number of peaks.
                        for (int i = 0; i < this._calibPeakList.Count; i++)
                        {
                            CalibPeak peak = this._calibPeakList[i];
                            bw.Write(peak.DeFlag);
                            bw.Write(peak.PeakInfo);
                            bw.Write(peak.IdNo);
                            bw.Write(peak.LevelNo);
                            bw.Write(peak.AvSmplAmount);
                            for (int id = 0; id < 10; id++)
                            {
                                bw.Write(peak.SmplAmount[id]);
                            }
                            bw.Write(new byte[4]);
                            bw.Write(peak.ConcCalculated);
                            bw.Write(peak.Conc);
                            bw.Write(peak.ConcStd);
                            bw.Write(new byte[4]);
                            bw.Write(peak.AvAreaRaw);
                            for (int id = 0; id < 10; id++)
                            {
                                bw.Write(peak.AreaRaw[id]);
                            }
                            bw.Write(peak.AvAreaRatio);
                            for (int id = 0; id < 10; id++)
                            {
                                bw.Write(peak.AreaRatio[id]);
                            }
                            for (int id = 0; id < 10; id++)
                            {
                                bw.Write(peak.AreaIs[id]);
                            }
                            for (int id = 0; id < 10; id++)
                            {
                                // All ten CalPeakInfo slots must be set. A null slot throws on the
                                // first member access and the save returns E_FAIL.
                                CalibPeakInfo peakInfo = peak.CalPeakInfo[id];
                                bw.Write(peakInfo.ConcCalcFlag);
                                bw.Write(new byte[6]);
                                bw.Write(peakInfo.Accuracy);
                                bw.Write(peakInfo.PerDev);
                                bw.Write(peakInfo.Deviation);
                                bw.Write(peakInfo.ConcCalc);
                                bw.Write(Tool.StringToBytes(peakInfo.DetName, 32));
                                bw.Write(new byte[32]);
                                bw.Write(peakInfo.Drift);
                                bw.Write(peakInfo.Noise);
                                bw.Write(new byte[32]);
                            }
                            // The trailing 8 zero bytes bring the record to its full 1856 bytes.
                            bw.Write(new byte[8]);
                        }

                        // An empty list writes an empty stream, which reads back as no peaks.
                        ioRes = CompoundFile.WriteStream(stmPeakInfo, memStream.ToArray());
                    }
                }
            }
            catch
            {
                ioRes = IoModuleResult.E_FAIL;
            }

            // 処理結果を返す
            return ioRes;
        }

        #endregion
    }
}
