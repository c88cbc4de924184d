/*
 * Loads and saves three compound-file streams: a data-file block holding header values and
 * per-level lists of file names, a run of 96-byte curve records, and a run of 208-byte peak
 * records. Each stream is read whole into a byte array and parsed with BinaryReader, or built in a
 * MemoryStream with BinaryWriter and written in one call. Loading must read the data-file stream
 * first, because its IdMax sets how many curve records are parsed and its LevelMax sets how many
 * name lists are decoded. Saving writes curves, then peaks, then the data file, and stops at the
 * first result Tool.Succeeded rejects. Fields the format does not carry are zeroed or emptied on
 * load and skipped on save.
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
    /// Adds the byte layouts of the three streams to the base class's shared _calibCurveMap,
    /// _calibPeakList and _calibDataFile, which are replaced on load and read on save.
    /// </summary>
    internal class GcmsCalibrationObject : CalibrationObject
    {
        /// <summary>
        /// 読み込みサイズ・書き出しサイズ
        /// </summary>
        private const ushort STR_DATA_FILE_FILENAME_OFS = 2712;
        /// <summary>
        /// Size of one peak record: 16 bytes of flags and padding, two Singles (8), 22 Doubles
        /// (176) and 8 trailing bytes give 208.
        /// </summary>
        private const ushort S_LSS_CAL_PEAK_SIZE = 208;

        #region Stream .cal ファイル読み込み

        /// <summary>
        /// Stream から読み込むメソッド
        /// </summary>
        /// <param name="stmCurveInfo">検量線情報が格納されている IStream</param>
        /// <param name="stmPeakInfo">ピーク情報が格納されている IStream</param>
        /// <param name="stmDataFile">データファイル情報が格納されている IStream</param>
        /// <returns></returns>
        internal override IoModuleResult LoadCalibInfo(IStream stmCurveInfo, IStream stmPeakInfo, IStream stmDataFile)
        {
            // Old content is dropped and fresh collections are made before any check, so each
            // return path, including the null-stream one, leaves empty non-null collections rather
            // than merging with earlier data.
            this.DeleteCalibInfoAll(true);
            this._calibCurveMap = new Dictionary<short, CalibCurve>();
            this._calibPeakList = new List<CalibPeak>();
            this._calibDataFile = new CalibDataFile();

            // A missing stream is not an error on load; it yields empty calibration data with
            // S_OK, unlike SaveCalibInfo, which returns E_INVALIDARG for the same input.
            if (stmDataFile == null || stmCurveInfo == null || stmPeakInfo == null)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult ret = IoModuleResult.S_OK;


            // データファイル情報の読み込み
            ret = this.GetStreamDataFile(stmDataFile);

            // 検量線情報の読み込み
            if (ret == IoModuleResult.S_OK)
            {
                // The curve count comes from IdMax, which GetStreamDataFile has just set, so this
                // step cannot run before the data-file step.
                ret = this.GetStreamCurveInfo(stmCurveInfo);
            }

            // ピーク情報の読み込み
            if (ret == IoModuleResult.S_OK)
            {
                ret = this.GetStreamPeakInfo(stmPeakInfo);
            }

            // Any result other than S_OK, including S_FALSE, discards whatever was partly loaded,
            // so callers never see names without curves or curves without peaks.
            if (ret != IoModuleResult.S_OK)
            {
                this._calibCurveMap.Clear();
                this._calibPeakList.Clear();
                this._calibDataFile.Initialize();
            }

            // S_FALSE only comes from an empty data-file stream; it skips the curve and peak steps
            // and clears state above, then is reported as a successful empty load.
            if (ret == IoModuleResult.S_FALSE)
            {
                ret = IoModuleResult.S_OK;
            }

            return ret;
        }

        /// <summary>
        /// データファイル情報を格納している Stream から読み込む。
        /// </summary>
        /// <param name="stmDataFile"></param>
        /// <returns></returns>
        private IoModuleResult GetStreamDataFile(IStream stmDataFile)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            try
            {
                byte[] stream = CompoundFile.ReadStream(stmDataFile);

                // An empty stream returns S_FALSE so that LoadCalibInfo skips the other two
                // streams.
                if (stream.Length == 0)
                {
                    return IoModuleResult.S_FALSE;
                }

                using (BinaryReader reader = new BinaryReader(new MemoryStream(stream)))
                {
                    // データファイル情報
                    this._calibDataFile.MakeCalibCurve = reader.ReadInt16();
                    this._calibDataFile.LevelMax = reader.ReadInt16();
                    this._calibDataFile.IdMax = reader.ReadInt16();
                    // The group fields and CalibDateTime are not in this layout, so they are given
                    // fixed defaults here and are not written by SetStreamDataFile.
                    this._calibDataFile.MakeCalibCurveGroup = 0;
                    this._calibDataFile.GroupMax = 0;
                    this._calibDataFile.BuiltBy = reader.ReadInt16();
                    this._calibDataFile.CalibDateTime = DateTime.MinValue;
                    // Skips the 8 bytes that SetStreamDataFile fills with zeros after BuiltBy.
                    reader.ReadBytes(8);

                    // fileNameNums[n] holds how many names level n+1 lists; the loop counters
                    // start at 1, hence the i - 1.
                    var fileNameNums = new short[64];
                    foreach (var i in new RangeAtoB(1, fileNameNums.Length))
                    {
                        fileNameNums[i - 1] = reader.ReadInt16();
                    }


                    // Offsets are stored 10 per level: the slot for level i, name j is (i - 1) *
                    // 10 + (j - 1), so level 2, name 3 is slot 12.
                    var offsetTable = new int[64 * 10];
                    foreach (var i in new RangeAtoB(1, 64))
                    {
                        foreach (var j in new RangeAtoB(1, 10))
                        {
                            offsetTable[(i - 1) * 10 + (j - 1)] = reader.ReadInt32();
                        }
                    }

                    // Reading stops at 2704 bytes, and the name block is taken directly from 2712,
                    // which steps over the 8 padding bytes written after the offset table; a
                    // stream no longer than 2712 yields no names.
                    if (STR_DATA_FILE_FILENAME_OFS < stream.Length)
                    {
                        var listBlock = new byte[stream.Length - STR_DATA_FILE_FILENAME_OFS];
                        Array.Copy(stream, STR_DATA_FILE_FILENAME_OFS, listBlock, 0, stream.Length - STR_DATA_FILE_FILENAME_OFS);

                        // LevelMax comes from the header; a value above 64 throws
                        // IndexOutOfRangeException here, which the catch turns into E_FAIL.
                        foreach (var i in new RangeAtoB(1, this._calibDataFile.LevelMax))
                        {
                            var list = new List<string>();
                            foreach (var j in new RangeAtoB(1, fileNameNums[i - 1]))
                            {
                                var offsetControl = offsetTable[(i - 1) * 10 + (j - 1)];
                                // An offset is 1-based into listBlock, so its allowed range is 0
                                // to listBlock.Length; anything outside sets E_FAIL and ends this
                                // level.
                                if (offsetControl < 0 || offsetControl > listBlock.Length)
                                {
                                    ret = IoModuleResult.E_FAIL;
                                    break;
                                }

                                // A zero offset marks an empty name and ends this level's list at
                                // that point, so later names of the same level are not read.
                                if (offsetControl == 0)
                                {
                                    break;
                                }
                                // Converts the 1-based offset to an index. Example: offsets 1 and
                                // 7 for names of 5 and 7 bytes become indices 0 and 6, each name
                                // running up to its zero terminator.
                                offsetControl--;

                                ushort stringLen = 0;
                                var strFileName = new byte[384];
                                
                                // Copies bytes up to the zero terminator; if none is found before
                                // the end of the block, or a name runs past the 384-byte buffer,
                                // the index exception is caught below and the load returns E_FAIL.
                                while (listBlock[offsetControl] != 0x00)
                                {
                                    strFileName[stringLen] = listBlock[offsetControl];
                                    ++offsetControl;
                                    ++stringLen;
                                }
                                
                                if (stringLen > 0)
                                    list.Add(Tool.BytesToString(strFileName));
                                
                            }

                            // An out-of-range offset stops all later levels as well, not only the
                            // current one.
                            if (Tool.Succeeded(ret) == false) break;

                            if (list.Count > 0)
                            {
                                // Levels whose names were all empty get no map entry, matching the
                                // save side, which writes a zero count for levels missing from the
                                // map.
                                this._calibDataFile.FileNameMap.Add((short)i, list);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("GcmsCalibrationObject.GetStreamDataFile:" + e.Message);
                ret = IoModuleResult.E_FAIL;
            }

            return ret;

        }


        /// <summary>
        /// 検量線情報を格納している Stream から読み込む。
        /// </summary>
        /// <param name="stmCurveInfo"></param>
        /// <returns></returns>
        private IoModuleResult GetStreamCurveInfo(IStream stmCurveInfo)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            try
            {
                byte[] stream = CompoundFile.ReadStream(stmCurveInfo);

                // An empty curve stream is not a failure: S_OK is returned and the map stays empty
                // while the peaks are still read.
                if (stream.Length == 0)
                {
                    return ret;
                }
                using (BinaryReader reader = new BinaryReader(new MemoryStream(stream)))
                {
                    // One 96-byte record is read per ID from 1 to IdMax; a stream shorter than
                    // IdMax * 96 throws EndOfStreamException, which becomes E_FAIL.
                    foreach (var i in new RangeAtoB(1, this._calibDataFile.IdMax))
                    {
                        var calibCurce = new CalibCurve();
                        // The ID is not stored in the record; it is the record's 1-based position,
                        // which is why SetStreamCurveInfo writes records in ascending key order.
                        calibCurce.IdNo = (short)i;
                        calibCurce.CalFlag = reader.ReadInt16();
                        calibCurce.Function = reader.ReadInt16();
                        calibCurce.WeightedRegression = reader.ReadInt16();
                        // Ten bytes of padding after the three Int16 flags put CalLevel at offset
                        // 16 of the record.
                        reader.ReadBytes(10);
                        calibCurce.CalcFlag = 0;
                        calibCurce.CalLevel = reader.ReadInt64();
                        calibCurce.CalPoint = reader.ReadInt64();
                        calibCurce.F3 = reader.ReadDouble();
                        calibCurce.F2 = reader.ReadDouble();
                        calibCurce.F1 = reader.ReadDouble();
                        calibCurce.F0 = reader.ReadDouble();
                        calibCurce.Rr1 = reader.ReadDouble();
                        calibCurce.Rr2 = reader.ReadDouble();
                        // CalcFlag and Rss are not in the layout and default to zero.
                        calibCurce.Rss = 0;
                        // Skips the trailing 16 bytes, bringing the record to 96 bytes (6 + 10 +
                        // 16 + 48 + 16).
                        reader.ReadBytes(16);
                        this._calibCurveMap[calibCurce.IdNo] = calibCurce;
                    }

                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("GcmsCalibrationObject.GetStreamCurveInfo:" + e.Message);
                ret = IoModuleResult.E_FAIL;
            }

            return ret;

        }

        /// <summary>
        /// ピーク情報を格納している Stream から読み込む。
        /// </summary>
        /// <param name="stmPeakInfo"></param>
        /// <returns></returns>
        private IoModuleResult GetStreamPeakInfo(IStream stmPeakInfo)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            try
            {
                byte[] stream = CompoundFile.ReadStream(stmPeakInfo);

                if (stream.Length == 0)
                {
                    return ret;
                }
                // Integer division drops a trailing partial record; a 500-byte stream gives 2
                // records and its last 84 bytes are ignored.
                int numberOfData = stream.Length / S_LSS_CAL_PEAK_SIZE;

                using (BinaryReader reader = new BinaryReader(new MemoryStream(stream)))
                {
                    foreach (var i in new RangeAtoB(1, numberOfData))
                    {
                        var calibPeak = new CalibPeak();
                        calibPeak.DeFlag = reader.ReadInt16();
                        // The second Int16 is passed to SetEnablePointAll; on save, the same slot
                        // is written from PeakInfo.
                        calibPeak.SetEnablePointAll(reader.ReadInt16());
                        calibPeak.IdNo = reader.ReadInt16();
                        calibPeak.LevelNo = reader.ReadInt16();
                        // Sample amounts, internal-standard areas and per-point info are not
                        // stored, so they are reset to zero or empty defaults on every load.
                        calibPeak.AvSmplAmount = 0f;
                        foreach (var j in new RangeAtoB(1, 10))
                        {
                            calibPeak.SmplAmount[j - 1] = 0f;
                        }
                        reader.ReadBytes(8); // その他
                        calibPeak.Conc = reader.ReadSingle();
                        // ConcCalculated starts equal to the stored concentration, because only
                        // Conc is kept in the file.
                        calibPeak.ConcCalculated = calibPeak.Conc;
                        calibPeak.ConcStd = reader.ReadSingle();
                        calibPeak.AvAreaRaw = reader.ReadDouble();
                        foreach (var j in new RangeAtoB(1, 10))
                        {
                            calibPeak.AreaRaw[j - 1] = reader.ReadDouble();
                        }
                        calibPeak.AvAreaRatio = reader.ReadDouble();
                        foreach (var j in new RangeAtoB(1, 10))
                        {
                            calibPeak.AreaRatio[j - 1] = reader.ReadDouble();
                        }
                        foreach (var j in new RangeAtoB(1, 10))
                        {
                            calibPeak.AreaIs[j - 1] = 0;
                        }
                        // A new CalibPeakInfo object is made for each of the 10 points, so no two
                        // points share one instance.
                        foreach (var j in new RangeAtoB(1, 10))
                        {
                            CalibPeakInfo calibPeakInfo = new CalibPeakInfo();
                            calibPeakInfo.ConcCalcFlag = 0;
                            calibPeakInfo.Accuracy = 0;
                            calibPeakInfo.PerDev = 0;
                            calibPeakInfo.Deviation = 0;
                            calibPeakInfo.ConcCalc = 0;
                            calibPeakInfo.DetName = string.Empty;
                            calibPeakInfo.Drift = 0;
                            calibPeakInfo.Noise = 0;
                            calibPeak.CalPeakInfo[j - 1] = calibPeakInfo;

                        }

                        // Skips the last 8 bytes so the reader sits on the next 208-byte record
                        // boundary.
                        reader.ReadBytes(8);

                        this._calibPeakList.Add(calibPeak);
                    }

                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("GcmsCalibrationObject.GetStreamPeakInfo:" + e.Message);
                ret = IoModuleResult.E_FAIL;
            }

            return ret;

        }

        #endregion

        #region Stream .cal ファイル書き込み

        /// <summary>
        /// Stream へ書き込むメソッド
        /// </summary>
        /// <param name="stmCurveInfo">検量線情報を格納する IStream</param>
        /// <param name="stmPeakInfo">ピーク分析情報を格納する IStream</param>
        /// <param name="stmDataFile">データファイル情報を格納する IStream</param>
        /// <returns></returns>
        internal override IoModuleResult SaveCalibInfo(IStream stmCurveInfo, IStream stmPeakInfo, IStream stmDataFile)
        {
            if (stmDataFile == null || stmCurveInfo == null || stmPeakInfo == null)
            {
                // Saving needs all three streams; nothing is written if any of them is null.
                return IoModuleResult.E_INVALIDARG;
            }

            // 検量線情報の書き出し
            IoModuleResult ret = this.SetStreamCurveInfo(stmCurveInfo);

            // ピーク情報の書き出し
            if (Tool.Succeeded(ret))
            {
                ret = this.SetStreamPeakInfo(stmPeakInfo);
            }

            // データファイル情報の書き出し
            if (Tool.Succeeded(ret))
            {
                // The data-file stream is written last, so a failure in an earlier step leaves it
                // untouched by this call.
                ret = this.SetStreamDataFile(stmDataFile);
            }

            return ret;
        }

        /// <summary>
        /// データファイル情報を格納する Stream へ書き込む。
        /// </summary>
        /// <param name="stmDataFile"></param>
        /// <returns></returns>
        private IoModuleResult SetStreamDataFile(IStream stmDataFile)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(ms))
                    {

                        // Offsets are 1-based so that 0 can mean "no name"; the first name goes to
                        // offset 1 and is copied at index 0.
                        int offset = 1;
                        var fileNameNums = new short[64];
                        var offsetTable = new int[640];
                        // GeAllFileNameLength must be at least the total byte length of every
                        // non-empty name plus one terminator per name, or CopyTo below throws and
                        // the save returns E_FAIL.
                        var listBlock = new byte[this.GeAllFileNameLength()];
                        foreach (var i in new RangeAtoB(1, 64))
                        {
                            List<string> fileList;
                            if (this._calibDataFile.FileNameMap.TryGetValue((short)i, out fileList))
                            {
                                // The count written is the list size, including empty entries,
                                // which get zero offsets.
                                fileNameNums[i - 1] = (short)fileList.Count;
                                foreach (var j in new RangeAtoB(1,fileList.Count))
                                {
                                    if (fileList[j - 1].Length > 0)
                                    {
                                        // Example: names of 5 and 7 bytes get offsets 1 and 7 and
                                        // land at indices 0 and 6; offset then becomes 15.
                                        offsetTable[(i - 1)*10 + (j - 1)] = offset;
                                        var length = Tool.GetByteLength(fileList[j - 1]) + 1;
                                        Tool.StringToBytes(fileList[j - 1], length).CopyTo(listBlock, offset - 1);
                                        offset += length;
                                    }
                                    else
                                    {
                                        // A zero offset ends the level's list when it is read
                                        // back, so any names after an empty entry are not
                                        // recovered by GetStreamDataFile.
                                        offsetTable[(i - 1)*10 + (j - 1)] = 0;
                                    }
                                }
                            }
                            else
                            {
                                fileNameNums[i - 1] = 0;
                                foreach (var j in new RangeAtoB(1, 10))
                                {
                                    offsetTable[(i - 1) * 10 + (j - 1)] = 0;
                                }
                            }
                        }
                        
                        // データファイル情報
                        writer.Write(this._calibDataFile.MakeCalibCurve);
                        // LevelMax and IdMax are written as stored, not taken from the map or
                        // curve counts, so the reader's loops depend on these values matching the
                        // saved contents.
                        writer.Write(this._calibDataFile.LevelMax);
                        writer.Write(this._calibDataFile.IdMax);
                        writer.Write(this._calibDataFile.BuiltBy);
                        // These 8 zero bytes fill the slot that GetStreamDataFile skips after
                        // BuiltBy.
                        writer.Write(new byte[8]);//計算条件表示
                        foreach (var i in new RangeAtoB(1, 64))
                        {
                            writer.Write(fileNameNums[i - 1]);
                        }

                        foreach (var i in new RangeAtoB(1, 64))
                        {
                            foreach (var j in new RangeAtoB(1, 10))
                            {
                                writer.Write(offsetTable[(i - 1) * 10 + (j - 1)]);
                            }
                        }

                        // This padding brings the block to 2712 bytes, the
                        // STR_DATA_FILE_FILENAME_OFS where the reader expects the name block to
                        // start.
                        writer.Write(new byte[8]);
                        writer.Write(listBlock);

                        // The whole stream is written in one call, only after serialization has
                        // finished, and its result becomes the method's result.
                        ret = CompoundFile.WriteStream(stmDataFile, ms.ToArray());
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("GcmsCalibrationObject.SetStreamDataFile:" + e.Message);
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }


        /// <summary>
        /// 検量線情報を格納する Stream へ書き込む。
        /// </summary>
        /// <param name="stmCurveInfo"></param>
        /// <returns></returns>
        private IoModuleResult SetStreamCurveInfo(IStream stmCurveInfo)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(ms))
                    {
                        // Sorting by ID makes record order match the 1-based positions from which
                        // GetStreamCurveInfo rebuilds IdNo.
                        SortedDictionary<short, CalibCurve> calibCurveList = new SortedDictionary<short, CalibCurve>(this._calibCurveMap);
                        foreach (KeyValuePair<short, CalibCurve> cvKvp in calibCurveList)
                        {
                            CalibCurve calibCurve = cvKvp.Value;

                            writer.Write(calibCurve.CalFlag);
                            writer.Write(calibCurve.Function);
                            writer.Write(calibCurve.WeightedRegression);
                            writer.Write(new byte[10]);
                            // The Int64 values start at byte 16 of each record, after the 6 flag
                            // bytes and 10 padding bytes, matching the reader's layout.
                            writer.Write(calibCurve.CalLevel);
                            writer.Write(calibCurve.CalPoint);
                            writer.Write(calibCurve.F3);
                            writer.Write(calibCurve.F2);
                            writer.Write(calibCurve.F1);
                            writer.Write(calibCurve.F0);
                            writer.Write(calibCurve.Rr1);
                            writer.Write(calibCurve.Rr2);
                            // Trailing padding completes the 96-byte record; CalcFlag and Rss are
                            // not saved.
                            writer.Write(new byte[16]);
                        }
                        ret = CompoundFile.WriteStream(stmCurveInfo, ms.ToArray());
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("GcmsCalibrationObject::SetStreamCurveInfo:" + e.Message);
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }


        /// <summary>
        /// ピーク情報を格納する Stream へ書き込む。
        /// </summary>
        /// <param name="stmPeakInfo"></param>
        /// <returns></returns>
        private IoModuleResult SetStreamPeakInfo(IStream stmPeakInfo)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(ms))
                    {
                        // Records are written in list order with no count field; the reader
                        // derives the count from stream length divided by 208.
                        foreach (var i in new RangeAtoB(1, this._calibPeakList.Count))
                        {
                            CalibPeak calibPeak = this._calibPeakList[i - 1];

                            writer.Write(calibPeak.DeFlag);
                            // This slot is read back through SetEnablePointAll, not assigned to
                            // PeakInfo directly.
                            writer.Write(calibPeak.PeakInfo);
                            writer.Write(calibPeak.IdNo);
                            writer.Write(calibPeak.LevelNo);
                            // Eight zero bytes fill the slot that GetStreamPeakInfo skips before
                            // Conc.
                            writer.Write(new byte[8]);
                            writer.Write(calibPeak.Conc);
                            writer.Write(calibPeak.ConcStd);
                            writer.Write(calibPeak.AvAreaRaw);
                            foreach (var j in new RangeAtoB(1, 10))
                            {
                                writer.Write(calibPeak.AreaRaw[j - 1]);
                            }
                            writer.Write(calibPeak.AvAreaRatio);
                            foreach (var j in new RangeAtoB(1, 10))
                            {
                                writer.Write(calibPeak.AreaRatio[j - 1]);
                            }
                            // Closing padding makes each record exactly S_LSS_CAL_PEAK_SIZE bytes,
                            // so the reader's division yields whole records.
                            writer.Write(new byte[8]);
                        }

                        ret = CompoundFile.WriteStream(stmPeakInfo, ms.ToArray());
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("GcmsCalibrationObject::SetStreamPeakInfo:" + e.Message);
                ret = IoModuleResult.E_FAIL;
            }

            return ret;
        }

        #endregion
    }
}
