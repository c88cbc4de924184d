/*
 * Loads, holds and saves the per-compound quantitation results of one sample as binary
 * compound-file streams. Two dictionaries keyed by compound ID hold the main results and the
 * tentative GC-MS peaks, and a null main map means nothing is loaded. LoadCompoundResults fills
 * both maps from a fixed-layout stream whose header version picks one of three record readers.
 * LoadCompoundResultsVariable then attaches library hits and merged-spectrum data to entries
 * already in the main map, so it has to run second. SaveCompoundResults writes only the version 2
 * layout, and a separate GC-MS format has its own load and save pair. Callers change results
 * through the Add, Clear, Delete and Realloc methods, and read them as clones or as live
 * references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.IO;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.FileProperty;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// One instance serves one sample. Whether the main map is null or allocated decides IsLoading,
    /// IsIdentify and how much ClearContents resets.
    /// </summary>
    class CompoundResultsObject
    {
        /// <summary>
        /// Sets the length of _customParamTitle. SetCustomParamTitle and SetCustomParamResult take
        /// ids from 1 to this count and store them at index id minus 1.
        /// </summary>
        const int CUSTOM_PARAM_COUNT = 10; 		//ユーザー定義パラメータの数
        /// <summary>
        /// The ten titles take 160 bytes, placed right after the 64-byte header. Main-format
        /// records therefore start at byte offset 224.
        /// </summary>
        const int CUSTOM_PARAM_LENGTH = 16; 	//ユーザー定義パラメータのタイトルの長さ
        /// <summary>
        /// IsReadable accepts only stream versions 0 through VERNO_002. LoadCompoundResults sends
        /// version 0 to V000, version 1 to V001, and any other value to V002.
        /// </summary>
        const short VERNO_000_S_MASS_QUR_TABLE = 0;   //量計算クラスのバージョン
        const short VERNO_001_S_MASS_QUR_TABLE = 1;   //量計算クラスのバージョン
        const short VERNO_002_S_MASS_QUR_TABLE = 2;   //量計算クラスのバージョン
        /// <summary>
        /// This is the only variable-stream version IsReadableVariable accepts.
        /// SaveCompoundResultsVariable writes the same value as a literal 1.
        /// </summary>
        const short RESULT_VARIABLE_VERSION = 1;

        /// <summary>
        /// Version 0 records store each ratio as a ushort, and loading multiplies it by this
        /// factor, so a stored 1 becomes 1000. Later versions store the int32 value as it is.
        /// </summary>
        internal const int ADJUST_IND_TBLNO_RATIO = 1000; // 0-1の値を保存出来るよう1000倍に修正

        /// <summary>
        /// This bit is tested in IdError. The GC-MS loader adds 0x20 to QuError when it is set, and
        /// the GC-MS saver writes QuError only when it is set.
        /// </summary>
        internal const short QUANTI_GCMS_SUCEEDED = 0x2000; //（MassSpecLib）
        /// <summary>
        /// Only SetModifiedFlag and ClearModifiedFlag change this flag. None of the load or save
        /// methods here touch it.
        /// </summary>
        internal bool IsModified { get; private set; }

        /// <summary>
        /// Maps compound ID to result, and the key matches the entry's IdNo. SaveCompoundResults
        /// counts and writes these entries, and null means not loaded.
        /// </summary>
        Dictionary<short, MassCompoundResults> _massCompundResultMap; //攻略質量計算結果 std qur
        /// <summary>
        /// Filled by LoadCompoundResults after the main records. LoadCompoundResultsForGcms leaves
        /// it null, and SaveCompoundResults treats null as zero entries.
        /// </summary>
        Dictionary<short, MassCompoundResults> _massCompundResultTentMap; //【[GCMS]暫定】 std qur

        /// <summary>
        /// Holds the ten user-defined parameter titles, which are saved as fixed 16-byte fields in
        /// the main header.
        /// </summary>
        string[] _customParamTitle;
        /// <summary>
        /// May be null. When present, it supplies the level and sample type used by
        /// AdjustCompoudResultForGcms.
        /// </summary>
        SampleInfoObject _sampleInfoObj;
        /// <summary>
        /// AdjustCompoudResultForGcms reads this level only when _sampleInfoObj is null.
        /// </summary>
        short _externalSpecifiedLevel; //SampleInfo外から設定されたLevel

        /// <summary>
        /// Stays -1 until IsReadable or LoadCompoundResults reads the version short at byte offset
        /// 8.
        /// </summary>
        short _streamVersion = -1;
        /// <summary>
        /// Stays -1 until a variable stream is read. LoadCompoundResultsVariable stores it without
        /// checking it; only IsReadableVariable compares it.
        /// </summary>
        short _streamVersionVariable = -1;

        /// <summary>
        /// Becomes true as soon as the main map exists, even when it holds no entries.
        /// </summary>
        internal bool IsLoading
        {
            get
            {
                if (_massCompundResultMap == null)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Reads the main map directly, so it needs a loaded map; check IsLoading first. The short
        /// cast keeps only the low 16 bits of the count.
        /// </summary>
        internal short Count { get { return (short)_massCompundResultMap.Count; } }

        internal bool IsCompletedPeakIdentify { get; set; } //検出成功したかどうか
        internal bool IsCompletedPeakQuantify { get; set; } //定量を終えたかどうか

        /// <summary>
        /// LoadCompoundResults uses this as the number of tentative records to read; it does not
        /// take the count from the stream header. It must therefore hold the right value before
        /// that load runs. SaveCompoundResultsForGcms writes it into the header.
        /// </summary>
        internal short tentPeaksForGcms { get; set; }   //GCMS暫定ピークの数
        /// <summary>
        /// There is one value per object, written into every GC-MS record. On load, each record
        /// overwrites it, so the last record's value remains.
        /// </summary>
        internal double contDevForGcms { get; set; }    //GCMSの連続分画の偏差

        /// <summary>
        /// Reports false while nothing is loaded, whatever the stored identify flag says.
        /// </summary>
        public bool IsIdentify
        {
            get
            {
                if (_massCompundResultMap == null)
                {
                    return false;
                }
                return IsCompletedPeakIdentify;
            }
        }

        /// <summary>
        /// Every title starts as an empty string so that saving can encode all ten. The level
        /// starts from the sample info, or 0 when there is none.
        /// </summary>
        internal CompoundResultsObject(SampleInfoObject sampleInfoObj)
        {
            _customParamTitle = new string[CUSTOM_PARAM_COUNT];
            for (int i = 0; i < CUSTOM_PARAM_COUNT; i++)
            {
                _customParamTitle[i] = "";
            }
            _sampleInfoObj = sampleInfoObj;
            _externalSpecifiedLevel = _sampleInfoObj != null ? _sampleInfoObj.Level : (short)0;
        }

        /// <summary>
        /// Sets the fallback level. It matters only when no sample info object was given.
        /// </summary>
        internal void ConnectExternalSpecifiedLevel(short level)
        {
            _externalSpecifiedLevel = level;
        }

        internal void SetModifiedFlag()
        {
            IsModified = true;
        }

        internal void ClearModifiedFlag()
        {
            IsModified = false;
        }

        #region existing
        //S_OK:読み込み可 クエリの結果が読めない場合はE_FAIL
        internal bool IsReadable(IStream stream)
        {
            // Loads the whole stream into memory and skips the count, the two flags and the
            // tentative count. The version short at offset 8 must then lie between 0 and 2. As a
            // side effect, the version is stored in _streamVersion.
            bool result = false;

            if (stream != null)
            {
                try
                {
                    using (var reader = new BinaryReader
                        (new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        reader.ReadInt16();
                        reader.ReadInt16();
                        reader.ReadInt16();
                        reader.ReadInt16();
                        _streamVersion = reader.ReadInt16();
                        if (0 <= _streamVersion && _streamVersion <= VERNO_002_S_MASS_QUR_TABLE)
                        {
                            result = true;
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                // A null stream counts as readable, because a later load of a null stream just
                // leaves the maps empty.
                result = true;
            }

            return result;
        }

        //Variable
        //S_OK:読み込み可 結果の追加パラメータ（可変長）が読めない場合はE_FAIL
        internal bool IsReadableVariable(IStream stream)
        {
            // The first short of the stream must equal RESULT_VARIABLE_VERSION. A stream too short
            // to hold it makes the read throw, and the method returns false.
            bool result = false;

            if (stream != null)
            {
                try
                {
                    using (var reader = new BinaryReader
                        (new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        _streamVersionVariable = reader.ReadInt16();
                        if (RESULT_VARIABLE_VERSION == _streamVersionVariable)
                        {
                            result = true;
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Discards all current contents and allocates fresh empty maps, so IsLoading is true
        /// afterwards even if parsing fails. A null stream leaves both maps empty.
        /// </summary>
        internal IoModuleResult LoadCompoundResults(IStream stream)
        {
            ClearContents();
            IoModuleResult result = IoModuleResult.S_OK;
            _massCompundResultMap = new Dictionary<short, MassCompoundResults>(); //攻略質量計算結果 std qur
            _massCompundResultTentMap = new Dictionary<short, MassCompoundResults>(); //【[GCMS]暫定】 

            if (stream != null)
            {
                try
                {
                    using (var reader = new BinaryReader
                        (new MemoryStream(CompoundFile.ReadStream(stream))))
                    {

                        // The header holds the count, the identify flag, the quantify flag, one
                        // unused short, the version and 54 reserved bytes, 64 bytes in all. Any
                        // nonzero flag value reads as true.
                        var compCnt = reader.ReadInt16();
                        IsCompletedPeakIdentify = (reader.ReadInt16() == 0) ? false : true;
                        IsCompletedPeakQuantify = (reader.ReadInt16() == 0) ? false : true;

                        // SaveCompoundResults writes the tentative count into this slot, but here
                        // it is read and dropped.
                        reader.ReadInt16(); 
                        _streamVersion = reader.ReadInt16();
                        reader.ReadBytes(54);

                        // Each title is read as a fixed CUSTOM_PARAM_LENGTH block, in index order.
                        for (int i = 0; i < _customParamTitle.Length; i++)
                        {
                            _customParamTitle[i] = Tool.BytesToString(reader.ReadBytes(CUSTOM_PARAM_LENGTH));
                        }
                        // The loop stops at the first record whose reader reports failure, and the
                        // entries read before it stay in the map.
                        for (int i = 0; (i < compCnt) && Tool.Succeeded(result); i++)
                        {
                            MassCompoundResults compResult = new MassCompoundResults();

                            if (_streamVersion == VERNO_000_S_MASS_QUR_TABLE)
                            {
                                result = this.LoadCompoundResultsV000(reader, compResult);
                            }
                            else if (VERNO_001_S_MASS_QUR_TABLE == _streamVersion)
                            {
                                result = this.LoadCompoundResultsV001(reader, compResult);
                            }
                            else
                            {
                                result = this.LoadCompoundResultsV002(reader, compResult);
                            }

                            if (Tool.Succeeded(result))
                            {
                                // Entries are keyed by the IdNo inside the record, so a later
                                // record with the same ID replaces an earlier one. The map can
                                // then hold fewer entries than compCnt.
                                _massCompundResultMap[compResult.IdNo] = compResult;
                            }
                        }

                        // Tentative records follow the main ones directly in the same per-version
                        // layout. They go into the separate tentative map.
                        for (int i = 0; (i < this.tentPeaksForGcms) && Tool.Succeeded(result); i++)
                        {
                            MassCompoundResults compResult = new MassCompoundResults();

                            if (_streamVersion == VERNO_000_S_MASS_QUR_TABLE)
                            {
                                result = this.LoadCompoundResultsV000(reader, compResult);
                            }
                            else if (VERNO_001_S_MASS_QUR_TABLE == _streamVersion)
                            {
                                result = this.LoadCompoundResultsV001(reader, compResult);
                            }
                            else
                            {
                                result = this.LoadCompoundResultsV002(reader, compResult);
                            }

                            if (Tool.Succeeded(result))
                            {
                                _massCompundResultTentMap[compResult.IdNo] = compResult;
                            }
                        }
                    }
                    // Reaching this line replaces any failure code from a record reader. A load
                    // cut short by a truncated record still returns S_OK, so check the stream with
                    // IsReadable first.
                    result = IoModuleResult.S_OK;

                }
                catch
                {
                }
            }
            return result;
        }

        //Variable
        //S_OK:読み込み可 量計算結果バージョン1
        internal IoModuleResult LoadCompoundResultsVariable(IStream stream)
        {
            // Attaches data to entries that LoadCompoundResults has already placed in the main
            // map, so it must be called after that method. Exceptions are swallowed and the result
            // stays S_OK.
            IoModuleResult result = IoModuleResult.S_OK;

            if (stream != null)
            {
                try
                {
                    using (var reader = new BinaryReader
                        (new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        // The version is stored here but not compared; IsReadableVariable performs
                        // that check.
                        _streamVersionVariable = reader.ReadInt16();

                        // Records carry no count and run until the end of the stream. A record cut
                        // short throws, the exception is caught, and fields already read stay on
                        // the entry.
                        while (reader.BaseStream.Position < reader.BaseStream.Length)
                        {
                            short compID = reader.ReadInt16();
                            // compIDに対応する量計算結果が存在しないケースは、
                            // macro等で量計算結果が削除されたり入替えが発生した場合にごく稀に起こり得る。
                            // この場合は、macroで保存前に削除した（量計算結果済フラグを倒した）量計算結果IDに
                            // ユーザ定義項目へ登録した項目（サンプルIDやサンプル名等）が残ったものとして異常終了せず読み込み可とし、
                            // SaveCompoundResultsVariableの際は出力しない。
                            MassCompoundResults compResult = null;
                            if (_massCompundResultMap.ContainsKey(compID) == true)
                            {
                                compResult = _massCompundResultMap[compID];
                            }
                            else
                            {
                                compResult = new MassCompoundResults();
                                // An ID missing from the main map gets a placeholder result so the
                                // record can still be consumed. The placeholder is not added to the
                                // map, so it is not saved again.
                            }

                            
                            var buffer = "";
                            // A string is stored as a short byte length followed by that many
                            // bytes. A length of 0 or less gives an empty string and consumes no
                            // bytes.
                            result = this.LoadCompoundResultsVariableString(reader, ref buffer);
                            if (Tool.Succeeded(result))
                            {
                                compResult.MlbCompoundName = buffer;
                            }
                            if (Tool.Succeeded(result))
                            {
                                // The hit count is read first, then the target hit number, then a
                                // float slot that is discarded. Each hit that follows takes 10
                                // bytes: an int32 entry number, an int16 library number and an
                                // int32 similarity.
                                var MlbHitCount = reader.ReadInt16();
                                compResult.MlbTargetHitNo = reader.ReadInt16();
                                var Reserve = reader.ReadSingle(); //MlbRetIndexはMassCompoundResults.RetIndexと重複する為、以前から未使用
                                for (short i = 0; i < MlbHitCount; i++)
                                {
                                    var data = new MassMlbSIList();
                                    data.EntryNo = reader.ReadInt32();
                                    data.LibNo = reader.ReadInt16();
                                    data.Similarity = reader.ReadInt32();
                                    // Hits are appended to the list, not written over it. Each
                                    // entry gets this stream's hits on top of whatever the list
                                    // already held.
                                    compResult.MlbHitList.Add(data);
                                }
                                {
                                    // Each merged spectrum has a 110-byte fixed part: two shorts,
                                    // two doubles, a flag short, 18 reserved bytes, two 24-byte
                                    // scan ranges, two mode shorts and 18 more reserved bytes. A
                                    // short count and 4 bytes per averaged scan follow.
                                    var MergedCount = reader.ReadInt16();
                                    for (short i = 0; i < MergedCount; i++)
                                    {
                                        var data = new MassMergedSpecObject();
                                        data.SegmentNo = reader.ReadInt16();
                                        data.EventNo = reader.ReadInt16();
                                        data.StartCE = reader.ReadDouble();
                                        data.EndCE = reader.ReadDouble();
                                        data.HasSpectrum = (reader.ReadInt16() == 0) ? false : true;
                                        reader.ReadBytes(18); //Reserved

                                        data.RawSpc = new MassSpecRangeInfoObject();
                                        data.RawSpc.TopScan = reader.ReadUInt32();
                                        data.RawSpc.StartScan = reader.ReadUInt32();
                                        data.RawSpc.EndScan = reader.ReadUInt32();
                                        data.RawSpc.TopRetentionTime = reader.ReadInt32();
                                        data.RawSpc.StartRetentionTime = reader.ReadInt32();
                                        data.RawSpc.EndRetentionTime = reader.ReadInt32();
                                        data.BackSpc = new MassSpecRangeInfoObject();
                                        data.BackSpc.TopScan = reader.ReadUInt32();
                                        data.BackSpc.StartScan = reader.ReadUInt32();
                                        data.BackSpc.EndScan = reader.ReadUInt32();
                                        data.BackSpc.TopRetentionTime = reader.ReadInt32();
                                        data.BackSpc.StartRetentionTime = reader.ReadInt32();
                                        data.BackSpc.EndRetentionTime = reader.ReadInt32();
                                        data.RawMode = reader.ReadInt16();
                                        data.BackMode = reader.ReadInt16();
                                        reader.ReadBytes(18); //Reserved

                                        var count = reader.ReadInt16();
                                        for (short j = 0; j < count; j++)
                                        {
                                            var scanno = reader.ReadUInt32();
                                            data.AveragedScanList.Add(scanno);
                                        }
                                        compResult.MergedInfoList.Add(data);
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Always returns S_OK. A read past the end throws instead, which the caller's catch
        /// handles.
        /// </summary>
        private IoModuleResult LoadCompoundResultsVariableString(BinaryReader reader, ref string outBuffer)
        {
            outBuffer = "";
            short length = reader.ReadInt16();
            if (0 < length)
            {
                outBuffer = Tool.BytesToString(reader.ReadBytes(length));
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Writes the encoded byte length as a short, then the bytes, the layout the loader reads
        /// back. An empty string writes only the zero length.
        /// </summary>
        private IoModuleResult SaveCompoundResultsVariableString(BinaryWriter writer, string buffer)
        {
            byte[] strbuf = Tool.StringToBytes(buffer);
            short length = (short)strbuf.Length;
            writer.Write(length);
            if (0 < length)
            {
                writer.Write(strbuf);
            }
            return IoModuleResult.S_OK;
        }

        //量計算バージョン２
        private IoModuleResult LoadCompoundResultsV002(BinaryReader reader, MassCompoundResults compResult)
        {
            // The result starts as E_FAIL and becomes S_OK only after the last field is read. An
            // exception leaves E_FAIL, which stops the record loop in LoadCompoundResults. The
            // record size depends on the array lengths of MassCompoundResults.
            IoModuleResult result = IoModuleResult.E_FAIL;

            try
            {
                compResult.PeakType = (PeakTypes)reader.ReadInt16();
                compResult.IdNo = reader.ReadInt16();
                compResult.PeakTblNo = reader.ReadUInt16();
                for (int i = 0; i < compResult.IndTblNo.Length; i++)
                {
                    compResult.IndTblNo[i] = reader.ReadUInt16();
                }

                for (int i = 0; i < compResult.IndTblNoRatio.Length; i++)
                {
                    compResult.IndTblNoRatio[i] = reader.ReadInt32();
                }

                compResult.CalculatedSi = reader.ReadInt16();
                compResult.GroupId = reader.ReadInt16();
                compResult.IdError = reader.ReadInt16();
                compResult.QuError = reader.ReadInt16();
                // SaveCompoundResults writes the short Recovery into these two bytes. This reader
                // ignores them and derives Recovery from RecoveryNew further on.
                reader.ReadBytes(2);
                compResult.ConcCalcFlag = reader.ReadUInt16();
                compResult.Confidence = reader.ReadInt16();
                // These six bytes are the zero gap that ToWriterCompoundResults writes after
                // Confidence.
                reader.ReadBytes(6);
                compResult.Conc = reader.ReadDouble();
                compResult.Area = reader.ReadDouble();
                compResult.Height = reader.ReadDouble();

                for (int i = 0; i < compResult.CustomParam.Length; i++)
                {
                    compResult.CustomParam[i] = reader.ReadDouble();
                }
                compResult.StdConc = reader.ReadDouble();
                compResult.Accuracy = reader.ReadDouble();
                compResult.Diff = reader.ReadDouble();
                compResult.Deviation = reader.ReadDouble();
                compResult.MlbSimilarityIndex = reader.ReadInt32();
                compResult.MlbRetentionTime = reader.ReadInt32();
                compResult.RecoveryNew = reader.ReadInt32();
                // The narrowing cast keeps the low 16 bits, so 70000 becomes 4464. Values within
                // the short range pass unchanged.
                compResult.Recovery = (short)compResult.RecoveryNew;
                reader.ReadBytes(4);        //予備(4byte)
                result = IoModuleResult.S_OK;
            }
            catch
            {
            }
            return result;
        }

        //量計算バージョン１
        private IoModuleResult LoadCompoundResultsV001(BinaryReader reader, MassCompoundResults compResult)
        {
            // Differs from V002 in only two places: Recovery is read as a short from the slot V002
            // skips, and the final eight bytes are reserved where V002 keeps RecoveryNew. The
            // record length is the same.
            IoModuleResult result = IoModuleResult.E_FAIL;

            try
            {
                compResult.PeakType = (PeakTypes)reader.ReadInt16();
                compResult.IdNo = reader.ReadInt16();
                compResult.PeakTblNo = reader.ReadUInt16();
                for (int i = 0; i < compResult.IndTblNo.Length; i++)
                {
                    compResult.IndTblNo[i] = reader.ReadUInt16();
                }

                for (int i = 0; i < compResult.IndTblNoRatio.Length; i++)
                {
                    compResult.IndTblNoRatio[i] = reader.ReadInt32();
                }

                compResult.CalculatedSi = reader.ReadInt16();
                compResult.GroupId = reader.ReadInt16();
                compResult.IdError = reader.ReadInt16();
                compResult.QuError = reader.ReadInt16();
                compResult.Recovery = reader.ReadInt16();
                // Version 1 has no 32-bit recovery field, so RecoveryNew is copied from the short
                // value.
                compResult.RecoveryNew = compResult.Recovery;
                compResult.ConcCalcFlag = reader.ReadUInt16();
                compResult.Confidence = reader.ReadInt16();

                reader.ReadBytes(6);        //アダプター型の箇所

                compResult.Conc = reader.ReadDouble();
                compResult.Area = reader.ReadDouble();
                compResult.Height = reader.ReadDouble();

                for (int i = 0; i < compResult.CustomParam.Length; i++)
                {
                    compResult.CustomParam[i] = reader.ReadDouble();
                }
                compResult.StdConc = reader.ReadDouble();
                compResult.Accuracy = reader.ReadDouble();
                compResult.Diff = reader.ReadDouble();
                compResult.Deviation = reader.ReadDouble();
                compResult.MlbSimilarityIndex = reader.ReadInt32();
                compResult.MlbRetentionTime = reader.ReadInt32();
                reader.ReadBytes(4);        //予備(4byte)加算時系列削除によるRecordId
                reader.ReadBytes(4);        //予備(4byte)
                result = IoModuleResult.S_OK;
            }
            catch
            {
            }
            return result;
        }

        //量計算バージョン0
        private IoModuleResult LoadCompoundResultsV000(BinaryReader reader, MassCompoundResults compResult)
        {
            // Version 0 stores ratios as ushorts, has no six-byte gap after Confidence and no
            // library-search fields. Instead, it ends with 32 reserved bytes.
            IoModuleResult result = IoModuleResult.E_FAIL;

            try
            {
                compResult.PeakType = (PeakTypes)reader.ReadInt16();
                compResult.IdNo = reader.ReadInt16();
                compResult.PeakTblNo = reader.ReadUInt16();
                for (int i = 0; i < compResult.IndTblNo.Length; i++)
                {
                    compResult.IndTblNo[i] = reader.ReadUInt16();
                }

                for (int i = 0; i < compResult.IndTblNoRatio.Length; i++)
                {
                    // The ushort is widened to int before the multiply, so a stored 65535 becomes
                    // 65535000 without overflow.
                    compResult.IndTblNoRatio[i] = reader.ReadUInt16() * ADJUST_IND_TBLNO_RATIO;
                }

                compResult.CalculatedSi = reader.ReadInt16();
                compResult.GroupId = reader.ReadInt16();
                compResult.IdError = reader.ReadInt16();
                compResult.QuError = reader.ReadInt16();
                compResult.Recovery = reader.ReadInt16();
                compResult.RecoveryNew = compResult.Recovery;
                compResult.ConcCalcFlag = reader.ReadUInt16();
                compResult.Confidence = reader.ReadInt16();
                compResult.Conc = reader.ReadDouble();
                compResult.Area = reader.ReadDouble();
                compResult.Height = reader.ReadDouble();

                for (int i = 0; i < compResult.CustomParam.Length; i++)
                {
                    compResult.CustomParam[i] = reader.ReadDouble();
                }
                compResult.StdConc = reader.ReadDouble();
                compResult.Accuracy = reader.ReadDouble();
                compResult.Diff = reader.ReadDouble();
                compResult.Deviation = reader.ReadDouble();
                reader.ReadBytes(32);       //予備(32byte)MLB結果追加
                result = IoModuleResult.S_OK;
            }
            catch
            {
            }
            return result;
        }

        internal IoModuleResult SaveCompoundResults(IStream stream)
        {
            // The result starts as E_FAIL and is set only by CompoundFile.WriteStream. Any
            // exception, including one from a null main map, returns E_FAIL with nothing written.
            IoModuleResult result = IoModuleResult.E_FAIL;

            try
            {
                using (var mem = new MemoryStream())
                {
                    using (var writer = new BinaryWriter(mem))
                    {
                        // The cast to short keeps only the low 16 bits of the entry count.
                        writer.Write((short)_massCompundResultMap.Count);

                        writer.Write((short)((this.IsCompletedPeakIdentify) ? 1 : 0));
                        writer.Write((short)((this.IsCompletedPeakQuantify) ? 1 : 0));

                        // This slot holds the tentative count. LoadCompoundResults skips it, and
                        // SaveCompoundResultsForGcms writes tentPeaksForGcms into the same
                        // position.
                        writer.Write((short)(_massCompundResultTentMap != null ? _massCompundResultTentMap.Count : 0));

                        // The version is always written as 2 because ToWriterCompoundResults
                        // produces that layout. The next load therefore uses the V002 reader.
                        writer.Write((short)2);
                        // The 54 zero bytes complete the 64-byte header the loader expects.
                        writer.Write(new byte[54]);

                        for (int i = 0; i < _customParamTitle.Length; i++)
                        {
                            // Each title is encoded at CUSTOM_PARAM_LENGTH, the width the loader
                            // reads back.
                            writer.Write(Tool.StringToBytes(_customParamTitle[i], CUSTOM_PARAM_LENGTH));
                        }

                        // Records are written in dictionary order. The loader keys them by IdNo,
                        // so this order does not change the rebuilt map.
                        foreach (KeyValuePair<short, MassCompoundResults> a in _massCompundResultMap)
                        {
                            ToWriterCompoundResults(writer, a.Value);
                        }

                        // A null tentative map writes no records, which matches the zero count
                        // written above.
                        foreach (KeyValuePair<short, MassCompoundResults> a in _massCompundResultTentMap ?? new Dictionary<short, MassCompoundResults>())
                        {
                            ToWriterCompoundResults(writer, a.Value);
                        }

                        result = CompoundFile.WriteStream(stream, mem.ToArray());
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        //Variable
        internal IoModuleResult SaveCompoundResultsVariable(IStream stream)
        {
            // The result starts as E_FAIL and is set only by WriteStream. A null main map throws,
            // the exception is caught, and E_FAIL is returned.
            IoModuleResult result = IoModuleResult.E_FAIL;

            try
            {
                using (var mem = new MemoryStream())
                {
                    using (var writer = new BinaryWriter(mem))
                    {
                        short Version = 1;
                        writer.Write(Version);

                        foreach (KeyValuePair<short, MassCompoundResults> a in _massCompundResultMap)
                        {
                            // MlbTargetHitNo>0 が決定された場合のみ保存する必要があるので、以下のようにあらかじめチェック
                            if (0 < a.Value.MlbTargetHitNo)
                            {
                                // The dictionary key comes first; the loader uses it to find the
                                // entry to extend. The hit count is written before the target hit
                                // number, in the order the loader reads them.
                                writer.Write(a.Key);
                                this.SaveCompoundResultsVariableString(writer, a.Value.MlbCompoundName);
                                writer.Write((short)a.Value.MlbHitList.Count);
                                writer.Write(a.Value.MlbTargetHitNo);
                                // RetIndex fills the slot the loader reads as a float and
                                // discards.
                                writer.Write(a.Value.RetIndex);
                                foreach (MassMlbSIList MlbData in a.Value.MlbHitList)
                                {
                                    writer.Write(MlbData.EntryNo);
                                    writer.Write(MlbData.LibNo);
                                    writer.Write(MlbData.Similarity);
                                }

                                // The layout matches the 110-byte fixed part plus a counted scan
                                // list that LoadCompoundResultsVariable reads.
                                writer.Write((short)a.Value.MergedInfoList.Count);
                                foreach (MassMergedSpecObject data in a.Value.MergedInfoList)
                                {
                                    writer.Write(data.SegmentNo);
                                    writer.Write(data.EventNo);
                                    writer.Write(data.StartCE);
                                    writer.Write(data.EndCE);
                                    writer.Write((short)((data.HasSpectrum) ? 1 : 0));

                                    writer.Write(new byte[18]); //Reserved

                                    // RawSpc and BackSpc must be non-null. A null one throws, and
                                    // the whole save returns E_FAIL.
                                    writer.Write(data.RawSpc.TopScan);
                                    writer.Write(data.RawSpc.StartScan);
                                    writer.Write(data.RawSpc.EndScan);
                                    writer.Write(data.RawSpc.TopRetentionTime);
                                    writer.Write(data.RawSpc.StartRetentionTime);
                                    writer.Write(data.RawSpc.EndRetentionTime);

                                    writer.Write(data.BackSpc.TopScan);
                                    writer.Write(data.BackSpc.StartScan);
                                    writer.Write(data.BackSpc.EndScan);
                                    writer.Write(data.BackSpc.TopRetentionTime);
                                    writer.Write(data.BackSpc.StartRetentionTime);
                                    writer.Write(data.BackSpc.EndRetentionTime);

                                    writer.Write(data.RawMode);
                                    writer.Write(data.BackMode);

                                    writer.Write(new byte[18]); //Reserved

                                    writer.Write((short)data.AveragedScanList.Count);
                                    foreach (UInt32 num in data.AveragedScanList)
                                    {
                                        writer.Write(num);
                                    }
                                }
                            }
                        }

                        result = CompoundFile.WriteStream(stream, mem.ToArray());
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Writes one record in the version 2 layout. The short Recovery fills the two bytes V001
        /// would read as Recovery; the V002 reader skips them and rebuilds Recovery from
        /// RecoveryNew.
        /// </summary>
        private void ToWriterCompoundResults(BinaryWriter writer, MassCompoundResults compResult)
        {
            writer.Write((short)compResult.PeakType);
            writer.Write(compResult.IdNo);
            writer.Write(compResult.PeakTblNo);

            for (int i = 0; i < compResult.IndTblNo.Length; i++)
            {
                writer.Write(compResult.IndTblNo[i]);
            }

            for (int i = 0; i < compResult.IndTblNoRatio.Length; i++)
            {
                writer.Write(compResult.IndTblNoRatio[i]);
            }

            writer.Write(compResult.CalculatedSi);
            writer.Write(compResult.GroupId);
            writer.Write(compResult.IdError);
            writer.Write(compResult.QuError);
            writer.Write(compResult.Recovery);
            writer.Write(compResult.ConcCalcFlag);
            writer.Write(compResult.Confidence);
            // These six zero bytes fill the gap that V001 and V002 skip after Confidence.
            writer.Write(new byte[6]);
            writer.Write(compResult.Conc);
            writer.Write(compResult.Area);
            writer.Write(compResult.Height);

            for (int i = 0; i < compResult.CustomParam.Length; i++)
            {
                writer.Write(compResult.CustomParam[i]);
            }
            writer.Write(compResult.StdConc);
            writer.Write(compResult.Accuracy);
            writer.Write(compResult.Diff);
            writer.Write(compResult.Deviation);
            writer.Write(compResult.MlbSimilarityIndex);
            writer.Write(compResult.MlbRetentionTime);
            // RecoveryNew is written as an int32; the V002 loader narrows it back into Recovery.
            writer.Write(compResult.RecoveryNew);
            writer.Write(new byte[4]);      //予備(4byte)
        }
        #endregion

        /// <summary>
        /// Empties both maps and then sets them to null, so IsLoading becomes false. Flags and
        /// titles are reset only when a main map existed.
        /// </summary>
        public void ClearContents()
        {
            this.DeleteCompoundResults();
            this._massCompundResultMap = null;
            this._massCompundResultTentMap = null;
        }

        /// <summary>
        /// With a null main map this does nothing, so the flags and titles are kept. The tentative
        /// map is cleared only when the main map exists too.
        /// </summary>
        private void DeleteCompoundResults()
        {
            if (this._massCompundResultMap != null)
            {
                this._massCompundResultMap.Clear();

                if (this._massCompundResultTentMap != null)
                {
                    this._massCompundResultTentMap.Clear();
                }

                //フラグをリセット
                this.IsCompletedPeakIdentify = false;
                this.IsCompletedPeakQuantify = false;

                for (int i = 0; i < this._customParamTitle.Length; i++)
                {
                    this._customParamTitle[i] = "";
                }
            }
        }

        /// <summary>
        /// Returns the number of entries, not the highest key. IDs {1, 2, 5} give 3, and the two
        /// agree only when IDs run from 1 to n, as ReallocQurListForComp creates them. A null map
        /// gives 0.
        /// </summary>
        internal short GetCompIdMax()
        {
            short result = 0;

            if (this._massCompundResultMap != null)
            {
                result = (short)this._massCompundResultMap.Count;
            }

            return result;
        }

        /// <summary>
        /// Hands out a clone, so changes to it leave the stored entry alone. It returns false with
        /// a null result when nothing is loaded or the ID is absent.
        /// </summary>
        internal bool GetQurListForComp(out MassCompoundResults compResult, short compId)
        {
            compResult = null;

            if (this._massCompundResultMap != null)
            {
                if (this._massCompundResultMap.ContainsKey(compId))
                {
                    compResult = this._massCompundResultMap[compId].Clone();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the stored object itself. Changes made to it apply at once and appear in the
        /// next save.
        /// </summary>
        internal MassCompoundResults GetQurListForCompRef(short compId)
        {
            if (this._massCompundResultMap != null)
            {
                if (this._massCompundResultMap.ContainsKey(compId))
                {
                    return this._massCompundResultMap[compId];
                }
            }

            return null;
        }


        /// <summary>
        /// Clones the input and sets its IdNo to compId, so the key and IdNo agree. An existing
        /// entry with that ID is replaced, and the map is allocated first if needed. compResult
        /// must not be null.
        /// </summary>
        internal IoModuleResult AddCompList(short compId, MassCompoundResults compResult)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            MassCompoundResults addCompResult = compResult.Clone();

            addCompResult.IdNo = compId;

            if (this._massCompundResultMap == null)
            {
                result = this.AllocQurListForComp();
            }

            if (Tool.Succeeded(result))
            {
                this._massCompundResultMap[addCompResult.IdNo] = addCompResult;
            }

            return result;
        }

        /// <summary>
        /// Creates the main map only when it is null; an existing map is left as it is.
        /// </summary>
        private IoModuleResult AllocQurListForComp()
        {
            IoModuleResult result = IoModuleResult.S_OK;

            if (this._massCompundResultMap == null)
            {
                this._massCompundResultMap = new Dictionary<short, MassCompoundResults>();

                if (this._massCompundResultMap == null)
                {
                    result = IoModuleResult.E_OUTOFMEMORY;
                }
            }

            return result;
        }

        /// <summary>
        /// Resets an existing entry to default values that keep the same ID. An unknown ID changes
        /// nothing and still returns S_OK. Existence is tested by taking a clone.
        /// </summary>
        internal IoModuleResult ClearQurListForComp(short compId)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            MassCompoundResults compResult;

            if (this.GetQurListForComp(out compResult, compId))
            {
                result = this.AddCompList(compId, new MassCompoundResults());
            }
            return result;
        }

        /// <summary>
        /// Rebuilds each map so it keeps only the IDs listed in the first reservedIDNum elements of
        /// oldIdArray, renumbered to the matching newIdArray element. Example: main map {1:a, 3:b,
        /// 5:c}, old {3, 5}, new {1, 2} and count 2 give {1:b, 2:c}, and a is dropped. The entry
        /// objects are reused with IdNo changed in place. Both arrays need at least reservedIDNum
        /// elements.
        /// </summary>
        internal IoModuleResult DeleteCompundResultByID(short[] oldIdArray, short[] newIdArray, short reservedIDNum)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            if (this._massCompundResultMap != null)
            {
                Dictionary<short, MassCompoundResults> tmp = new Dictionary<short, MassCompoundResults>();

                if (tmp == null)
                {
                    result = IoModuleResult.E_OUTOFMEMORY;
                }
                else
                {
                    //ID更新
                    for (int i = 0; i < reservedIDNum; i++)
                    {
                        if (this._massCompundResultMap.ContainsKey(oldIdArray[i]))
                        {
                            MassCompoundResults a = this._massCompundResultMap[oldIdArray[i]];
                            a.IdNo = newIdArray[i];
                            // If two old IDs map to the same new ID, the later index wins.
                            tmp[a.IdNo] = a;
                        }
                    }
                    //格納完了
                    this._massCompundResultMap = tmp;
                }
            }

            if (this._massCompundResultTentMap != null)
            {
                // The same renumbering is applied to the tentative map, using the same arrays.
                Dictionary<short, MassCompoundResults> tmp = new Dictionary<short, MassCompoundResults>();

                if (tmp == null)
                {
                    result = IoModuleResult.E_OUTOFMEMORY;
                }
                else
                {
                    //ID更新
                    for (int i = 0; i < reservedIDNum; i++)
                    {
                        if (this._massCompundResultTentMap.ContainsKey(oldIdArray[i]))
                        {
                            MassCompoundResults a = this._massCompundResultTentMap[oldIdArray[i]];
                            a.IdNo = newIdArray[i];
                            tmp[a.IdNo] = a;
                        }
                    }
                    //格納完了
                    this._massCompundResultTentMap = tmp;
                }
            }

            return result;
        }

        /// <summary>
        /// Discards the main map and fills it with default entries keyed 1 to idMax. The tentative
        /// map is left alone. An idMax of 0 or less leaves the main map null, the not-loaded state.
        /// </summary>
        internal IoModuleResult ReallocQurListForComp(short idMax)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            this._massCompundResultMap = null;
            for (short i = 1; (i <= idMax) && Tool.Succeeded(result); i++)
            {
                MassCompoundResults compResult = new MassCompoundResults();
                result = this.AddCompList(i, compResult);
            }

            return result;
        }

        /// <summary>
        /// Returns clones sorted by ascending IdNo. The shorts are subtracted as ints, so the
        /// comparison cannot overflow. The main map must be non-null.
        /// </summary>
        internal IoModuleResult GetWholeQurListForComp(out List<MassCompoundResults> resultList)
        {
            resultList = new List<MassCompoundResults>();

            foreach (KeyValuePair<short, MassCompoundResults> a in _massCompundResultMap)
            {
                resultList.Add(a.Value.Clone());
            }

            resultList.Sort((MassCompoundResults x, MassCompoundResults y) => { return x.IdNo - y.IdNo; });

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// customId is 1-based, so 3 writes index 2. A null title or an id outside 1 to 10 returns
        /// E_INVALIDARG and changes nothing.
        /// </summary>
        internal IoModuleResult SetCustomParamTitle(string title, int customId)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            if (title != null && 0 < customId && customId <= CUSTOM_PARAM_COUNT)
            {
                _customParamTitle[customId - 1] = title;
            }
            else
            {
                return IoModuleResult.E_INVALIDARG;
            }

            return result;
        }

        /// <summary>
        /// Writes straight into the stored entry's CustomParam at index customId minus 1. A bad
        /// customId or an unknown compound returns E_INVALIDARG.
        /// </summary>
        internal IoModuleResult SetCustomParamResult(double val, int customId, short compId)
        {
            IoModuleResult result = IoModuleResult.E_INVALIDARG;
            short compMax;
            compMax = this.GetCompIdMax();//フィールド変数の格納数

            if (0 < customId && customId <= CUSTOM_PARAM_COUNT)
            {
                MassCompoundResults compResult = GetQurListForCompRef(compId);

                if (compResult != null)
                {
                    compResult.CustomParam[customId - 1] = val;
                    result = IoModuleResult.S_OK;
                }
            }

            return result;
        }

        //[GCMS]暫定
        internal IoModuleResult LoadCompoundResultsForGcms(IStream stream)
        {
            // Reads the GC-MS format: a 64-byte header (count, two flags, one reserved short, 56
            // bytes), then records with no ID or custom parameters. The tentative map stays null
            // because only the main map is reallocated. A parse exception returns E_FAIL, and
            // records read before it are kept.
            IoModuleResult result = IoModuleResult.S_OK;

            this.ClearContents();
            this._massCompundResultMap = new Dictionary<short, MassCompoundResults>(); //攻略質量計算結果

            if (stream != null)
            {
                try
                {
                    using (var reader = new BinaryReader
                        (new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        var compCnt = reader.ReadInt16(); //要素数

                        this.IsCompletedPeakIdentify = (reader.ReadInt16() == 0) ? false : true;
                        this.IsCompletedPeakQuantify = (reader.ReadInt16() == 0) ? false : true;
                        reader.ReadInt16(); //予備
                        // The reserved block here is 56 bytes because this header has no version
                        // short; the header is still 64 bytes long.
                        reader.ReadBytes(56); //予備

                        for (int i = 0; (i < compCnt) && Tool.Succeeded(result); i++)
                        {
                            MassCompoundResults compResult = new MassCompoundResults();

                            // GCMS暫定ピークの場合IdNoに0が設定されるが、
                            // 量計算ダイアログの隣接ピーク情報はIdNoが0以外のものを
                            // 参照して画面が遷移するためGCMS暫定ピークが参照できず取込みが
                            // 不可になってしまうため、IdNoを有効な値に設定しておく。
                            compResult.IdNo = (short)(i + 1);

                            compResult.PeakType = (PeakTypes)reader.ReadInt16();
                            compResult.PeakTblNo = reader.ReadUInt16();

                            // Each record holds PeakType, PeakTblNo, the two ushort arrays, four
                            // shorts, an int32 recovery, 4 skipped bytes and two doubles.
                            int j = 0;
                            for (j = 0; j < compResult.IndTblNo.Length; j++)
                            {
                                compResult.IndTblNo[j] = reader.ReadUInt16();
                            }

                            for (j = 0; j < compResult.IndTblNoRatio.Length; j++)
                            {
                                // The ratios are read as ushorts and kept unscaled, unlike the
                                // version 0 reader.
                                compResult.IndTblNoRatio[j] = reader.ReadUInt16();
                            }

                            compResult.CalculatedSi = reader.ReadInt16();
                            compResult.GroupId = reader.ReadInt16();
                            compResult.IdError = reader.ReadInt16();
                            compResult.QuError = reader.ReadInt16();

                            //Recovery
                            compResult.RecoveryNew = reader.ReadInt32();
                            // The narrowing cast keeps the low 16 bits, as in V002: 70000 becomes
                            // 4464.
                            compResult.Recovery = (short)compResult.RecoveryNew;

                            reader.ReadBytes(4);

                            // Every record carries this value and each read overwrites it, so the
                            // last record's value remains.
                            this.contDevForGcms = reader.ReadDouble();
                            compResult.Conc = reader.ReadDouble();

                            // QCQuEr.cppの(AddCompFromStdQurCalcResult)では、
                            // pCalcResObj->QuErが、
                            // pCalcResObj->IdErrと、0x2000（QUANTI_GCMS_SUCEEDED）のAndをとり、
                            // 0でなければ、
                            // pCalcResObj->QuErに定数0x20（CF_QUERROR_QUANTI_ERR）を代入するようになっている。
                            // このため、ここにもそれを再現する実装を入れた。
                            if ((compResult.IdError & QUANTI_GCMS_SUCEEDED) != 0)
                            {
                                // Example: IdError 0x2001 has the 0x2000 bit set, so a QuError of
                                // 0x0004 becomes 0x0024. The saver writes QuError only while that
                                // bit is set, so the added bit survives a save and reload.
                                compResult.QuError |= 0x20;
                            }

                            // Keys run from 1 to compCnt here, so GetCompIdMax equals the highest
                            // ID after this load.
                            this._massCompundResultMap[compResult.IdNo] = compResult;
                        }
                    }
                    result = IoModuleResult.S_OK;
                }
                catch (Exception)
                {
                    result = IoModuleResult.E_FAIL;
                }
            }
            return result;
        }

        //[GCMS]暫定
        internal IoModuleResult AdjustCompoudResultForGcms(MassCompoundTable compTbl, MassPeakTable massPeakTble, short compId)
        {
            // Fills the display fields of one entry from the compound table, the sample level and
            // the peak table. compId must be an existing key: only the upper bound against the
            // entry count is checked, so 0 or an absent ID makes the indexer throw, and nothing
            // here catches it.
            IoModuleResult result = IoModuleResult.S_OK;

            if (_massCompundResultMap == null)
            {
                return IoModuleResult.E_FAIL;
            }
            if (compTbl == null || GetCompIdMax() < compId)
            {
                return IoModuleResult.E_INVALIDARG;
            }
            _massCompundResultMap[compId].Name = compTbl.Name;
            _massCompundResultMap[compId].ResultUnit = compTbl.Unit;

            // The level comes from the sample info when present, otherwise from the fallback
            // level. A level of 0 is treated as 1.
            short tmpLevel = (_sampleInfoObj != null) ? _sampleInfoObj.Level : _externalSpecifiedLevel;
            tmpLevel = (tmpLevel == 0) ? (short)1: tmpLevel;

            double tmpConc = _massCompundResultMap[compId].Conc;
            double tmpCalConc = 0.0;
            // StdConc comes from the table only with a sample info object, a sample type other
            // than SAMPLE and a level within the Conc array. Level 2 with Conc {1, 5, 10} gives 5;
            // in every other case StdConc is 0.
            if (_sampleInfoObj != null && _sampleInfoObj.SampleTypeID != SampleTypes.SAMPLE
                && 1 <= tmpLevel && tmpLevel <= compTbl.Conc.Length)
            {
                tmpCalConc = compTbl.Conc[tmpLevel - 1];
            }

            _massCompundResultMap[compId].StdConc = tmpCalConc; //--> Graph->Datum graph

            double tmpAccuracy = 0.0;
            double tmpDiff = 0.0;
            // Example: Conc 4.5 against 5.0 gives Accuracy 90 and Diff -10. A reference of 0
            // leaves both at 0 and avoids dividing by zero.
            if (tmpCalConc != 0.0)
            {
                tmpAccuracy = (tmpConc / tmpCalConc) * 100; //--> Calcuate in graph
                tmpDiff = ((tmpConc - tmpCalConc) / tmpCalConc) * 100; //--> Calcuate in graph
            }
            _massCompundResultMap[compId].Accuracy = tmpAccuracy; //--> Graph->Datum graph横軸はlevel,縦軸はAccuracy
            _massCompundResultMap[compId].Diff = tmpDiff; //--> Graph->Datum graph

            // A null peak table keeps the entry's previous peak values. StartMass is copied into
            // both Mz and StartMass.
            if (massPeakTble != null)
            {
                _massCompundResultMap[compId].Confidence = massPeakTble.Confidence; //--> Graph->Datum graph
                _massCompundResultMap[compId].Area = massPeakTble.Area; //--> Graph->Datum graph
                _massCompundResultMap[compId].Height = massPeakTble.Height; //--> Graph->Datum graph
                _massCompundResultMap[compId].Mz = massPeakTble.StartMass;
                _massCompundResultMap[compId].FoundNoiseFrom = massPeakTble.NoiseStartTime; //--> Graph->Chromato graph 攻略ノイズ使っていない
                _massCompundResultMap[compId].FoundNoiseTo = massPeakTble.NoiseEndTime; //--> Graph->Chromato graph 攻略ノイズ使っていない
                _massCompundResultMap[compId].Rt = massPeakTble.Rt;
                _massCompundResultMap[compId].StartMass = massPeakTble.StartMass;
                _massCompundResultMap[compId].EndMass = massPeakTble.EndMass;
                _massCompundResultMap[compId].RetIndex = massPeakTble.RetIndex;
            }


            return result;
        }

        //[GCMS]暫定
        internal IoModuleResult SaveCompoundResultsForGcms(IStream stream)
        {
            // Mirrors LoadCompoundResultsForGcms. IdNo is not written, so the next load reassigns
            // IDs by record position. A null main map throws, and the save returns E_FAIL.
            IoModuleResult result = IoModuleResult.E_FAIL;

            try
            {
                using (var mem = new MemoryStream())
                {
                    using (var writer = new BinaryWriter(mem))
                    {
                        writer.Write((short)this._massCompundResultMap.Count);

                        writer.Write((short)((this.IsCompletedPeakIdentify) ? 1 : 0));
                        writer.Write((short)((this.IsCompletedPeakQuantify) ? 1 : 0));
                        // tentPeaksForGcms goes into the slot the GC-MS loader reads as reserved
                        // and skips.
                        writer.Write(this.tentPeaksForGcms); //要素数
                        writer.Write(new byte[56]);//予備


                        foreach (KeyValuePair<short, MassCompoundResults> a in this._massCompundResultMap)
                        {
                            MassCompoundResults b = a.Value;
                            writer.Write((short)b.PeakType);
                            writer.Write(b.PeakTblNo);

                            for (int j = 0; j < b.IndTblNo.Length; j++)
                            {
                                writer.Write(b.IndTblNo[j]);
                            }

                            for (int k = 0; k < b.IndTblNoRatio.Length; k++)
                            {
                                // The cast keeps the low 16 bits, so a version 0 ratio scaled to
                                // 1000 fits. Values above 65535 are not restored on reload.
                                writer.Write((UInt16)b.IndTblNoRatio[k]);
                            }

                            writer.Write(b.CalculatedSi);
                            writer.Write(b.GroupId);
                            writer.Write(b.IdError);
                            // Zero is written unless IdError carries the 0x2000 bit. This matches
                            // the loader, which rebuilds the 0x20 error bit from that flag.
                            if ((b.IdError & QUANTI_GCMS_SUCEEDED) == 0)
                            {
                                writer.Write((short)0); // ０固定
                            }
                            else
                            {
                                writer.Write(b.QuError);
                            }
                            writer.Write(b.RecoveryNew);

                            writer.Write(new byte[4]); //予備

                            // The single object-wide value is repeated in every record.
                            writer.Write((double)this.contDevForGcms);
                            writer.Write((double)b.Conc);
                        }

                        result = CompoundFile.WriteStream(stream, mem.ToArray());
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        internal bool IsReadableForGcms()
        {
            // Returns true without looking at any stream.
            return true;
        }

        internal IoModuleResult ShallowCopyFrom(CompoundResultsObject fromObj)
        {
            // Clears this object first, so state from a previous load does not mix with the copy.
            this.ClearContents();

            if (fromObj._massCompundResultMap != null)
            {
                // The dictionary is new but holds the same MassCompoundResults objects. Edits
                // through GetQurListForCompRef show in both objects, while adding or removing keys
                // affects only one. fromObj must not be null.
                this._massCompundResultMap = new Dictionary<short, MassCompoundResults>(fromObj._massCompundResultMap);
                if (this._massCompundResultMap == null)
                {
                    return IoModuleResult.E_OUTOFMEMORY;
                }
            }

            if (fromObj._massCompundResultTentMap != null)
            {
                this._massCompundResultTentMap = new Dictionary<short, MassCompoundResults>(fromObj._massCompundResultTentMap);
                if (this._massCompundResultTentMap == null)
                {
                    return IoModuleResult.E_OUTOFMEMORY;
                }
            }

            // Only the two flags and the titles are copied besides the maps. tentPeaksForGcms,
            // contDevForGcms, IsModified, the stream versions, the sample info and the fallback
            // level keep this object's values.
            this.IsCompletedPeakIdentify = fromObj.IsCompletedPeakIdentify;
            this.IsCompletedPeakQuantify = fromObj.IsCompletedPeakQuantify;

            for (int i = 0; i < this._customParamTitle.Length; i++)
            {
                // Titles are copied element by element into this object's own array, so a later
                // SetCustomParamTitle on either object leaves the other unchanged.
                this._customParamTitle[i] = fromObj._customParamTitle[i];
            }

            return IoModuleResult.S_OK;
        }
    }
}
