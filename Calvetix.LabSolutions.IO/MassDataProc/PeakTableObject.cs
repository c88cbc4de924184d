using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassRawData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// 質量分析ピーク情報オブジェクト
    /// </summary>
    internal class PeakTableObject
    {
        /// <summary>GCMS Peak情報のIDの最大数</summary>
        private static readonly int CompMaxGcms = 4000;
        /// <summary>GCMS 旧フォーマットのPeak情報のIDの最大数</summary>
        private static readonly int CompMaxOldGcms = 1000;

        /// <summary>GCMS Stream1バージョン</summary>
        private const short STREAMINFO_VERSION = 0;
        /// <summary>Stream2バージョン</summary>
        private const int STREAMDATA_VERSION = 0;

        /// <summary>LCMS Peakファイルの現行バージョン</summary>
        private static readonly int S_MASS_PEAKTBL_CURRENT = 1;
        /// <summary>化合物名の文字数(半角)の上限</summary>
        private const int COMPNAME_LENGTH = 128;

        /// <summary>ローカルクイアンティタイゼーションプロパティ情報</summary>
        private SortedDictionary<string, MassPeakTblLocal> _massPeakTblLocalList;
        /// <summary>GCMS Peak情報 バージョン情報を含む旧フォーマット</summary>
        private List<GcmsPeakDataOld> _gcmsPeakDataOld;
        /// <summary>GCMS Peak情報 旧フォーマット用拡張情報</summary>
        private List<GcmsPeakDataExOld> _gcmsPeakDataExOld;
        /// <summary>GCMS Peak情報</summary>
        private GcmsCompPkInfo _gcmsCompPkInfo;
        /// <summary>GCMS Peak情報用拡張情報 RetIndex</summary>
        private float _gcmsRetIndex;
        /// <summary>GCMS用単体Area情報 本体はクロマトDataを入れる</summary>
        private List<MassPeakTable> _peakTableListForGcms;

        /// <summary>質量スペクトルのタイプ</summary>
        private MassType _massType;

        /// <summary>ファイルが変更されているかどうか</summary>
        internal bool IsModified { get; private set; }

        /// <summary>ロード中かどうか</summary>
        internal bool IsLoading
        {
            get
            {
                // Reports only whether the dictionary exists, not whether a load is running: it
                // becomes non-null in LoadPeakTbl, SetPeakDataForGcms, ShallowCopyFrom when the
                // source has one, or on the first add, and ClearContents sets it back to null.
                if (_massPeakTblLocalList == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// ピーク積分を行ったかどうか (Chromatogram)
        /// </summary>
        internal bool IsPeakPicking { get; set; }

        /// <summary>
        /// StreamInfo 部分のバージョン
        /// </summary>
        private short _streamInfoVersion = -1;

        /// <summary>
        /// StreamData 部分のバージョン
        /// </summary>
        private short _streamDataVersion = -1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="massType"> 質量スペクトルのタイプ </param>
        internal PeakTableObject(MassType massType)
        {
            // MassType.None may be passed here and fixed later through SetMassType; the value
            // chosen decides which key comparer is used every time the dictionary is rebuilt.
            _massType = massType;
        }

        /// <summary>
        /// 質量スペクトルのタイプを変更する
        /// </summary>
        /// <remarks>
        /// すでに質量スペクトルのタイプが指定されている場合は、もとに戻すことを防ぐため、
        /// 値を変更しない。
        /// </remarks>
        /// <param name="massType"> 質量スペクトルのタイプ </param>
        internal void SetMassType(MassType massType)
        {
            // 変更がない場合は何もしない
            if (_massType == massType)
            {
                return;
            }

            // 既にタイプが指定されている場合は例外。
            if (_massType != MassType.None)
            {
                // Only a move away from None is allowed: None to GCMS succeeds, GCMS to GCMS
                // returns early above, and GCMS to any other type throws here, so the comparer
                // choice cannot flip once a type is set.
                throw new InvalidOperationException(string.Format(
                    "_massType has already been set to {0}. It cannot be changed to {1}. " +
                    "SetMassType is only allowed to change the value when _massType is MassType.None.", _massType, massType));
            }

            _massType = massType;
        }

        /// <summary>
        /// 変更があった際に呼ばれる
        /// </summary>
        internal void SetModifiedFlag()
        {
            IsModified = true;
        }

        /// <summary>
        /// セーブが終わったら必ず呼ばれる
        /// </summary>
        internal void ClearModifiedFlag()
        {
            // Neither SavePeakTbl nor SavePeakDataForGcms resets this flag, so the caller has to
            // call this after a successful save for IsModified to turn false.
            IsModified = false;
        }

        /// <summary>
        /// LC/GC-MS Peakのロードができるかどうか
        /// </summary>
        /// <param name="streamInfo"> ウィンドウ情報ストリーム </param>
        /// <param name="streamData"> 質量分析ピーク情報 </param>
        /// <returns> true:ロード可能/false:ロード不可能 </returns>
        internal bool IsReadable(IStream streamInfo, IStream streamData)
        {
            // Only the version fields are probed, no records are read. A null stream counts as
            // readable, and any read failure, such as a stream shorter than its header, is
            // swallowed and reports false. Both checks must pass, and each leaves the version it
            // read in _streamInfoVersion or _streamDataVersion for later use.
            bool result = false;

            if (streamInfo != null)
            {
                try
                {
                    using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(streamInfo))))
                    {
                        // The first short of the info header is the entry count, skipped here; the
                        // second is the layout version, and only STREAMINFO_VERSION (0) is
                        // accepted.
                        reader.ReadInt16();
                        _streamInfoVersion = reader.ReadInt16();
                        if (_streamInfoVersion == STREAMINFO_VERSION)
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
                // 与えられていないなら、ok
                result = true;
            }

            if (result)
            {
                result = false;
                if (streamData != null)
                {
                    try
                    {
                        using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(streamData))))
                        {
                            // The data stream starts with an int version; both 0 and
                            // S_MASS_PEAKTBL_CURRENT (1) are accepted because LoadPeakTbl reads
                            // both layouts, the latter with extra trailing fields in every record.
                            _streamDataVersion = (short)reader.ReadInt32();
                            if (_streamDataVersion == STREAMDATA_VERSION || _streamDataVersion == S_MASS_PEAKTBL_CURRENT)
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
                    // 与えられていないなら、ok
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// MassPeakTblファイルのロードを行う
        /// </summary>
        /// <param name="streamInfo"> ウィンドウ情報ストリーム </param>
        /// <param name="streamData"> 質量分析ピーク情報 </param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL </returns>
        internal IoModuleResult LoadPeakTbl(IStream streamInfo = null, IStream streamData = null)
        {
            // The current entries are cleared and the dictionary is then replaced by a new one
            // whose comparer follows _massType, so even when streams are missing the object ends
            // with an empty, non-null entry set and IsPeakPicking false.
            DeleteAllPeakTblLocal();

            IsPeakPicking = false;
            if (MassType.GCMS == _massType)
            {
                _massPeakTblLocalList = new SortedDictionary<string, MassPeakTblLocal>(new GcmssolutionMassPeakTblComparer());
            }
            else
            {
                _massPeakTblLocalList = new SortedDictionary<string, MassPeakTblLocal>(new LabSolMassPeakTblComparer());
            }

            // どちらかのストリームがない
            if (streamInfo == null || streamData == null)
            {
                // With either stream absent nothing is read at all, and the empty entry set built
                // above counts as a successful load.
                return IoModuleResult.S_OK;
            }

            // stream2の読み込み
            IoModuleResult result = IoModuleResult.S_OK;
            // Data records are read first into this flat list so that the info entries read
            // afterwards can pick their rows by 1-origin position.
            List<MassPeakTable> MassPeakTableList = new List<MassPeakTable>();
            try
            {
                using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(streamData))))
                {
                    _streamDataVersion = (short)reader.ReadInt32();
                    // The record count precedes the records; SavePeakTbl writes it as the real
                    // peak total, so the dummy record it appends when there are no peaks is never
                    // read back.
                    int wkCount = reader.ReadInt32();
                    for (int i = 0; i < wkCount; i++)
                    {
                        // Fields are read in exactly the order ToWriterPeakTbl(BinaryWriter,
                        // MassPeakTable) writes them, padding included; adding, widening or moving
                        // a field needs the same change in both places or every later record is
                        // misread.
                        var wkMassPeakTbl = new MassPeakTable();

                        //下位16bitはPeakInfoControlの戻り値で他は本体使用フラグが格納されている
                        wkMassPeakTbl.PeakFlag = reader.ReadUInt32();
                        wkMassPeakTbl.Rt = reader.ReadInt32();
                        wkMassPeakTbl.Area = reader.ReadDouble();
                        wkMassPeakTbl.AreaRatio = reader.ReadDouble();
                        wkMassPeakTbl.Height = reader.ReadDouble();
                        wkMassPeakTbl.HeightRatio = reader.ReadDouble();
                        wkMassPeakTbl.H1 = reader.ReadDouble();
                        wkMassPeakTbl.H2 = reader.ReadDouble();
                        wkMassPeakTbl.T1 = reader.ReadInt32();
                        wkMassPeakTbl.T2 = reader.ReadInt32();
                        wkMassPeakTbl.Ah = reader.ReadDouble();
                        wkMassPeakTbl.StartMassRaw = reader.ReadInt32();
                        wkMassPeakTbl.EndMassRaw = reader.ReadInt32();
                        // The *Raw fields keep the stored integers; the plain mass fields start
                        // equal to them and are only rescaled later by ConvertMZsTo2dps, which
                        // reads from the Raw copies.
                        wkMassPeakTbl.StartMass = wkMassPeakTbl.StartMassRaw;
                        wkMassPeakTbl.EndMass = wkMassPeakTbl.EndMassRaw;
                        wkMassPeakTbl.Segment = reader.ReadInt16();
                        wkMassPeakTbl.EventNo = reader.ReadInt16();
                        // One ushort carries two bytes: the high byte becomes PeakType and the low
                        // byte IsId. BinaryWriter is little-endian, so the writer's
                        // IsId-then-PeakType byte order rebuilds the same ushort; e.g. IsId 1 and
                        // PeakType 2 give 0x0201.
                        ushort tmpPeakData = reader.ReadUInt16();
                        wkMassPeakTbl.PeakType = (PeakTypes)Tool.HiByte((short)tmpPeakData);
                        wkMassPeakTbl.IsId = Tool.LoByte((short)tmpPeakData);
                        wkMassPeakTbl.PeaktErr = reader.ReadUInt16();
                        wkMassPeakTbl.PeakNum = reader.ReadUInt16();
                        wkMassPeakTbl.CalculatedSi = reader.ReadInt16();

                        wkMassPeakTbl.T5_s = reader.ReadInt32();
                        wkMassPeakTbl.T5_e = reader.ReadInt32();
                        wkMassPeakTbl.T10_s = reader.ReadInt32();
                        wkMassPeakTbl.T10_e = reader.ReadInt32();
                        wkMassPeakTbl.T50_s = reader.ReadInt32();
                        wkMassPeakTbl.T50_e = reader.ReadInt32();
                        wkMassPeakTbl.TUsp_s = reader.ReadInt32();
                        wkMassPeakTbl.TUsp_e = reader.ReadInt32();
                        wkMassPeakTbl.BasePeakMassRaw = reader.ReadInt32();
                        wkMassPeakTbl.BasePeakMass = wkMassPeakTbl.BasePeakMassRaw;
                        wkMassPeakTbl.BasePeakInt = reader.ReadInt32();
                        reader.ReadBytes(4);        // Split padding size

                        wkMassPeakTbl.HUsp_s = reader.ReadDouble();
                        wkMassPeakTbl.HUsp_e = reader.ReadDouble();
                        wkMassPeakTbl.FUsp_s = reader.ReadDouble();
                        wkMassPeakTbl.FUsp_e = reader.ReadDouble();
                        //ユーザー指定半値幅の位置情報
                        wkMassPeakTbl.TUserPlate_s = reader.ReadInt32();
                        wkMassPeakTbl.TUserPlate_e = reader.ReadInt32();
                        wkMassPeakTbl.TUserTailing_s = reader.ReadInt32();
                        wkMassPeakTbl.TUserTailing_e = reader.ReadInt32();
                        wkMassPeakTbl.TUserResolution_s = reader.ReadInt32();
                        wkMassPeakTbl.TUserResolution_e = reader.ReadInt32();
                        wkMassPeakTbl.Conc = reader.ReadDouble();
                        wkMassPeakTbl.IdNo = reader.ReadInt16();
                        wkMassPeakTbl.GrNo = reader.ReadInt16();
                        wkMassPeakTbl.Offset = reader.ReadInt32();
                        wkMassPeakTbl.AreaPct = reader.ReadDouble();
                        wkMassPeakTbl.HeightPct = reader.ReadDouble();       // AreaPctの次offsetの前
                        // The loop bounds come from the array lengths of the new MassPeakTable
                        // instance, so the record size depends on how that class sizes
                        // ColchkErrFlag, NumberTheoPlate, HeightTheoPlate and Resolution; reader
                        // and writer both use those lengths.
                        for (int wk = 0; wk < wkMassPeakTbl.ColchkErrFlag.Length; wk++)
                        {
                            wkMassPeakTbl.ColchkErrFlag[wk] = reader.ReadUInt16();
                        }
                        wkMassPeakTbl.KPrime = reader.ReadDouble();
                        for (int wk = 0; wk < wkMassPeakTbl.NumberTheoPlate.Length; wk++)
                        {
                            wkMassPeakTbl.NumberTheoPlate[wk] = reader.ReadDouble();
                        }
                        for (int wk = 0; wk < wkMassPeakTbl.HeightTheoPlate.Length; wk++)
                        {
                            wkMassPeakTbl.HeightTheoPlate[wk] = reader.ReadDouble();
                        }
                        wkMassPeakTbl.TailingFactor = reader.ReadDouble();
                        for (int wk = 0; wk < wkMassPeakTbl.Resolution.Length; wk++)
                        {
                            wkMassPeakTbl.Resolution[wk] = reader.ReadDouble();
                        }
                        wkMassPeakTbl.SeparationFactor = reader.ReadDouble();
                        wkMassPeakTbl.TailingFactor10 = reader.ReadDouble();
                        wkMassPeakTbl.SimIndex = reader.ReadDouble();
                        wkMassPeakTbl.RelativeRt = reader.ReadDouble();
                        wkMassPeakTbl.TailingFactorUser = reader.ReadDouble();
                        wkMassPeakTbl.TUspInfl_s = reader.ReadInt32();
                        wkMassPeakTbl.TUspInfl_e = reader.ReadInt32();
                        wkMassPeakTbl.HUspInfl_s = reader.ReadDouble();
                        wkMassPeakTbl.HUspInfl_e = reader.ReadDouble();
                        wkMassPeakTbl.CalcFlag = reader.ReadUInt16();// パディング数を考慮
                        reader.ReadBytes(6);
                        wkMassPeakTbl.SnRatio = reader.ReadDouble();
                        wkMassPeakTbl.Noise = reader.ReadDouble();
                        wkMassPeakTbl.DetectLimit = reader.ReadDouble();
                        wkMassPeakTbl.QuantLimit = reader.ReadDouble();
                        // The name always occupies COMPNAME_LENGTH (128) bytes whatever its text
                        // length, and Tool.BytesToString turns that fixed block into the string.
                        wkMassPeakTbl.Name = Tool.BytesToString(reader.ReadBytes(COMPNAME_LENGTH));
                        wkMassPeakTbl.Channel = reader.ReadInt16();
                        reader.ReadBytes(4);
                        wkMassPeakTbl.Confidence = reader.ReadInt16();
                        wkMassPeakTbl.PeakValley = reader.ReadDouble();
                        wkMassPeakTbl.H1PreBS = reader.ReadDouble();
                        wkMassPeakTbl.H2PreBS = reader.ReadDouble();
                        // Version 1 records end with 16 more bytes (two ints, a uint and 4 padding
                        // bytes); version 0 records lack them, so these fields are set to 0 and
                        // the next record starts right after H2PreBS.
                        if (_streamDataVersion == S_MASS_PEAKTBL_CURRENT)
                        {
                            wkMassPeakTbl.NoiseStartTime = reader.ReadInt32();
                            wkMassPeakTbl.NoiseEndTime = reader.ReadInt32();
                            wkMassPeakTbl.CasNo = reader.ReadUInt32();
                            reader.ReadBytes(4);
                        }
                        else
                        {
                            wkMassPeakTbl.NoiseStartTime = 0;
                            wkMassPeakTbl.NoiseEndTime = 0;
                            wkMassPeakTbl.CasNo = 0;
                        }

                        MassPeakTableList.Add(wkMassPeakTbl);
                    }
                }
                // Reaching this point means every record was read; any exception above, including
                // a count larger than the stream holds, turns into E_FAIL below, and then the info
                // stream is not read at all.
                result = IoModuleResult.S_OK;
            }
            catch
            {
                result = IoModuleResult.E_FAIL;
            }

            // stream1
            if (Tool.Succeeded(result))
            {
                try
                {
                    using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(streamInfo))))
                    {
                        // The info header is 32 bytes: entry count, version and peak-picking flag
                        // as shorts, then 26 padding bytes.
                        short compCount = reader.ReadInt16();
                        _streamInfoVersion = reader.ReadInt16();
                        IsPeakPicking = reader.ReadInt16() > 0;
                        reader.ReadBytes(26);
                        for (int i = 0; i < compCount; i++)
                        {
                            // Each entry is a fixed 48-byte record, 34 bytes of fields plus 14
                            // padding bytes, mirroring ToWriterPeakTbl(BinaryWriter,
                            // MassPeakTblLocal).
                            MassPeakTblLocal massPeakTbl = new MassPeakTblLocal();
                            massPeakTbl.StartMassRaw = reader.ReadInt32();
                            massPeakTbl.EndMassRaw = reader.ReadInt32();
                            massPeakTbl.StartMass = massPeakTbl.StartMassRaw;
                            massPeakTbl.EndMass = massPeakTbl.EndMassRaw;
                            massPeakTbl.Segment = reader.ReadInt16();
                            massPeakTbl.Event = reader.ReadInt16();
                            massPeakTbl.ID = reader.ReadInt16();
                            massPeakTbl.RefIon = reader.ReadInt16();
                            massPeakTbl.Drift = reader.ReadDouble();
                            massPeakTbl.PDPos = reader.ReadInt16();
                            massPeakTbl.PDCount = reader.ReadInt16();
                            massPeakTbl.DelayTime = reader.ReadInt32();
                            massPeakTbl.Channel = reader.ReadInt16();
                            reader.ReadBytes(14);

                            // PDPos is 1-origin and PDCount rows follow it; e.g. PDPos 4 with
                            // PDCount 2 takes list indices 3 and 4. Indices outside the list are
                            // skipped rather than failing the load, and rows are added by
                            // reference, so one row could be shared by two entries whose ranges
                            // overlap.
                            for (int j = 0; j < massPeakTbl.PDCount; j++)
                            {
                                int index = (massPeakTbl.PDPos + j) - 1;
                                if (index >= 0 && index < MassPeakTableList.Count)
                                {
                                    massPeakTbl.PeakList.Add(MassPeakTableList[index]);
                                }
                            }

                            // The indexer is used instead of Add, so a later entry whose key
                            // compares equal replaces an earlier one rather than throwing;
                            // duplicate keys keep the last record read.
                            _massPeakTblLocalList[massPeakTbl.ToKey()] = massPeakTbl;
                        }
                    }
                    result = IoModuleResult.S_OK;
                }
                catch
                {
                    // A failure in the info stream leaves in the dictionary whatever entries were
                    // added before the exception.
                    result = IoModuleResult.E_FAIL;
                }
            }

            return result;
        }

        /// <summary>
        /// Peakテーブルの値を2dpsの精度で正規化します
        /// </summary>
        internal void ConvertMZsTo2dps()
        {
            // Every entry is moved into a new dictionary with the comparer for _massType under its
            // existing key; entries and their rows are changed in place, and keys are not
            // recomputed from the converted values.
            SortedDictionary<string, MassPeakTblLocal> wk = null;

            if (MassType.GCMS == _massType)
            {
                wk = new SortedDictionary<string, MassPeakTblLocal>(new GcmssolutionMassPeakTblComparer());
            }
            else
            {
                wk = new SortedDictionary<string, MassPeakTblLocal>(new LabSolMassPeakTblComparer());
            }

            if (_massPeakTblLocalList != null)
            {
                MassPeakTblLocal tbl = null;
                foreach (var x in _massPeakTblLocalList)
                {
                    // TryGetValue yields the same instance as x.Value; since each conversion reads
                    // only the *Raw fields, running this method twice gives the same result as
                    // running it once.
                    _massPeakTblLocalList.TryGetValue(x.Key, out tbl);
                    int pdCount = tbl.PeakList.Count;
                    for (int i = 0; i < pdCount; i++)
                    {
                        // Each converted value is truncated to int by the cast; the Raw fields
                        // stay as loaded, and SavePeakTbl writes the Raw fields, so this
                        // conversion is not stored by that save.
                        tbl.PeakList[i].StartMass = (int)Tool.ConvertToInstPrecisionMass(tbl.PeakList[i].StartMassRaw, _massType);
                        tbl.PeakList[i].EndMass = (int)Tool.ConvertToInstPrecisionMass(tbl.PeakList[i].EndMassRaw, _massType);
                        tbl.PeakList[i].BasePeakMass = (int)Tool.ConvertToInstPrecisionMass(tbl.PeakList[i].BasePeakMassRaw, _massType);
                    }
                    tbl.StartMass = (int)Tool.ConvertToInstPrecisionMass(tbl.StartMassRaw, _massType);
                    tbl.EndMass = (int)Tool.ConvertToInstPrecisionMass(tbl.EndMassRaw, _massType);
                    wk.Add(x.Key, tbl);
                }
                // The old dictionary is cleared only after the loop, because clearing it while
                // enumerating would throw.
                _massPeakTblLocalList.Clear();
                _massPeakTblLocalList = wk;
            }
        }

        /// <summary>
        /// MassPeakTblファイルのセーブを行う
        /// </summary>
        /// <param name="streamInfo"> ウィンドウ情報ストリーム </param>
        /// <param name="streamData"> 質量分析ピーク情報 </param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL </returns>
        internal IoModuleResult SavePeakTbl(IStream streamInfo, IStream streamData)
        {
            // Both target streams are required here, unlike LoadPeakTbl, which accepts missing
            // streams.
            if (streamInfo == null || streamData == null)
            {
                return IoModuleResult.E_FAIL;
            }

            IoModuleResult result = IoModuleResult.E_FAIL;

            try
            {
                using (MemoryStream mem = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(mem))
                    {
                        // Saves always write the current data version, so a version 0 file loaded
                        // here comes back with the extra trailing fields of version 1.
                        writer.Write(S_MASS_PEAKTBL_CURRENT);

                        // The count written is the real peak total, computed before any dummy
                        // record is appended, so it stays 0 when the dummy is used.
                        int allPeakCount = GetAllPeakCount();
                        writer.Write(allPeakCount);

                        int compCount = _massPeakTblLocalList.Count;

                        // stream2の書き込み
                        int totalPeakCount = 0;
                        int startPos = 0;
                        // Dictionary order, set by the comparer, fixes the row order in the data
                        // stream and so every PDPos; the info stream below is written in the same
                        // order, so both must come from the same unchanged dictionary.
                        foreach (KeyValuePair<string, MassPeakTblLocal> tbl in _massPeakTblLocalList)
                        {
                            MassPeakTblLocal massPeakTbl = tbl.Value;
                            // PDCount and PDPos are rewritten on each entry here, before the info
                            // stream is written, which is why the data stream goes first; e.g.
                            // entries with 2, 0 and 3 rows get PDPos 1, 0 and 3 with PDCount 2, 0
                            // and 3.
                            massPeakTbl.PDCount = (short)massPeakTbl.PeakList.Count;
                            if (massPeakTbl.PDCount > 0)
                            {
                                // 最初の位置はStream1では1オリジン
                                massPeakTbl.PDPos = (short)(startPos + 1);
                                for (int i = 0; i < massPeakTbl.PDCount; i++)
                                {
                                    ToWriterPeakTbl(writer, massPeakTbl.PeakList[i]);
                                    totalPeakCount++;
                                }
                                startPos += massPeakTbl.PDCount;
                            }
                            else
                            {
                                massPeakTbl.PDPos = 0;
                            }
                        }

                        // The dummy row only keeps the stream from holding just the header; the
                        // count already written is 0, so LoadPeakTbl reads no rows from it.
                        if (totalPeakCount == 0)
                        {
                            // 一つもない場合も、ダミーをいれる
                            ToWriterPeakTbl(writer, new MassPeakTable());
                        }

                        // The whole data stream is written in one call from the buffered bytes; if
                        // that write fails, the info stream is left untouched.
                        result = CompoundFile.WriteStream(streamData, mem.ToArray());
                    }
                }
                // stream1の書き込み
                if (Tool.Succeeded(result))
                {
                    using (MemoryStream mem = new MemoryStream())
                    {
                        using (BinaryWriter writer = new BinaryWriter(mem))
                        {
                            // The entry count is narrowed to short for the header, matching the
                            // short that LoadPeakTbl and IsReadable read back.
                            short compCount = (short)_massPeakTblLocalList.Count;
                            writer.Write(compCount);
                            // STREAMINFO_VERSION (0) is the only info version IsReadable accepts,
                            // so a saved file passes that check.
                            writer.Write(STREAMINFO_VERSION);
                            writer.Write(IsPeakPicking ? (short)1 : (short)0);
                            writer.Write(new byte[26]);   // パディング

                            if (compCount > 0)
                            {
                                foreach (KeyValuePair<string, MassPeakTblLocal> tbl in _massPeakTblLocalList)
                                {
                                    // Written from the same dictionary right after the data
                                    // stream, so each entry carries the PDPos and PDCount just
                                    // assigned to it.
                                    ToWriterPeakTbl(writer, tbl.Value);
                                }
                            }
                            else
                            {
                                // 化合物数がゼロの場合も、ダミーを入れる
                                ToWriterPeakTbl(writer, new MassPeakTblLocal());
                            }

                            result = CompoundFile.WriteStream(streamInfo, mem.ToArray());
                        }
                    }
                }
            }
            catch
            {
                // Any exception, including a null dictionary when nothing created one, ends as
                // E_FAIL; by then the data stream may already have been written.
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        /// <summary>
        /// LC/GCMS Peakローカルデータを書き込む
        /// </summary>
        /// <param name="writer"> バイナリ書き込みインスタンス </param>
        /// <param name="tbl"> 質量分析ピーク情報 </param>
        private void ToWriterPeakTbl(BinaryWriter writer, MassPeakTblLocal tbl)
        {
            // PeakTblLocalの書き込み
            writer.Write(tbl.StartMassRaw);
            // Writes the fixed 48-byte entry record: 34 bytes of fields in the order LoadPeakTbl
            // reads them, then 14 zero bytes.
            writer.Write(tbl.EndMassRaw);
            writer.Write(tbl.Segment);
            writer.Write(tbl.Event);
            writer.Write(tbl.ID);
            writer.Write(tbl.RefIon);
            writer.Write(tbl.Drift);
            writer.Write(tbl.PDPos);
            writer.Write(tbl.PDCount);
            writer.Write(tbl.DelayTime);
            writer.Write(tbl.Channel);
            writer.Write(new byte[14]);   // パディング数を考慮
        }

        /// <summary>
        /// LC/GCMS Peakの書き込み
        /// </summary>
        /// <param name="writer"> バイナリ書き込みインスタンス </param>
        /// <param name="massPeakTbl"> 質量分析ピーク情報 </param>
        private void ToWriterPeakTbl(BinaryWriter writer, MassPeakTable massPeakTbl)
        {
            // Produces one data-stream record in the exact order LoadPeakTbl reads it; the masses
            // written are always the *Raw fields, so values changed by ConvertMZsTo2dps are not
            // stored.
            writer.Write(massPeakTbl.PeakFlag);
            writer.Write(massPeakTbl.Rt);
            writer.Write(massPeakTbl.Area);
            writer.Write(massPeakTbl.AreaRatio);
            writer.Write(massPeakTbl.Height);
            writer.Write(massPeakTbl.HeightRatio);
            writer.Write(massPeakTbl.H1);
            writer.Write(massPeakTbl.H2);
            writer.Write(massPeakTbl.T1);
            writer.Write(massPeakTbl.T2);
            writer.Write(massPeakTbl.Ah);
            writer.Write(massPeakTbl.StartMassRaw);
            writer.Write(massPeakTbl.EndMassRaw);
            writer.Write(massPeakTbl.Segment);
            writer.Write(massPeakTbl.EventNo);
            // IsId goes into the low byte and PeakType into the high byte of the ushort that
            // LoadPeakTbl splits with HiByte and LoByte.
            writer.Write((byte)massPeakTbl.IsId);
            writer.Write((byte)massPeakTbl.PeakType);
            writer.Write(massPeakTbl.PeaktErr);
            writer.Write(massPeakTbl.PeakNum);
            writer.Write(massPeakTbl.CalculatedSi);
            writer.Write(massPeakTbl.T5_s);
            writer.Write(massPeakTbl.T5_e);
            writer.Write(massPeakTbl.T10_s);
            writer.Write(massPeakTbl.T10_e);
            writer.Write(massPeakTbl.T50_s);
            writer.Write(massPeakTbl.T50_e);
            writer.Write(massPeakTbl.TUsp_s);
            writer.Write(massPeakTbl.TUsp_e);
            writer.Write(massPeakTbl.BasePeakMassRaw);
            writer.Write(massPeakTbl.BasePeakInt);
            writer.Write(new byte[4]);              // 構造体のSplit後制御
            writer.Write(massPeakTbl.HUsp_s);
            writer.Write(massPeakTbl.HUsp_e);
            writer.Write(massPeakTbl.FUsp_s);
            writer.Write(massPeakTbl.FUsp_e);
            writer.Write(massPeakTbl.TUserPlate_s);
            writer.Write(massPeakTbl.TUserPlate_e);
            writer.Write(massPeakTbl.TUserTailing_s);
            writer.Write(massPeakTbl.TUserTailing_e);
            writer.Write(massPeakTbl.TUserResolution_s);
            writer.Write(massPeakTbl.TUserResolution_e);
            writer.Write(massPeakTbl.Conc);
            writer.Write(massPeakTbl.IdNo);
            writer.Write(massPeakTbl.GrNo);
            writer.Write(massPeakTbl.Offset);
            writer.Write(massPeakTbl.AreaPct);
            writer.Write(massPeakTbl.HeightPct);
            for (int wk = 0; wk < massPeakTbl.ColchkErrFlag.Length; wk++)
            {
                writer.Write(massPeakTbl.ColchkErrFlag[wk]);
            }
            writer.Write(massPeakTbl.KPrime);
            for (int wk = 0; wk < massPeakTbl.NumberTheoPlate.Length; wk++)
            {
                writer.Write(massPeakTbl.NumberTheoPlate[wk]);
            }
            for (int wk = 0; wk < massPeakTbl.HeightTheoPlate.Length; wk++)
            {
                writer.Write(massPeakTbl.HeightTheoPlate[wk]);
            }
            writer.Write(massPeakTbl.TailingFactor);
            for (int wk = 0; wk < massPeakTbl.Resolution.Length; wk++)
            {
                writer.Write(massPeakTbl.Resolution[wk]);
            }
            writer.Write(massPeakTbl.SeparationFactor);
            writer.Write(massPeakTbl.TailingFactor10);
            writer.Write(massPeakTbl.SimIndex);
            writer.Write(massPeakTbl.RelativeRt);
            writer.Write(massPeakTbl.TailingFactorUser);
            writer.Write(massPeakTbl.TUspInfl_s);
            writer.Write(massPeakTbl.TUspInfl_e);
            writer.Write(massPeakTbl.HUspInfl_s);
            writer.Write(massPeakTbl.HUspInfl_e);
            writer.Write(massPeakTbl.CalcFlag);
            writer.Write(new byte[6]);          // パディング数を考慮
            writer.Write(massPeakTbl.SnRatio);
            writer.Write(massPeakTbl.Noise);
            writer.Write(massPeakTbl.DetectLimit);
            writer.Write(massPeakTbl.QuantLimit);
            // Tool.StringToBytes is given COMPNAME_LENGTH so the name keeps the fixed 128-byte
            // size that the reader skips over.
            writer.Write(Tool.StringToBytes(massPeakTbl.Name, COMPNAME_LENGTH));
            writer.Write(massPeakTbl.Channel);
            writer.Write(new byte[4]);          // 構造体のSplit後制御
            writer.Write(massPeakTbl.Confidence);
            writer.Write(massPeakTbl.PeakValley);
            writer.Write(massPeakTbl.H1PreBS);
            writer.Write(massPeakTbl.H2PreBS);
            // These trailing fields are written for every record, matching the version
            // S_MASS_PEAKTBL_CURRENT that SavePeakTbl puts in the header.
            writer.Write(massPeakTbl.NoiseStartTime);
            writer.Write(massPeakTbl.NoiseEndTime);
            writer.Write(massPeakTbl.CasNo);
            writer.Write(new byte[4]);
        }

        /// <summary>
        /// 全ての質量分析ピーク情報オブジェクトを削除する
        /// </summary>
        private void DeleteAllPeakTblLocal()
        {
            // Empties the entries but keeps the dictionary and its comparer; ClearContents instead
            // sets the dictionary to null and resets IsPeakPicking.
            if (_massPeakTblLocalList != null)
            {
                _massPeakTblLocalList.Clear();
            }
        }

        /// <summary>
        /// 最大Peak取得
        /// </summary>
        /// <param name="peaks"> 最大Peak </param>
        /// <param name="startMass"> M/Z開始値 </param>
        /// <param name="endMass"> M/Z終了値 </param>
        /// <param name="startMassRaw"> integer M/Z開始値 </param>
        /// <param name="endMassRaw"> integer M/Z終了値 </param>
        /// <param name="segmentNo"> セグメント番号 </param>
        /// <param name="eventNo"> イベント番号 </param>
        /// <param name="channel"> チャンネル番号 </param>
        /// <param name="compId"> 化合物番号 </param>
        /// <param name="refIon"> リファレンスイオン </param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL </returns>
        internal IoModuleResult GetMaxPeak(out ushort peaks, int startMass, int endMass, int startMassRaw, int endMassRaw, short segmentNo, short eventNo, short channel, short compId, short refIon)
        {
            // 戻り値用
            peaks = 0;

            // Segment -1 means any segment: row counts of every entry with the same mass range,
            // event and channel are added up, so e.g. entries with 3 and 2 rows in two segments
            // give 5. ID and RefIon are not compared in this case.
            if (-1 == segmentNo)
            {
                if (_massPeakTblLocalList != null)
                {
                    foreach(KeyValuePair<string,MassPeakTblLocal> x in _massPeakTblLocalList)
                    {
                        MassPeakTblLocal tbl = x.Value;
                        if (tbl.StartMass == startMass && tbl.EndMass == endMass
                            && tbl.Event == eventNo && tbl.Channel == channel
                            && tbl.PeakList != null)
                        {
                            peaks += (ushort)tbl.PeakList.Count;
                        }
                    }
                }
            }
            else
            {
                // Otherwise one entry is found by GetPeakTblLocalRef, by key when compId is
                // positive; with no match peaks stays 0 and S_OK is still returned.
                MassPeakTblLocal tbl = null;
                if (GetPeakTblLocalRef(startMass, startMassRaw, endMass, endMassRaw, segmentNo, eventNo, channel, compId, refIon, out tbl))
                {
                    if (tbl.PeakList != null)
                    {
                        peaks = (ushort)tbl.PeakList.Count;
                    }
                }
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// 質量分析ピーク情報オブジェクト取得
        /// </summary>
        /// <param name="startMass"> M/Z開始値 </param>
        /// <param name="startMassRaw"> integer M/Z開始値 </param>
        /// <param name="endMass"> M/Z終了値 </param>
        /// <param name="endMassRaw"> integer M/Z終了値 </param>
        /// <param name="segmentNo"> セグメント番号 </param>
        /// <param name="eventNo"> イベント番号 </param>
        /// <param name="channel"> チャンネル番号 </param>
        /// <param name="compId"> 化合物番号 </param>
        /// <param name="refIon"> リファレンスイオン </param>
        /// <param name="massPeakTblLocal"> ローカルのMassPeakTblへのリファレンス </param>
        /// <returns> true= ヒットあり/ false=ヒットなし </returns>
        private bool GetPeakTblLocalRef(int startMass, int startMassRaw, int endMass, int endMassRaw, short segmentNo, short eventNo, short channel, short compId, short refIon, out MassPeakTblLocal massPeakTblLocal)
        {
            // 戻り値用
            massPeakTblLocal = null;

            // Lookup has two modes. A positive compId builds a probe from all given values and
            // looks up its ToKey() result, so which values matter depends on ToKey and the
            // comparer. Otherwise entries are scanned in sorted order and the first with equal
            // StartMass, EndMass, Segment, Event and Channel wins, ignoring ID, RefIon and the Raw
            // values.
            if (_massPeakTblLocalList != null)
            {
                if (compId > 0)
                {
                    MassPeakTblLocal wkMassPeakTblLocal = new MassPeakTblLocal();
                    {
                        wkMassPeakTblLocal.StartMass = startMass;
                        wkMassPeakTblLocal.StartMassRaw = startMassRaw;
                        wkMassPeakTblLocal.EndMass = endMass;
                        wkMassPeakTblLocal.EndMassRaw = endMassRaw;
                        wkMassPeakTblLocal.Segment = segmentNo;
                        wkMassPeakTblLocal.Event = eventNo;
                        wkMassPeakTblLocal.Channel = channel;
                        wkMassPeakTblLocal.ID = compId;
                        wkMassPeakTblLocal.RefIon = refIon;
                    }
                    if (_massPeakTblLocalList.TryGetValue(wkMassPeakTblLocal.ToKey(), out massPeakTblLocal))
                    {
                        return true;
                    }
                }
                else
                {
                    foreach (KeyValuePair<string, MassPeakTblLocal> pair in _massPeakTblLocalList)
                    {
                        MassPeakTblLocal wkMassPeakTblLocal = pair.Value;

                        if (wkMassPeakTblLocal.StartMass == startMass && wkMassPeakTblLocal.EndMass == endMass
                            && wkMassPeakTblLocal.Segment == segmentNo && wkMassPeakTblLocal.Event == eventNo && wkMassPeakTblLocal.Channel == channel)
                        {
                            massPeakTblLocal = wkMassPeakTblLocal;
                            // Because the first match is returned, two entries that differ only in
                            // ID or RefIon cannot be told apart by this scan; the later one is
                            // never found this way.
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// ID値を指定してトップ位置、削除個数を指定して
        /// ピーク情報を削除
        /// </summary>
        /// <param name="topPeakNo"> 1オリジン、-1のときは末尾から指定個数削除 </param>
        /// <param name="deleteCount"> 削除個数、-1のときトップピークNOにかかわらず最後まで削除 </param>
        /// <param name="compId"> 質量分析ピーク情報ID値(-1以下だと異常) </param>
        /// <param name="refIon"> Reference Ion </param>
        /// <returns> S_OK:成功／S_FALSE:データなし </returns>
        internal IoModuleResult DeletePeakDataForID(short topPeakNo, short deleteCount, short compId, short refIon)
        {
            // Segment 0 instead of -1 routes the call to DeletePeakDataLocalOne, whose key lookup
            // uses compId and refIon; deleteInfo false keeps the entry in the dictionary even
            // after all its rows are gone.
            return DeletePeakDataLocal(topPeakNo, deleteCount, 0, 0, 0, 0, 0, 0, 0, compId, refIon, false);
        }

        /// <summary>
        /// MzTransitionを指定してトップ位置、削除個数を指定して
        /// ピーク情報を削除
        /// </summary>
        /// <param name="topPeakNo"> 1オリジン、-1のときは末尾から指定個数削除 </param>
        /// <param name="deleteCount"> 削除個数、-1のときトップピークNOにかかわらず最後まで削除 </param>
        /// <param name="mzTran"> MzTransition </param>
        /// <returns> S_OK:成功／S_FALSE:データなし </returns>
        internal IoModuleResult DeletePeakDataForTransition(short topPeakNo, short deleteCount, MzTransition mzTran)
        {
            // compId 0 makes the lookup scan by mass range, segment, event and channel; a
            // transition whose Segment is -1 deletes across all segments instead.
            return DeletePeakDataLocal(topPeakNo, deleteCount, mzTran.StartMass, mzTran.StartMassRaw, mzTran.EndMass, mzTran.EndMassRaw, mzTran.Segment, mzTran.Event, mzTran.Channel, 0, 0, false);
        }

        /// <summary>
        /// StartMass, EndMass値を指定してピーク情報を削除
        /// </summary>
        /// <param name="startMass"> M/Z開始値 </param>
        /// <param name="endMass"> M/Z終了値 </param>
        /// <returns> S_OK:成功／S_FALSE:データなし </returns>
        internal IoModuleResult DeletePeakDataForMass(int startMass, int endMass)
        {
            // Matching entries are first copied into a separate list, since the deletes below run
            // after enumeration ends; the clones only supply coordinates for those calls.
            IoModuleResult result = IoModuleResult.S_OK;

            List<MassPeakTblLocal> deletePeakTblList = new List<MassPeakTblLocal>();
            foreach (KeyValuePair<string, MassPeakTblLocal> pair in this._massPeakTblLocalList)
            {
                MassPeakTblLocal wkMassPeakTblLocal = pair.Value;

                if (wkMassPeakTblLocal.StartMass == startMass && wkMassPeakTblLocal.EndMass == endMass)
                {
                    deletePeakTblList.Add(wkMassPeakTblLocal.Clone());
                }
            }

            for (int i = 0; i < deletePeakTblList.Count; i++)
            {
                var peakTbl = deletePeakTblList[i];

                // Each call deletes from row 1 to the end (deleteCount -1) of the entry found by
                // mass range, segment, event and channel; with deleteInfo false the emptied entry
                // stays in the dictionary.
                IoModuleResult deleteResult = DeletePeakDataLocal(1, -1, peakTbl.StartMass, peakTbl.StartMassRaw, peakTbl.EndMass, peakTbl.EndMassRaw, peakTbl.Segment, peakTbl.Event, peakTbl.Channel, 0, 0, false);

                if (deleteResult == IoModuleResult.S_OK)
                {
                    result = IoModuleResult.S_OK;
                }
            }

            return result;
        }

        /// <summary>
        /// 質量分析ピーク情報削除
        /// </summary>
        /// <param name="topPeakNo"> 1オリジン、-1のときは末尾から指定個数削除 </param>
        /// <param name="deleteCount"> 削除個数、-1のときトップピークNOにかかわらず最後まで削除 </param>
        /// <param name="startMass"> M/Z開始値 </param>
        /// <param name="startMassRaw"> M/Z開始値 </param>
        /// <param name="endMass"> M/Z終了値 </param>
        /// <param name="endMassRaw"> M/Z終了値 </param>
        /// <param name="segmentNo"> セグメント番号 </param>
        /// <param name="eventNo"> イベント番号 </param>
        /// <param name="channel"> チャンネル番号 </param>
        /// <param name="compId"> 化合物番号 </param>
        /// <param name="refIon"> リファレンスイオン </param>
        /// <param name="deleteInfo">削除対象がTableに紐づくInfoの場合True</param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL </returns>
        private IoModuleResult DeletePeakDataLocal(short topPeakNo, short deleteCount, int startMass, int startMassRaw, int endMass, int endMassRaw, short segmentNo, short eventNo, short channel, short compId, short refIon, bool deleteInfo = true)
        {
            IoModuleResult result = IoModuleResult.S_OK;
            // Segment -1 selects deletion across all segments; any other value deletes from the
            // single entry GetPeakTblLocalRef finds.
            if (-1 == segmentNo)
            {
                // 該当するmass,mrm,イベント,チャンネルのセグメント中データ全て消去
                result = DeletePeakDataLocalAllSegment(topPeakNo, deleteCount, startMass, endMass, eventNo, channel, compId, refIon, deleteInfo);
            }
            else
            {
                // 指定座標, スキャンの場所から, 指定カウント数だけ消去
                result = DeletePeakDataLocalOne(topPeakNo, deleteCount, startMass, startMassRaw, endMass, endMassRaw, segmentNo, eventNo, channel, compId, refIon, deleteInfo);
            }

            return result;
        }

        /// <summary>
        /// 指定座標, スキャンの場所から, 指定カウント数を削除
        /// </summary>
        /// <param name="topPeakNo"> 1オリジン、-1のときは末尾から指定個数削除 </param>
        /// <param name="deleteCount"> 削除個数、-1のときトップピークNOにかかわらず最後まで削除 </param>
        /// <param name="startMass"> M/Z開始値 </param>
        /// <param name="startMassRaw"> M/Z開始値 </param>
        /// <param name="endMass"> M/Z終了値 </param>
        /// <param name="endMassRaw"> M/Z終了値 </param>
        /// <param name="segmentNo"> セグメント番号 </param>
        /// <param name="eventNo"> イベント番号 </param>
        /// <param name="channel"> チャンネル番号 </param>
        /// <param name="compId"> 化合物番号 </param>
        /// <param name="refIon"> リファレンスイオン </param>
        /// <param name="deleteInfo">削除対象がTableに紐づくInfoの場合True</param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL </returns>
        private IoModuleResult DeletePeakDataLocalOne(short topPeakNo, short deleteCount, int startMass, int startMassRaw, int endMass, int endMassRaw, short segmentNo, short eventNo, short channel, short compId, short refIon, bool deleteInfo = true)
        {
            // Starts as S_FALSE and turns S_OK only once at least one row is removed, so a missing
            // entry or an empty range reports S_FALSE.
            IoModuleResult result = IoModuleResult.S_FALSE;
            MassPeakTblLocal tbl;
            if (GetPeakTblLocalRef(startMass, startMassRaw, endMass, endMassRaw, segmentNo, eventNo, channel, compId, refIon, out tbl))
            {
                List<MassPeakTable> peakData = tbl.PeakList;

                if (peakData != null)
                {
                    int peakCount = peakData.Count;
                    int end = 0;
                    // end is the 1-origin number of the last row to remove, and rows from end down
                    // to topPeakNo are removed.
                    if (deleteCount == -1)
                    {
                        // 最後まで削除
                        end = peakCount;
                    }
                    else
                    {
                        // 指定個数まで削除
                        end = topPeakNo + deleteCount - 1;
                        // e.g. topPeakNo 2, deleteCount 3 and 4 rows give end 4, so rows 4, 3 and
                        // 2 (indices 3, 2 and 1) go and only the first remains; with just 3 rows
                        // end is clamped to 3.
                        if (end > peakCount)
                        {
                            // peakCountを超えないように
                            end = peakCount;
                        }
                    }

                    // Removing from the back keeps the indices of rows not yet removed valid; the
                    // 1 <= i bound stops the loop at the first row.
                    for (int i = end; i >= topPeakNo && 1 <= i; i--)
                    {
                        // 削除
                        peakData.RemoveAt(i - 1);
                        result = IoModuleResult.S_OK;
                    }

                    // 該当要素消えたら、このMassPeakTblLocal丸ごと削除
                    if (0 == peakData.Count)
                    {
                        // Only with deleteInfo true is an emptied entry removed, under the key
                        // recomputed from the entry; every call made in this class passes false,
                        // so entries stay.
                        if (deleteInfo)
                        {
                            _massPeakTblLocalList.Remove(tbl.ToKey());
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 該当するmass,mrm,イベント,チャンネルのセグメント中のデータを全て削除
        /// </summary>
        /// <param name="topPeakNo"> 1オリジン、-1のときは末尾から指定個数削除 </param>
        /// <param name="deleteCount"> 削除個数、-1のときトップピークNOにかかわらず最後まで削除 </param>
        /// <param name="startMass"> M/Z開始値 </param>
        /// <param name="endMass"> M/Z終了値 </param>
        /// <param name="eventNo"> イベント番号 </param>
        /// <param name="channel"> チャンネル番号 </param>
        /// <param name="compId"> 化合物番号 </param>
        /// <param name="refIon"> リファレンスイオン </param>
        /// <param name="deleteInfo">削除対象がTableに紐づくInfoの場合True</param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL </returns>
        private IoModuleResult DeletePeakDataLocalAllSegment(short topPeakNo, short deleteCount, int startMass, int endMass, short eventNo, short channel, short compId, short refIon, bool deleteInfo = true)
        {
            // A positive compId first resolves the entry by key with zero coordinates, then
            // repeats the delete on that entry's own coordinates with compId 0, so the repeat
            // locates the entry by the coordinate scan.
            IoModuleResult result = IoModuleResult.S_FALSE;

            if (compId > 0)
            {
                MassPeakTblLocal tbl;
                if (GetPeakTblLocalRef(0, 0, 0, 0, 0, 0, 0, compId, refIon, out tbl))
                {
                    if (IoModuleResult.S_OK == DeletePeakDataLocal(topPeakNo, deleteCount, tbl.StartMass, tbl.StartMassRaw, tbl.EndMass, tbl.EndMassRaw, tbl.Segment, tbl.Event, tbl.Channel, 0, 0, deleteInfo))
                    {
                        result = IoModuleResult.S_OK;
                    }
                }
            }
            else
            {
                // Without a positive ID, every entry whose mass range, event, channel, ID and
                // RefIon all match is collected from any segment; copies are gathered first so the
                // deletes run after the enumeration.
                List<MassPeakTblLocal> deletePeakTblList = new List<MassPeakTblLocal>();
                foreach (KeyValuePair<string, MassPeakTblLocal> pair in this._massPeakTblLocalList)
                {
                    MassPeakTblLocal wkMassPeakTblLocal = pair.Value;

                    if (wkMassPeakTblLocal.StartMass == startMass && wkMassPeakTblLocal.EndMass == endMass
                        && wkMassPeakTblLocal.Event == eventNo && wkMassPeakTblLocal.Channel == channel
                        && wkMassPeakTblLocal.ID == compId && wkMassPeakTblLocal.RefIon == refIon)
                    {
                        deletePeakTblList.Add(wkMassPeakTblLocal.Clone());
                    }
                }

                for (int i = 0; i < deletePeakTblList.Count; i++)
                {
                    var peakTbl = deletePeakTblList[i];
                    // Each copy's own segment sends the call to DeletePeakDataLocalOne, which
                    // finds the first entry matching those coordinates by scan.
                    IoModuleResult deleteResult = DeletePeakDataLocal(topPeakNo, deleteCount, peakTbl.StartMass, peakTbl.StartMassRaw, peakTbl.EndMass, peakTbl.EndMassRaw, peakTbl.Segment, peakTbl.Event, peakTbl.Channel, 0, 0, deleteInfo);

                    // The overall result is S_OK if any of the entries lost at least one row,
                    // otherwise S_FALSE.
                    if (deleteResult == IoModuleResult.S_OK)
                    {
                        result = IoModuleResult.S_OK;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// PeakTblLocalListのカウントを返す
        /// </summary>
        /// <returns> PeakTblLocalListのカウント </returns>
        internal int GetPeakTblLocalCount()
        {
            if (_massPeakTblLocalList == null)
            {
                return 0;
            }
            return _massPeakTblLocalList.Count;
        }

        /// <summary>
        /// ローカル質量分析ピーク情報を取得
        /// </summary>
        /// <param name="compId"> 化合物番号 </param>
        /// <param name="refIon"> リファレンスイオン </param>
        /// <returns> ローカルのMassPeakTable </returns>
        internal MassPeakTblLocal GetPeakTblLocalRef(short compId, short refIon)
        {
            // テーブルから探す際に必要な情報だけもつ
            MassPeakTblLocal wkMassPeakTblLocal = new MassPeakTblLocal();
            {
                // The probe has only ID and RefIon set and every other field at its default, so it
                // finds only entries stored under the key such a probe produces. The indexer
                // throws KeyNotFoundException when no entry has that key, and a null dictionary
                // throws as well.
                wkMassPeakTblLocal.ID = compId;
                wkMassPeakTblLocal.RefIon = refIon;
            }
            return _massPeakTblLocalList[wkMassPeakTblLocal.ToKey()];
        }

        /// <summary>
        /// 質量分析ピーク情報の件数を取得(RefIonが設定されているものをカウント)
        /// </summary>
        /// <returns> 件数 </returns>
        internal short GetIdentPeakTblLocalCount()
        {
            short count = 0;

            if (_massPeakTblLocalList != null)
            {
                foreach (KeyValuePair<string, MassPeakTblLocal> pair in this._massPeakTblLocalList)
                {
                    MassPeakTblLocal wkMassPeakTblLocal = pair.Value;

                    // Counts entries, not rows, and only those with RefIon above 0; e.g. an ID
                    // with a target entry and two reference-ion entries adds 2.
                    if (wkMassPeakTblLocal.RefIon > 0)
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// ID値で指定個数分の質量分析ピーク情報を確保
        /// </summary>
        /// <param name="idMax"> ID値 </param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL E_OUTOFMEMORY </returns>
        internal IoModuleResult AllocPeakTblForID(short idMax)
        {
            // 戻り値用
            IoModuleResult result = IoModuleResult.S_OK;

            // The dictionary is set to null first, so AddPeakData recreates it with the comparer
            // for _massType on the first add; with idMax 0 or less it stays null.
            result = ClearContents();

            // idMax 分追加する
            for (int i = 1; i <= idMax && Tool.Succeeded(result); i++)
            {
                // Adds an empty entry for each ID from 1 to idMax with RefIon 0 and all
                // coordinates 0; e.g. idMax 3 gives IDs 1, 2 and 3. The loop condition stops at
                // the first failure.
                if (false == AddPeakData(0, 0, 0, 0, 0, 0, 0, (short)i, (short)0, null))
                {
                    result = IoModuleResult.E_OUTOFMEMORY;
                }
            }
            return result;
        }

        /// <summary>
        /// 質量分析ピーク情報を追加
        /// </summary>
        /// <param name="startMass"> M/Z開始値 </param>
        /// <param name="startMassRaw"> M/Z開始値 </param>
        /// <param name="endMass"> M/Z終了値 </param>
        /// <param name="endMassRaw"> M/Z終了値 </param>
        /// <param name="segment"> セグメント番号 </param>
        /// <param name="eventNo"> イベント番号 </param>
        /// <param name="channel"> チャンネル番号 </param>
        /// <param name="compId"> 化合物番号 </param>
        /// <param name="refIon"> リファレンスイオン </param>
        /// <param name="peakData"> 質量分析ピーク情報 </param>
        /// <returns> true=成功 / false=メモリ不足 </returns>
        private bool AddPeakData(int startMass, int startMassRaw, int endMass, int endMassRaw, short segment, short eventNo, short channel, short compId, short refIon, MassPeakTable peakData)
        {
            return AddPeakTblLocal(startMass, startMassRaw, endMass, endMassRaw, segment, eventNo, channel, compId, refIon, peakData);
        }

        /// <summary>
        /// 質量分析ピーク情報を追加
        /// </summary>
        /// <param name="startMass"> M/Z開始値 </param>
        /// <param name="startMassRaw"> M/Z開始値 </param>
        /// <param name="endMass"> M/Z終了値 </param>
        /// <param name="endMassRaw"> M/Z終了値 </param>
        /// <param name="segment"> セグメント番号 </param>
        /// <param name="eventNo"> イベント番号 </param>
        /// <param name="channel"> チャンネル番号 </param>
        /// <param name="compId"> 化合物番号 </param>
        /// <param name="refIon"> リファレンスイオン </param>
        /// <param name="peakData"> 質量分析ピーク情報 </param>
        /// <returns> true=成功 / false=メモリ不足 </returns>
        private bool AddPeakTblLocal(int startMass, int startMassRaw, int endMass, int endMassRaw, short segment, short eventNo, short channel, short compId, short refIon, MassPeakTable peakData)
        {
            // An existing entry is looked up first (by key when compId is positive, by coordinates
            // otherwise); when found, the new row is appended to it and no second entry is made.
            bool result = true;

            // 同一の者は上書きする。
            MassPeakTblLocal tbl;
            if (GetPeakTblLocalRef(startMass, startMassRaw, endMass, endMassRaw, segment, eventNo, channel, compId, refIon, out tbl))
            {
                // 追加ピーク情報あり
                if (peakData != null)
                {
                    result = AddPeakDataTblLocal(tbl, peakData);
                }
            }
            else
            {
                // 質量分析ピーク情報オブジェクト比較処理オブジェクトが未作成なら作る 
                if (_massPeakTblLocalList == null)
                {
                    // The dictionary may be null after ClearContents, so it is created here on
                    // demand with the comparer for _massType.
                    if (MassType.GCMS == _massType)
                    {
                        _massPeakTblLocalList = new SortedDictionary<string, MassPeakTblLocal>(new GcmssolutionMassPeakTblComparer());
                    }
                    else
                    {
                        _massPeakTblLocalList = new SortedDictionary<string, MassPeakTblLocal>(new LabSolMassPeakTblComparer());
                    }
                }

                if (_massPeakTblLocalList != null)
                {
                    // 新規の要素
                    MassPeakTblLocal massPeakTblLocal = new MassPeakTblLocal();
                    {
                        massPeakTblLocal.StartMass = startMass;
                        massPeakTblLocal.StartMassRaw = startMassRaw;
                        massPeakTblLocal.EndMass = endMass;
                        massPeakTblLocal.EndMassRaw = endMassRaw;
                        massPeakTblLocal.Segment = segment;
                        massPeakTblLocal.Event = eventNo;
                        massPeakTblLocal.Channel = channel;
                        massPeakTblLocal.ID = compId;
                        massPeakTblLocal.RefIon = refIon;
                    }
                    // 追加ピーク情報あり
                    if (peakData != null)
                    {
                        // A new entry is stored only if its first row is accepted; a rejected row
                        // leaves the dictionary unchanged and the method returns false.
                        result = AddPeakDataTblLocal(massPeakTblLocal, peakData);
                    }
                    else
                    {
                        result = true;
                    }
                    if (result)
                    {
                        // Stored under the key computed from the new entry's own values, the same
                        // key later lookups with the same values produce.
                        _massPeakTblLocalList[massPeakTblLocal.ToKey()] = massPeakTblLocal;
                    }
                }
                else
                {
                    // 確保に失敗
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// 質量分析ピーク情報を追加
        /// </summary>
        /// <param name="peakTblLocal"> 質量分析ピーク情報オブジェクト </param>
        /// <param name="peakData"> 質量分析ピーク情報 </param>
        /// <returns> true=成功 / false=メモリ不足 </returns>
        private bool AddPeakDataTblLocal(MassPeakTblLocal peakTblLocal, MassPeakTable peakData)
        {
            //　IDがない場合は、PDIDによるインナスタンダード処理を考える
            if (peakTblLocal.ID <= 0)
            {
                //  イベント番号もセグメント番号も、同じである保証がなければ
                if ((peakTblLocal.Segment != peakData.Segment) || (peakTblLocal.Event != peakData.EventNo))
                {
                    // For entries without a positive ID, a row from another segment or event is
                    // rejected with false, which SetPeakData reports as E_OUTOFMEMORY.
                    return false;
                }
            }

            bool result = true;
            if (peakTblLocal.PeakList == null)
            {
                peakTblLocal.PeakList = new List<MassPeakTable>();
            }
            if (peakTblLocal.PeakList != null)
            {
                // A clone is stored, so later changes to the caller's object do not reach the
                // table, and the same caller object can be added twice as two rows.
                peakTblLocal.PeakList.Add(peakData.Clone());
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// コンテンツを削除し、コンテンツが参照するメモリを解放する<br />
        /// </summary>
        /// <returns> 正常終了時は、S_OK<br />コンテンツ削除発生時は、E_OUTOFMEMORY </returns>
        internal IoModuleResult ClearContents()
        {
            // Unlike DeleteAllPeakTblLocal this also resets IsPeakPicking through DeleteContents
            // and leaves the dictionary null, so methods that read _massPeakTblLocalList without a
            // null check need a load or add first.
            IoModuleResult result = IoModuleResult.S_OK;

            if (_massPeakTblLocalList != null)
            {
                result = DeleteContents();
            }

            _massPeakTblLocalList = null;

            return result;
        }

        /// <summary>
        /// コンテンツを削除する
        /// </summary>
        /// <returns> 正常終了時は、S_OK<br />コンテンツ削除発生時は、E_OUTOFMEMORY </returns>
        private IoModuleResult DeleteContents()
        {
            // Reached only from ClearContents after its null check, so the dictionary exists here.
            _massPeakTblLocalList.Clear();
            IsPeakPicking = false;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// ID値テーブル、リファレンスイオン情報の並べ替え
        /// </summary>
        /// <param name="oldIdArray"> 現在のID値の配列 </param>
        /// <param name="newIdArray"> 置換え後のID値の配列 </param>
        /// <param name="reservedIDNum"> 有効な要素数 </param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL </returns>
        internal IoModuleResult DeletePeakTableByID(short[] oldIdArray, short[] newIdArray, short reservedIDNum)
        {
            // 戻り値用
            IoModuleResult result = IoModuleResult.S_OK;

            // Works in two passes: entries whose ID is not among the first reservedIDNum values of
            // oldIdArray are removed, then each remaining ID is replaced by the value at the same
            // position in newIdArray. e.g. oldIdArray {3, 5}, newIdArray {1, 2} and reservedIDNum
            // 2: an entry with ID 4 is removed and one with ID 5 becomes 2.
            if (_massPeakTblLocalList != null)
            {
                List<string> deleteKeys = new List<string>();
                // 残存しないテーブルは除去しておく
                foreach (KeyValuePair<string, MassPeakTblLocal> pair in this._massPeakTblLocalList)
                {
                    bool isMatch = false;
                    MassPeakTblLocal wkMassPeakTblLocal = pair.Value;
                    for (int i = 0; i < reservedIDNum; i++)
                    {
                        if (wkMassPeakTblLocal.ID == oldIdArray[i])
                        {
                            isMatch = true;
                            break;
                        }
                    }

                    // 削除対象の場合、削除
                    if (false == isMatch)
                    {
                        // The key is recomputed from the entry, so the removal below hits only if
                        // it equals the key the entry was stored under.
                        deleteKeys.Add(pair.Value.ToKey());
                    }
                }

                // foreachで削除できないので、別リストで削除
                for (int i = 0; i < deleteKeys.Count; i++)
                {
                    _massPeakTblLocalList.Remove(deleteKeys[i]);
                }

                // 割り当て番号の変更
                foreach (KeyValuePair<string, MassPeakTblLocal> pair in _massPeakTblLocalList)
                {
                    var tbl = pair.Value;
                    for (int i = 0; i < reservedIDNum; i++)
                    {
                        // Entries with a null PeakList are neither renumbered nor have their rows
                        // updated.
                        if (tbl.PeakList != null)
                        {
                            if (tbl.ID == oldIdArray[i])
                            {
                                tbl.ID = newIdArray[i];
                                int listCount = tbl.PeakList.Count;
                                for (int j = 0; j < listCount; j++)
                                {
                                    MassPeakTable wkMassPeakTbl = tbl.PeakList[j];
                                    // Only rows already carrying a positive IdNo receive the new
                                    // ID; the break means the first matching position in
                                    // oldIdArray decides the new value.
                                    if (wkMassPeakTbl.IdNo > 0)
                                    {
                                        wkMassPeakTbl.IdNo = newIdArray[i];
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 質量分析ピーク情報の行数を返す
        /// </summary>
        /// <returns> 件数 </returns>
        internal int GetAllPeakCount()
        {
            int retCount = 0;

            if (_massPeakTblLocalList != null)
            {
                foreach (KeyValuePair<string, MassPeakTblLocal> pair in this._massPeakTblLocalList)
                {
                    MassPeakTblLocal wkMassPeakTblLocal = pair.Value;
                    // Sums row counts over all entries; SavePeakTbl writes this as the record
                    // count, so it must equal the number of rows its loop writes.
                    retCount += wkMassPeakTblLocal.PeakList.Count;
                }
            }

            return retCount;
        }

        /// <summary>
        /// ID値から質量分析ピーク情報へのリファレンスを取得
        /// </summary>
        /// <param name="peakData"> 質量分析ピーク情報 </param>
        /// <param name="compId"> 化合物番号 </param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL </returns>
        internal IoModuleResult GetPeakDataOfCompTblRef(out MassPeakTable peakData, short compId)
        {
            // 戻り値用
            peakData = null;
            // Starts as E_INVALIDARG and becomes S_OK only when the entry for compId with RefIon 0
            // holds a row whose IdNo equals compId.
            IoModuleResult result = IoModuleResult.E_INVALIDARG;

            MassPeakTblLocal massPeakTbl;
            // With a positive compId the lookup is by key with zero coordinates; with compId 0 or
            // less it becomes a coordinate scan for all-zero coordinates.
            if (GetPeakTblLocalRef(0, 0, 0, 0, 0, 0, 0, compId, 0, out massPeakTbl))
            {
                if (massPeakTbl.PeakList != null)
                {
                    int listCount = massPeakTbl.PeakList.Count;

                    for (int i = 0; i < listCount; i++)
                    {
                        if (massPeakTbl.PeakList[i].IdNo == compId)
                        {
                            // The stored instance is returned, not a clone, so changes made
                            // through it alter the table directly; SetPeakDataOfCompTbl instead
                            // stores a clone.
                            peakData = massPeakTbl.PeakList[i];
                            result = IoModuleResult.S_OK;
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// ID値から質量分析ピーク情報へのリファレンスを取得(TableDataWrapper用)
        /// </summary>
        /// <param name="compId"> 化合物番号 </param>
        /// <returns>ピーク情報</returns>
        internal MassPeakTable GetPeakDataOfCompTblRef(short compId)
        {
            // Same search as the overload above, returning the row itself, or null when there is
            // none, instead of a result code.
            MassPeakTable peakData = null;

            MassPeakTblLocal massPeakTbl;
            if (GetPeakTblLocalRef(0, 0, 0, 0, 0, 0, 0, compId, 0, out massPeakTbl))
            {
                if (massPeakTbl.PeakList != null)
                {
                    int listCount = massPeakTbl.PeakList.Count;

                    for (int i = 0; i < listCount; i++)
                    {
                        if (massPeakTbl.PeakList[i].IdNo == compId)
                        {
                            peakData = massPeakTbl.PeakList[i];
                            break;
                        }
                    }
                }
            }

            return peakData;
        }

        /// <summary>
        /// ID値から質量分析ピーク情報をセット
        /// </summary>
        /// <param name="peakData"> 質量分析ピーク情報 </param>
        /// <param name="compId"> 化合物番号 </param>
        /// <param name="refIon"> リファレンスイオン </param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL </returns>
        internal IoModuleResult SetPeakDataOfCompTbl(MassPeakTable peakData, short compId, short refIon = 0)
        {
            // 戻り値用
            IoModuleResult result = IoModuleResult.E_INVALIDARG;

            // Replaces only the first row whose IdNo equals compId in the entry for compId and
            // refIon; without such a row nothing is stored and E_INVALIDARG is returned, so this
            // method never adds a row.
            MassPeakTblLocal massPeakTbl;
            if (GetPeakTblLocalRef(0, 0, 0, 0, 0, 0, 0, compId, refIon, out massPeakTbl))
            {
                if (massPeakTbl.PeakList != null)
                {
                    int listCount = massPeakTbl.PeakList.Count;

                    for (int i = 0; i < listCount; i++)
                    {
                        if (massPeakTbl.PeakList[i].IdNo == compId)
                        {
                            // The clone keeps the caller's object separate from the stored row.
                            massPeakTbl.PeakList[i] = peakData.Clone();
                            result = IoModuleResult.S_OK;
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// ピーク情報リストへのリファレンスを取得する
        /// </summary>
        /// <param name="peakDataList"> ピーク情報リスト </param>
        /// <param name="startMass"> M/Z開始値 </param>
        /// <param name="startMassRaw"> M/Z開始値 </param>
        /// <param name="endMass"> M/Z終了値 </param>
        /// <param name="endMassRaw"> M/Z終了値 </param>
        /// <param name="segmentNo"> セグメント番号 </param>
        /// <param name="eventNo"> イベント番号 </param>
        /// <param name="channel"> チャンネル番号 </param>
        /// <param name="compId"> 化合物番号 </param>
        /// <param name="refIonNo"> リファレンスイオン </param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.S_FALSE </returns>
        internal IoModuleResult GetPeakDataRef(out List<MassPeakTable> peakDataList, int startMass, int startMassRaw, int endMass, int endMassRaw, short segmentNo, short eventNo, short channel, short compId = 0, short refIonNo = 0)
        {
            // Always returns S_OK; when nothing matches, the output is an empty list. The list is
            // new but its items are the stored rows, so editing them changes the table while
            // adding to or removing from the list does not.
            peakDataList = new List<MassPeakTable>();
            IoModuleResult result = IoModuleResult.S_OK;

            MassPeakTblLocal tbl;
            if (GetPeakTblLocalRef(startMass, startMassRaw, endMass, endMassRaw, segmentNo, eventNo, channel, compId, refIonNo, out tbl))
            {
                if (tbl.PeakList != null)
                {
                    int listCount = tbl.PeakList.Count;
                    for (int i = 0; i < listCount; i++)
                    {
                        peakDataList.Add(tbl.PeakList[i]);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// ピーク情報リストセット
        /// </summary>
        /// <param name="peakDataList"> ピーク情報リスト </param>
        /// <param name="startMass"> M/Z開始値 </param>
        /// <param name="startMassRaw"> M/Z開始値 </param>
        /// <param name="endMass"> M/Z終了値 </param>
        /// <param name="endMassRaw"> M/Z終了値 </param>
        /// <param name="segmentNo"> セグメント番号 </param>
        /// <param name="eventNo"> イベント番号 </param>
        /// <param name="channel"> チャンネル番号 </param>
        /// <param name="compId"> 化合物番号 </param>
        /// <param name="refIonNo"> リファレンスイオン </param>
        /// <param name="status"> 化合物のステータス </param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL/SLError.E_OUTOFMEMORY </returns>
        internal IoModuleResult SetPeakData(List<MassPeakTable> peakDataList, int startMass, int startMassRaw, int endMass, int endMassRaw, short segmentNo, short eventNo, short channel, short compId, short refIonNo, ushort status)
        {
            //  戻り値用
            IoModuleResult result = IoModuleResult.S_OK;

            // 一度消す
            result = DeletePeakDataLocal(1, -1, startMass, startMassRaw, endMass, endMassRaw, segmentNo, eventNo, channel, compId, refIonNo, false);

            // 追加
            if (Tool.Succeeded(result))
            {
                // Replaces an entry's rows: the delete above empties the matching entry without
                // removing it (deleteInfo false), so these adds append to that same entry, and if
                // none existed the first add creates it. The adds run only if Tool.Succeeded
                // accepts the delete's result, which is S_FALSE when nothing was there.
                int peakCount = peakDataList.Count;
                for (int i = 0; i < peakCount && Tool.Succeeded(result); i++)
                {
                    // Each row is cloned by AddPeakDataTblLocal; a rejected row ends the loop with
                    // E_OUTOFMEMORY and keeps the rows added before it.
                    if (false == AddPeakData(startMass, startMassRaw, endMass, endMassRaw, segmentNo, eventNo, channel, compId, refIonNo, peakDataList[i]))
                    {
                        result = IoModuleResult.E_OUTOFMEMORY;
                    }
                }
            }

            MassPeakTblLocal tbl;
            if ((Tool.Succeeded(result)) && GetPeakTblLocalRef(startMass, startMassRaw, endMass, endMassRaw, segmentNo, eventNo, channel, compId, refIonNo, out tbl))
            {
                // Status is set only after all rows were added, on the entry found again by the
                // same values.
                tbl.Status = status;
            }

            return result;
        }

        /// <summary>
        /// ピーク情報オフセット構造体を取得
        /// </summary>
        /// <param name="isGcms"> 全データがMass = 0になるならtrue </param>
        /// <returns> ピークオフセット構造体 </returns>
        internal Dictionary<string, PeakOffset> GetPeakOffset(bool isGcms)
        {
            // isGcms only picks GetPeakOffsetforGcms, which walks the same entries in the same
            // order by position and builds the same offsets.
            if (isGcms)
            {
                return GetPeakOffsetforGcms();
            }

            Dictionary<string, PeakOffset> peakOffset = new Dictionary<string, PeakOffset>();

            if (_massPeakTblLocalList != null)
            {
                int pos = 0;
                foreach (KeyValuePair<string, MassPeakTblLocal> pair in _massPeakTblLocalList)
                {
                    MassPeakTblLocal wkMassPeakTblLocal = pair.Value;
                    PeakOffset pT = new PeakOffset();

                    // Offsets are 1-origin running positions in dictionary order, matching the row
                    // order SavePeakTbl writes; e.g. entries with 2, 0 and 3 rows get offsets 1, 3
                    // and 3. Unlike PDPos, an empty entry still gets the running position, not 0.
                    pT.Offset = pos + 1;
                    pT.PeakCount = wkMassPeakTblLocal.PeakList.Count;
                    // Keyed only by ID and RefIon, so entries that share both but differ in other
                    // key fields overwrite each other here, the last in order winning.
                    peakOffset[PeakOffset.ToKey(wkMassPeakTblLocal.ID, wkMassPeakTblLocal.RefIon)] = pT;
                    pos += pT.PeakCount;
                }
            }

            return peakOffset;
        }

        /// <summary>
        /// GCMS用の全データがMass = 0になるならtrueの処理
        /// </summary>
        /// <returns>ピークオフセット構造体</returns>
        private Dictionary<string, PeakOffset> GetPeakOffsetforGcms()
        {
            Dictionary<string, PeakOffset> peakOffset = new Dictionary<string, PeakOffset>();

            if (_massPeakTblLocalList != null)
            {
                int pos = 0;
                for (short index = 0, count = (short)_massPeakTblLocalList.Count; index < count; index++)
                {
                    // ElementAt walks the sorted dictionary from its start on each call, visiting
                    // entries in the same order as the foreach in GetPeakOffset; the short counter
                    // limits this loop to 32767 entries.
                    MassPeakTblLocal wkMassPeakTblLocal = _massPeakTblLocalList.ElementAt(index).Value;
                    PeakOffset pT = new PeakOffset();

                    pT.Offset = pos + 1;
                    pT.PeakCount = wkMassPeakTblLocal.PeakList.Count;
                    peakOffset[PeakOffset.ToKey(wkMassPeakTblLocal.ID, wkMassPeakTblLocal.RefIon)] = pT;
                    pos += pT.PeakCount;
                }
            }

            return peakOffset;
        }

        /// <summary>
        /// ディレイタイムをセットする[ＦＩＮＡＬ仕様]
        /// </summary>
        /// <param name="delayTime"> ディレイタイム </param>
        /// <param name="startMass"> M/Z開始値 </param>
        /// <param name="startMassRaw"> M/Z開始値 </param>
        /// <param name="endMass"> M/Z終了値 </param>
        /// <param name="endMassRaw"> M/Z終了値 </param>
        /// <param name="segmentNo"> セグメント番号 </param>
        /// <param name="eventNo"> イベント番号 </param>
        /// <param name="channel"> チャンネル番号 </param>
        /// <param name="compId"> 化合物番号 </param>
        /// <param name="refIonNo"> リファレンスイオン </param>
        /// <returns> 成功:SLError.S_OK/該当なし:SLError.S_FALSE </returns>
        internal IoModuleResult SetDelayTime(int delayTime, int startMass, int startMassRaw, int endMass, int endMassRaw, short segmentNo, short eventNo, short channel, short compId, short refIonNo)
        {
            IoModuleResult result = IoModuleResult.S_OK;

            MassPeakTblLocal tbl;
            // Only an existing entry is updated; no entry is created, and S_FALSE reports the
            // miss.
            if (GetPeakTblLocalRef(startMass, startMassRaw, endMass, endMassRaw, segmentNo, eventNo, channel, compId, refIonNo, out tbl))
            {
                tbl.DelayTime = delayTime;
            }
            else
            {
                result = IoModuleResult.S_FALSE;
            }

            return result;
        }

        /// <summary>
        /// GC/MS Peak情報のロード
        /// </summary>
        /// <param name="stream"> 対象IStream </param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL </returns>
        internal IoModuleResult LoadPeakInfo(IStream stream)
        {
            // 戻り値用
            IoModuleResult result = IoModuleResult.S_OK;

            // The header object and IsPeakPicking are reset before reading, so a missing stream
            // leaves an empty header, which makes LoadPeakTblForGcms and LoadPeakDataOldFromStream
            // read no rows.
            IsPeakPicking = false;
            _gcmsCompPkInfo = new GcmsCompPkInfo();

            // ストリームがない
            if (stream == null)
            {
                return IoModuleResult.S_OK;
            }

            try
            {
                using (var reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    // Current layout: version first, then a short skipped here
                    // (SavePeakDataForGcms writes id_max into it), the total row count, the
                    // peak-picking flag and id_max, followed by CompMaxGcms (4000) index slots.
                    _gcmsCompPkInfo.version = reader.ReadInt16();
                    reader.ReadInt16();     // dummy         
                    _gcmsCompPkInfo.total_peaks = reader.ReadUInt16();      // 総Peak数
                    _gcmsCompPkInfo.peak_picking = reader.ReadInt16() > 0;   // Peak計算フラグ               
                    IsPeakPicking = _gcmsCompPkInfo.peak_picking;

                    _gcmsCompPkInfo.id_max = reader.ReadInt16();    // ID番号のMax
                    // The index array is allocated at full CompMaxGcms size and filled completely,
                    // so all 4000 slots must be present in the stream or the read throws and the
                    // load fails.
                    _gcmsCompPkInfo.index = new ushort[CompMaxGcms];
                    for (int i = 0; i < CompMaxGcms; i++)
                    {
                        _gcmsCompPkInfo.index[i] = reader.ReadUInt16();
                    }

                    _gcmsCompPkInfo.tent_peaks = reader.ReadInt16();
                    reader.ReadBytes(6);       // 構造体のSplit後制御
                    // There are id_max + tent_peaks records of 40 bytes each: a leading version
                    // short, id_pkno, targ_pkno and five ind_pkno values, then 2 + 22 padding
                    // bytes.
                    for (int i = 0; i < _gcmsCompPkInfo.id_max + _gcmsCompPkInfo.tent_peaks; i++)
                    {
                        var pkInfo = new GcmsPkInfo();
                        // バージョン違いを吸収
                        reader.ReadInt16();

                        pkInfo.id_pkno = reader.ReadUInt16();
                        pkInfo.targ_pkno = reader.ReadUInt16();
                        pkInfo.ind_pkno = new ushort[5];
                        for (int j = 0; j < 5; j++)
                        {
                            pkInfo.ind_pkno[j] = reader.ReadUInt16();
                        }
                        reader.ReadBytes(2);        // 構造体のSplit後制御
                        reader.ReadBytes(22);

                        _gcmsCompPkInfo.pkInfoList.Add(pkInfo);
                    }
                }
            }
            catch (Exception)
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        /// <summary>
        /// Old 形式のGC/MS Peak情報のロード
        /// </summary>
        /// <param name="stream"> 対象IStream </param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL </returns>
        internal IoModuleResult LoadPeakInfoOld(IStream stream)
        {
            // 戻り値用
            IoModuleResult result = IoModuleResult.S_OK;

            IsPeakPicking = false;
            _gcmsCompPkInfo = new GcmsCompPkInfo();

            // ストリームがない
            if (stream == null)
            {
                return IoModuleResult.S_OK;
            }

            try
            {
                using (var reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    // The old layout starts with the total row count, places the version after
                    // tent_peaks and has only CompMaxOldGcms (1000) index slots, so index holds
                    // 1000 entries after this load.
                    _gcmsCompPkInfo.total_peaks = reader.ReadUInt16();      // 総Peak数
                    _gcmsCompPkInfo.peak_picking = reader.ReadInt16() > 0;   // Peak計算フラグ               
                    IsPeakPicking = _gcmsCompPkInfo.peak_picking;

                    _gcmsCompPkInfo.id_max = reader.ReadInt16();    // ID番号のMax
                    _gcmsCompPkInfo.index = new ushort[CompMaxOldGcms];

                    int i = 0;
                    for (i = 0; i < CompMaxOldGcms; i++)
                    {
                        _gcmsCompPkInfo.index[i] = reader.ReadUInt16();
                    }

                    _gcmsCompPkInfo.tent_peaks = reader.ReadInt16();
                    _gcmsCompPkInfo.version = reader.ReadInt16();
                    reader.ReadBytes(6);       // 構造体のSplit後制御

                    // Each record is 40 bytes like the current layout, but without the leading
                    // version short and with 24 trailing padding bytes instead of 22.
                    for (i = 0; i < _gcmsCompPkInfo.id_max + _gcmsCompPkInfo.tent_peaks; i++)
                    {
                        var pkInfo = new GcmsPkInfo();
                        pkInfo.id_pkno = reader.ReadUInt16();
                        pkInfo.targ_pkno = reader.ReadUInt16();
                        pkInfo.ind_pkno = new ushort[5];
                        for (int j = 0; j < 5; j++)
                        {
                            pkInfo.ind_pkno[j] = reader.ReadUInt16();
                        }
                        reader.ReadBytes(2);            // 構造体のSplit後制御
                        reader.ReadBytes(24);

                        _gcmsCompPkInfo.pkInfoList.Add(pkInfo);
                    }
                }
            }
            catch (Exception)
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        /// <summary>
        /// バージョン１以下 GC/MS Peak情報のロード
        /// </summary>
        /// <param name="stream"> 対象IStream </param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL </returns>
        internal IoModuleResult LoadPeakDataOldFromStream(IStream stream)
        {
            // 戻り値用
            IoModuleResult result = IoModuleResult.S_OK;

            // Returnオブジェクトは先に作成しとく
            _gcmsPeakDataOld = new List<GcmsPeakDataOld>();
            if (_gcmsPeakDataOld == null)
            {
                return IoModuleResult.E_OUTOFMEMORY;
            }

            // ストリームがない
            if (stream == null)
            {
                return IoModuleResult.S_OK;
            }
            // Reads total_peaks fixed 208-byte records, so LoadPeakInfo or LoadPeakInfoOld must
            // run first; otherwise the count access throws inside the try and the result is
            // E_FAIL.
            try
            {
                using (var reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    for (int i = 0; i < _gcmsCompPkInfo.total_peaks; i++)
                    {
                        GcmsPeakDataOld peakTbl = new GcmsPeakDataOld();
                        peakTbl.flag = reader.ReadUInt32();
                        peakTbl.rt = reader.ReadInt32();
                        peakTbl.area = reader.ReadDouble();
                        peakTbl.hight = reader.ReadDouble();
                        peakTbl.h1 = reader.ReadDouble();
                        peakTbl.h2 = reader.ReadDouble();
                        peakTbl.t1 = reader.ReadInt32();
                        peakTbl.t2 = reader.ReadInt32();
                        // In this layout ah is a 4-byte int and mass a single ushort;
                        // ConvertPeakDataOldToNew later converts the mass and widens these into
                        // MassPeakTable.
                        peakTbl.ah = reader.ReadInt32();
                        peakTbl.mass = reader.ReadUInt16();
                        peakTbl.idpk = reader.ReadInt16();
                        peakTbl.offset = reader.ReadInt32();
                        peakTbl.calculated_si = reader.ReadInt16();
                        peakTbl.eventNo = reader.ReadInt16();
                        reader.ReadBytes(2);        // 構造体のSplit後制御
                        peakTbl.base_peak_mass = reader.ReadInt16();
                        peakTbl.base_peak_int = reader.ReadInt32();
                        peakTbl.concpk = reader.ReadDouble();
                        peakTbl.name = Tool.BytesToString(reader.ReadBytes(COMPNAME_LENGTH));

                        _gcmsPeakDataOld.Add(peakTbl);
                    }

                }

                result = IoModuleResult.S_OK;
            }
            catch (Exception)
            {
                result = IoModuleResult.E_FAIL;
            }

            if (Tool.Succeeded(result))
            {
                // Only a header version of exactly 1 keeps the stored event numbers; for any other
                // version every loaded row's eventNo is set to 1, iterating RangeAtoB from 0 to
                // total_peaks - 1.
                if (_gcmsCompPkInfo.version <= 0 || _gcmsCompPkInfo.version > 1)
                {
                    foreach (ushort ii in new RangeAtoB(0, _gcmsCompPkInfo.total_peaks - 1))
                    {
                        _gcmsPeakDataOld[ii].eventNo = 1;
                    }
                }

            }

            return result;
        }


        /// <summary>
        /// バージョン１以下 GC/MS Peak情報のSN情報ロード
        /// </summary>
        /// <param name="stream"> 対象IStream </param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL </returns>
        internal IoModuleResult LoadPeakDataOldFromStreamEx(IStream stream)
        {
            // 戻り値用
            IoModuleResult result = IoModuleResult.S_OK;

            // Returnオブジェクトは先に作成しとく
            _gcmsPeakDataExOld = new List<GcmsPeakDataExOld>();
            if (_gcmsPeakDataExOld == null)
            {
                return IoModuleResult.E_OUTOFMEMORY;
            }

            // ストリームがない
            if (stream == null)
            {
                return IoModuleResult.S_OK;
            }

            try
            {
                // Reads fixed 160-byte records, one for each value of RangeAtoB(1, total_peaks),
                // in the same order as LoadPeakDataOldFromStream, so ConvertPeakDataOldToNew can
                // pair the two lists by index.
                using (var reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    foreach (int ii in new RangeAtoB(1, _gcmsCompPkInfo.total_peaks))
                    {
                        var pT = new GcmsPeakDataExOld();
                        pT.sn = reader.ReadDouble();
                        pT.noiseStartTime = reader.ReadInt32();
                        pT.noiseEndTime = reader.ReadInt32();
                        pT.noiseCalcMethod = reader.ReadInt16();
                        pT.noiseCalcMode = reader.ReadInt16();
                        reader.ReadBytes(4);
                        pT.noise = reader.ReadDouble();
                        pT.retIndex = reader.ReadSingle();
                        reader.ReadBytes(124);
                        _gcmsPeakDataExOld.Add(pT);
                    }
                }

                result = IoModuleResult.S_OK;

            }
            catch (Exception)
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        /// <summary>
        /// GCMSバージョン2のGC/MS MassPeakTable情報のロード
        /// </summary>
        /// <param name="stream"> 対象IStream </param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL </returns>
        internal IoModuleResult LoadPeakTblForGcms(IStream stream)
        {
            // 戻り値用
            IoModuleResult result = IoModuleResult.S_OK;

            // Empties the dictionary but keeps its comparer; rows go to the flat
            // _peakTableListForGcms list, which SetPeakDataForGcms later splits into entries. With
            // no stream that list is left as it was and S_OK is returned.
            DeleteAllPeakTblLocal();

            if (stream == null)
            {
                return IoModuleResult.S_OK;
            }

            _peakTableListForGcms = new List<MassPeakTable>();

            try
            {
                using (var reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    // The record count comes from _gcmsCompPkInfo.total_peaks, so LoadPeakInfo
                    // must have run; each record is 256 bytes, the layout ToWriterPeakTblForGCMS
                    // writes.
                    int count = _gcmsCompPkInfo.total_peaks;
                    for (int i = 0; i < count; i++)
                    {
                        var wkMassPeakTbl = new MassPeakTable
                        {
                            //下位16bitはPeakInfoControlの戻り値で他は本体使用フラグが格納されている
                            PeakFlag = reader.ReadUInt32(),
                            Rt = reader.ReadInt32(),
                            Area = reader.ReadDouble(),
                            Height = reader.ReadDouble(),
                            H1 = reader.ReadDouble(),
                            H2 = reader.ReadDouble(),
                            T1 = reader.ReadInt32(),
                            T2 = reader.ReadInt32(),
                            Ah = reader.ReadInt32()
                        };
                        // The first stored mass and the later endMassRaw field are combined into
                        // StartMass and EndMass further down rather than stored as read.
                        ushort startMassRaw = reader.ReadUInt16();
                        wkMassPeakTbl.IdNo = reader.ReadInt16();
                        wkMassPeakTbl.Offset = reader.ReadInt32();
                        wkMassPeakTbl.CalculatedSi = reader.ReadInt16();
                        wkMassPeakTbl.EventNo = reader.ReadInt16();
                        reader.ReadBytes(2);
                        wkMassPeakTbl.BasePeakMassRaw = reader.ReadInt16();
                        wkMassPeakTbl.BasePeakMass = wkMassPeakTbl.BasePeakMassRaw;
                        wkMassPeakTbl.BasePeakInt = reader.ReadInt32();
                        wkMassPeakTbl.Conc = reader.ReadDouble();
                        wkMassPeakTbl.Name = Tool.BytesToString(reader.ReadBytes(COMPNAME_LENGTH));
                        wkMassPeakTbl.SnRatio = reader.ReadDouble();
                        wkMassPeakTbl.NoiseStartTime = reader.ReadInt32();
                        wkMassPeakTbl.NoiseEndTime = reader.ReadInt32();
                        short noiseMethod = reader.ReadInt16();
                        wkMassPeakTbl.NoiseCalcMode = reader.ReadInt16();
                        reader.ReadBytes(4);
                        wkMassPeakTbl.Noise = reader.ReadDouble();
                        wkMassPeakTbl.RetIndex = reader.ReadSingle();
                        ushort endMassRaw = reader.ReadUInt16();
                        wkMassPeakTbl.Channel = reader.ReadInt16();
                        wkMassPeakTbl.DetectLimit = reader.ReadSingle();
                        wkMassPeakTbl.QuantLimit = reader.ReadSingle();

                        // Noise method numbers are mapped to ENoiseMethod, and
                        // ToWriterPeakTblForGCMS maps them back on save.
                        wkMassPeakTbl.NoiseCalcMethod = ConvertNoiseMethodLcms(noiseMethod);
                        // A nonzero second mass marks a pair: StartMass takes
                        // Tool.ConvertAmuUnitFromGCMS of the second mass and EndMass that of the
                        // first, negated; e.g. stored 100 then 50 give StartMass from 50 and
                        // EndMass minus the value from 100. With the second mass 0, StartMass
                        // comes from the first and EndMass is 0.
                        wkMassPeakTbl.StartMass = 0 < endMassRaw ? Tool.ConvertAmuUnitFromGCMS(endMassRaw) : Tool.ConvertAmuUnitFromGCMS(startMassRaw);
                        // The Raw fields copy the converted values, so ConvertMZsTo2dps later
                        // starts from converted numbers rather than the stored ones.
                        wkMassPeakTbl.StartMassRaw = wkMassPeakTbl.StartMass;
                        wkMassPeakTbl.EndMass = 0 < endMassRaw ? Tool.ConvertAmuUnitFromGCMS(startMassRaw) * -1 : 0;
                        wkMassPeakTbl.EndMassRaw = wkMassPeakTbl.EndMass;

                        _peakTableListForGcms.Add(wkMassPeakTbl);
                    }
                }
                result = IoModuleResult.S_OK;
            }
            catch (Exception)
            {
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        /// <summary>
        /// Version情報を返す(LoadPeakInfo() 系で読み込み)
        /// </summary>
        /// <returns>version</returns>
        public short GetStreamInfoVersion()
        {
            // Returns the header version from the last LoadPeakInfo or LoadPeakInfoOld; before
            // either, _gcmsCompPkInfo is null and this throws NullReferenceException.
            return _gcmsCompPkInfo.version;
        }

        /// <summary>
        /// PeakData Old データの新フォーマットへ変換
        /// </summary>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL </returns>
        public IoModuleResult ConvertPeakDataOldToNew()
        {
            IoModuleResult result = IoModuleResult.S_OK;

            // Builds _peakTableListForGcms from the old-format lists, so LoadPeakInfoOld for
            // total_peaks, LoadPeakDataOldFromStream and optionally LoadPeakDataOldFromStreamEx
            // must run first; SetPeakDataForGcms then turns the list into entries.
            DeleteAllPeakTblLocal();

            _peakTableListForGcms = new List<MassPeakTable>();

            if (_peakTableListForGcms == null)
            {
                return IoModuleResult.E_OUTOFMEMORY;
            }

            if (0 > _gcmsPeakDataOld.Count)
            {
                return IoModuleResult.S_OK;
            }

            // Loops up to total_peaks and indexes both old lists by the same i, so each list must
            // hold at least that many items.
            for (int i = 0; i < _gcmsCompPkInfo.total_peaks; i++)
            {
                var peakTbl = new MassPeakTable();
                /* 本体状況フラグ 処理中はこれを使う */
                peakTbl.PeakFlag = _gcmsPeakDataOld[i].flag;
                peakTbl.Rt = _gcmsPeakDataOld[i].rt;
                peakTbl.Area = _gcmsPeakDataOld[i].area;
                peakTbl.Height = _gcmsPeakDataOld[i].hight;
                peakTbl.H1 = _gcmsPeakDataOld[i].h1;
                peakTbl.H2 = _gcmsPeakDataOld[i].h2;
                peakTbl.T1 = _gcmsPeakDataOld[i].t1;
                peakTbl.T2 = _gcmsPeakDataOld[i].t2;
                peakTbl.Ah = _gcmsPeakDataOld[i].ah;
                /* StartMass */
                peakTbl.StartMass = Tool.ConvertAmuUnitFromGCMS((ushort)_gcmsPeakDataOld[i].mass);
                peakTbl.StartMassRaw = peakTbl.StartMass;
                peakTbl.IdNo = _gcmsPeakDataOld[i].idpk;
                peakTbl.Offset = _gcmsPeakDataOld[i].offset;
                peakTbl.CalculatedSi = _gcmsPeakDataOld[i].calculated_si;
                peakTbl.EventNo = _gcmsPeakDataOld[i].eventNo;
                peakTbl.BasePeakMass = _gcmsPeakDataOld[i].base_peak_mass;
                peakTbl.BasePeakInt = _gcmsPeakDataOld[i].base_peak_int;
                peakTbl.Conc = _gcmsPeakDataOld[i].concpk;
                peakTbl.Name = _gcmsPeakDataOld[i].name;

                // Extended data is used only when that list is non-empty, then indexed by the same
                // i; _gcmsRetIndex is overwritten per row, so after the loop it holds the value
                // from the last row.
                if (_gcmsPeakDataExOld != null && 0 < _gcmsPeakDataExOld.Count)
                {
                    peakTbl.SnRatio = _gcmsPeakDataExOld[i].sn;
                    peakTbl.NoiseStartTime = (int)_gcmsPeakDataExOld[i].noiseStartTime;
                    peakTbl.NoiseEndTime = (int)_gcmsPeakDataExOld[i].noiseEndTime;
                    peakTbl.NoiseCalcMethod = ConvertNoiseMethodLcms(_gcmsPeakDataExOld[i].noiseCalcMethod);
                    peakTbl.NoiseCalcMode = _gcmsPeakDataExOld[i].noiseCalcMode;
                    peakTbl.Noise = _gcmsPeakDataExOld[i].noise;
                    _gcmsRetIndex = _gcmsPeakDataExOld[i].retIndex;
                }

                /* EndMass */
                peakTbl.EndMass = 0;
                peakTbl.Channel = 0;

                _peakTableListForGcms.Add(peakTbl);
            }

            return result;
        }

        /// <summary>
        /// StreamInfoとStreamDataへの書き込み
        /// </summary>
        /// <param name="streamInfo"> ウィンドウ情報ストリーム </param>
        /// <param name="streamInfoOld"> GCMS用[_massPeakListOffset]書き込み用ストリーム </param>
        /// <param name="streamData"> GCMS用[_massPeakList]書き込み用ストリーム </param>
        /// <param name="streamV270"> V270のRawdata更新時に使用する書き込み先ストリーム </param>
        /// <param name="compMax"> 最大化合物数 </param>
        /// <returns> 成功:SLError.S_OK/失敗:SLError.E_FAIL </returns>
        internal IoModuleResult SavePeakDataForGcms(IStream streamInfo, IStream streamInfoOld, IStream streamData, IStream streamV270, short compMax)
        {
            // Both the info and data streams are required; when there are no entries at all
            // nothing is written and S_OK is returned.
            if (streamInfo == null || streamData == null)
            {
                return IoModuleResult.E_FAIL;
            }

            if (_massPeakTblLocalList == null || 0 >= _massPeakTblLocalList.Count)
            {
                return IoModuleResult.S_OK;
            }

            // 戻り値用
            IoModuleResult result = IoModuleResult.E_FAIL;

            // Peak情報の初期化
            GcmsCompPkInfo gcmsCompPkInfo = new GcmsCompPkInfo();
            // A fresh header is built from the dictionary rather than from _gcmsCompPkInfo: id_max
            // is compMax with one GcmsPkInfo slot per ID, so every entry's ID must lie between 1
            // and compMax or the slot access below throws and the save ends as E_FAIL.
            gcmsCompPkInfo.index = new ushort[CompMaxGcms];
            gcmsCompPkInfo.id_max = compMax;
            gcmsCompPkInfo.tent_peaks = 0;
            gcmsCompPkInfo.pkInfoList = new List<GcmsPkInfo>(compMax);
            for (int i = 0; i < compMax; i++)
            {
                GcmsPkInfo pkInfo = new GcmsPkInfo();
                gcmsCompPkInfo.pkInfoList.Add(pkInfo);
                gcmsCompPkInfo.pkInfoList[i].ind_pkno = new ushort[5];
            }

            try
            {

                if (0 < _massPeakTblLocalList.Count)
                {
                    using (MemoryStream mem = new MemoryStream())
                    {
                        using (BinaryWriter Writer = new BinaryWriter(mem))
                        {
                            short beforeId = 0;

                            // Rows are written in dictionary order; for SetPeakDataForGcms to read
                            // them back, entries of one ID must come together, RefIon 0 first and
                            // then 1 to 5 in order, which depends on the GCMS comparer.
                            foreach (KeyValuePair<string, MassPeakTblLocal> tbl in _massPeakTblLocalList)
                            {
                                // Entries without rows are skipped entirely, so their ID keeps
                                // index 0 and zero counts unless another entry of that ID has
                                // rows.
                                if (0 < tbl.Value.PeakList.Count)
                                {
                                    short index;

                                    for (int i = 0; i < tbl.Value.PeakList.Count; i++)
                                    {
                                        var peakTbl = tbl.Value.PeakList[i];

                                        ushort endMass = 0;
                                        ushort mass;
                                        // A negative EndMass marks a mass pair as built by
                                        // LoadPeakTblForGcms. The two values are passed swapped
                                        // into the writer's mass and mrmMass, so a pair StartMass
                                        // s, EndMass -e writes e in the first slot and s in the
                                        // later one, and a single mass s writes s first and 0
                                        // later, which is what the loader expects.
                                        if (0 > peakTbl.EndMass)
                                        {
                                            mass = Tool.ConvertAmuUnitToGCMS(peakTbl.StartMass);
                                            endMass = Tool.ConvertAmuUnitToGCMS(peakTbl.EndMass * -1); // 付与時に-1して付与されているので打ち消しの-1を行う
                                        }
                                        else
                                        {
                                            mass = 0;
                                            endMass = Tool.ConvertAmuUnitToGCMS(peakTbl.StartMass);
                                        }
                                        ToWriterPeakTblForGCMS(Writer, peakTbl, endMass, mass);
                                        // total_peaks counts every row written, including rows of
                                        // entries whose RefIon is outside 0 to 5.
                                        gcmsCompPkInfo.total_peaks++;
                                    }

                                    // IDs are 1-origin, so ID n uses slot n - 1 in pkInfoList and
                                    // index.
                                    index = (short)(tbl.Value.ID - 1);

                                    // Ion情報は名前が付いているものがあり、
                                    // それを反映して特異的にハードコーディングしている。
                                    if (0 == tbl.Value.RefIon)
                                    {
                                        // RefIon 0 rows add to both the ID total and the target
                                        // count; RefIon 1 to 5 rows add to the ID total and set
                                        // the matching ind_pkno slot, assigned rather than added.
                                        // Rows of other RefIon values are written but counted
                                        // nowhere in the header.
                                        gcmsCompPkInfo.pkInfoList[index].id_pkno += (ushort)tbl.Value.PeakList.Count;
                                        gcmsCompPkInfo.pkInfoList[index].targ_pkno += (ushort)tbl.Value.PeakList.Count;
                                    }
                                    else if (1 == tbl.Value.RefIon  // 強度比対標準物質
                                        || 2 == tbl.Value.RefIon    // 保持時間対標準物質
                                        || 3 == tbl.Value.RefIon    // 保持時間対その他の化合物
                                        || 4 == tbl.Value.RefIon    // Uracil
                                        || 5 == tbl.Value.RefIon)   // TempHarmonization
                                    {
                                        short ionIndex = (short)(tbl.Value.RefIon - 1);
                                        gcmsCompPkInfo.pkInfoList[index].id_pkno += (ushort)tbl.Value.PeakList.Count;
                                        gcmsCompPkInfo.pkInfoList[index].ind_pkno[ionIndex] = (ushort)tbl.Value.PeakList.Count;
                                    }

                                    // 1 値づくり
                                    if (0 == gcmsCompPkInfo.index[beforeId])
                                    {
                                        // index holds each ID's 1-origin start row. e.g. ID 1 with
                                        // 3 target and 2 RefIon 1 rows, then ID 2: ID 1 gets 1
                                        // because index[0] is still 0, its RefIon 1 entry changes
                                        // nothing, and ID 2 gets 1 + 5 = 6.
                                        gcmsCompPkInfo.index[index] = 1;
                                        beforeId = index;
                                    }
                                    // 2 IDが前回と違えば
                                    else if (beforeId != index)
                                    {
                                        // The previous ID's id_pkno is final here only if all its
                                        // entries came before this one, which is the ordering rule
                                        // noted above.
                                        gcmsCompPkInfo.index[index] = (ushort)(gcmsCompPkInfo.index[beforeId] + gcmsCompPkInfo.pkInfoList[beforeId].id_pkno);
                                        beforeId = index;
                                    }
                                }
                            }
                            result = CompoundFile.WriteStream(streamData, mem.ToArray());
                        }
                    }
                    // The V270 stream is optional; it receives the shorter record from
                    // ToWriterPeakTblV270ForGCMS for every row, in the same order as the data
                    // stream.
                    if (streamV270 != null)
                    {
                        using (MemoryStream mem = new MemoryStream())
                        {
                            using (BinaryWriter Writer = new BinaryWriter(mem))
                            {
                                // PeakTable (V2.7.0)
                                foreach (KeyValuePair<string, MassPeakTblLocal> tbl in _massPeakTblLocalList)
                                {
                                    MassPeakTblLocal wk_MassPeakTblLocal = tbl.Value;

                                    for (int j = 0; j < wk_MassPeakTblLocal.PeakList.Count; j++)
                                    {
                                        MassPeakTable peakTbl = wk_MassPeakTblLocal.PeakList[j];

                                        ToWriterPeakTblV270ForGCMS(Writer, peakTbl);
                                    }
                                }
                                IoModuleResult writeResult = CompoundFile.WriteStream(streamV270, mem.ToArray());
                                // Later writes replace result only while it still reports success,
                                // so the first failing write decides the returned code.
                                if (Tool.Succeeded(result))
                                {
                                    result = writeResult;
                                }
                            }
                        }
                    }
                }

                // GCMS GCMS_MASS_PEAKTBL_INFO
                using (MemoryStream mem = new MemoryStream())
                {
                    using (BinaryWriter Writer = new BinaryWriter(mem))
                    {
                        // Version 3 header as LoadPeakInfo reads it; id_max also fills the second
                        // short that the loader skips.
                        Writer.Write((short)3);//VERSION
                        Writer.Write(gcmsCompPkInfo.id_max);
                        Writer.Write(gcmsCompPkInfo.total_peaks);
                        Writer.Write(IsPeakPicking ? (short)1 : (short)0);
                        Writer.Write(gcmsCompPkInfo.id_max);            // CompMax
                        // All CompMaxGcms slots are written, and slots of IDs without rows stay 0.
                        for (int i = 0; i < CompMaxGcms; i++)
                        {
                            Writer.Write(gcmsCompPkInfo.index[i]);
                        }
                        Writer.Write(gcmsCompPkInfo.tent_peaks);
                        Writer.Write(new byte[6]);      // パディング

                        // v2 => v3への変更箇所
                        for (int i = 0; i < gcmsCompPkInfo.id_max; i++)
                        {
                            // Each per-ID record starts with its own version short, which
                            // LoadPeakInfo skips; tent_peaks is 0, so the loader's id_max +
                            // tent_peaks equals the id_max records written here.
                            Writer.Write((short)3);    // Version3
                            Writer.Write(gcmsCompPkInfo.pkInfoList[i].id_pkno);
                            Writer.Write(gcmsCompPkInfo.pkInfoList[i].targ_pkno);
                            for (int j = 0; j < 5; j++)
                            {
                                Writer.Write(gcmsCompPkInfo.pkInfoList[i].ind_pkno[j]);
                            }
                            Writer.Write(new byte[2]);
                            Writer.Write(new byte[22]);
                        }
                        IoModuleResult writeResult = CompoundFile.WriteStream(streamInfo, mem.ToArray());
                        if (Tool.Succeeded(result))
                        {
                            result = writeResult;
                        }
                    }
                }

                // GCMS旧フォーマット
                using (MemoryStream mem = new MemoryStream())
                {
                    using (BinaryWriter Writer = new BinaryWriter(mem))
                    {
                        // The old layout is written from the same counts; only the first
                        // CompMaxOldGcms (1000) index slots fit, and the version 2 placed after
                        // tent_peaks is what IsReadableForGcmsOld accepts.
                        Writer.Write(gcmsCompPkInfo.total_peaks);
                        Writer.Write(IsPeakPicking ? (short)1 : (short)0);
                        Writer.Write(gcmsCompPkInfo.id_max);
                        for (int i = 0; i < CompMaxOldGcms; i++)
                        {
                            Writer.Write(gcmsCompPkInfo.index[i]);
                        }
                        Writer.Write(gcmsCompPkInfo.tent_peaks);
                        Writer.Write((short)2);//VERSION
                        Writer.Write(new byte[6]);      // パディング

                        for (int i = 0; i < gcmsCompPkInfo.id_max; i++)
                        {
                            Writer.Write(gcmsCompPkInfo.pkInfoList[i].id_pkno);
                            Writer.Write(gcmsCompPkInfo.pkInfoList[i].targ_pkno);
                            for (int j = 0; j < 5; j++)
                            {
                                Writer.Write(gcmsCompPkInfo.pkInfoList[i].ind_pkno[j]);
                            }
                            Writer.Write(new byte[2]);
                            // 24 padding bytes here against 22 in the current layout, because the
                            // current record spends 2 bytes on its leading version.
                            Writer.Write(new byte[24]);
                        }
                        IoModuleResult writeResult = CompoundFile.WriteStream(streamInfoOld, mem.ToArray());
                        if (Tool.Succeeded(result))
                        {
                            result = writeResult;
                        }
                    }
                }

            }
            catch (Exception)
            {
                // An exception after some streams were written leaves those writes in place while
                // the result becomes E_FAIL.
                result = IoModuleResult.E_FAIL;
            }

            return result;
        }

        /// <summary>
        /// GCMS バージョン2のPeak情報の書き込み
        /// </summary>
        /// <param name="Writer">Binaryファイルライター</param>
        /// <param name="peakTbl">ピーク情報</param>
        /// <param name="mass">開始m/z値</param>
        /// <param name="mrmMass">終了m/z値</param>
        internal void ToWriterPeakTblForGCMS(BinaryWriter Writer, MassPeakTable peakTbl, ushort mass, ushort mrmMass)
        {
            /* 本体状況フラグ 処理中はこれを使う */
            Writer.Write(peakTbl.PeakFlag);
            // Writes one 256-byte record in the layout LoadPeakTblForGcms reads; mass fills the
            // first mass slot and mrmMass the later one, and SavePeakDataForGcms decides which
            // value goes where.
            Writer.Write(peakTbl.Rt);
            Writer.Write(peakTbl.Area);
            Writer.Write(peakTbl.Height);
            Writer.Write(peakTbl.H1);
            Writer.Write(peakTbl.H2);
            Writer.Write(peakTbl.T1);
            Writer.Write(peakTbl.T2);
            // Ah is truncated to int because the stored field has 4 bytes.
            Writer.Write((int)peakTbl.Ah);
            Writer.Write(mass);
            Writer.Write(peakTbl.IdNo);
            Writer.Write(peakTbl.Offset);
            Writer.Write(peakTbl.CalculatedSi);
            Writer.Write(peakTbl.EventNo);
            Writer.Write(new byte[2]);
            // BasePeakMass, not BasePeakMassRaw, is written here, narrowed to short.
            Writer.Write((short)peakTbl.BasePeakMass);
            Writer.Write(peakTbl.BasePeakInt);
            Writer.Write(peakTbl.Conc);
            Writer.Write(Tool.StringToBytes(peakTbl.Name, COMPNAME_LENGTH));
            Writer.Write(peakTbl.SnRatio);
            Writer.Write(peakTbl.NoiseStartTime);
            Writer.Write(peakTbl.NoiseEndTime);
            // The noise method goes through the inverse of ConvertNoiseMethodLcms, so the three
            // known methods keep their stored numbers.
            short noiseCalcMethod = ConvertNoiseMethodGcms(peakTbl.NoiseCalcMethod);
            Writer.Write(noiseCalcMethod);
            Writer.Write(peakTbl.NoiseCalcMode);
            Writer.Write(new byte[4]);
            Writer.Write(peakTbl.Noise);
            // The RetIndex slot is written as 0, so a RetIndex read by LoadPeakTblForGcms is not
            // stored back.
            Writer.Write(0.0f);
            Writer.Write(mrmMass);
            Writer.Write(peakTbl.Channel);
            // DetectLimit and QuantLimit are stored as 4-byte floats, so double precision beyond
            // float is dropped on save.
            Writer.Write((float)peakTbl.DetectLimit);
            Writer.Write((float)peakTbl.QuantLimit);
        }


        /// <summary>
        /// GCMS バージョン2のAreaピーク情報の書き込み
        /// </summary>
        /// <param name="Writer">Binaryファイルライター</param>
        /// <param name="peakTbl">ピーク情報</param>
        internal void ToWriterPeakTblV270ForGCMS(System.IO.BinaryWriter Writer, MassPeakTable peakTbl)
        {
            // Writes 208 bytes with the same field order and size as the records
            // LoadPeakDataOldFromStream reads, with EndMass cast to ushort in the mass slot and no
            // noise fields.
            Writer.Write(peakTbl.PeakFlag);
            Writer.Write(peakTbl.Rt);
            Writer.Write(peakTbl.Area);
            Writer.Write(peakTbl.Height);
            Writer.Write(peakTbl.H1);
            Writer.Write(peakTbl.H2);
            Writer.Write(peakTbl.T1);
            Writer.Write(peakTbl.T2);
            Writer.Write((int)peakTbl.Ah);
            Writer.Write((ushort)(peakTbl.EndMass));
            Writer.Write(peakTbl.IdNo);
            Writer.Write(peakTbl.Offset);
            Writer.Write(peakTbl.CalculatedSi);
            Writer.Write(peakTbl.EventNo);
            Writer.Write(new byte[2]);
            Writer.Write((short)peakTbl.BasePeakMass);
            Writer.Write(peakTbl.BasePeakInt);
            Writer.Write(peakTbl.Conc);
            Writer.Write(Tool.StringToBytes(peakTbl.Name, COMPNAME_LENGTH));
        }

        /// <summary>
        /// GCMSのみ: PeakData クロマトグラムデータをセット(マススペクトルはNULL)<br />
        /// </summary>
        /// <returns>常にS_OK</returns>
        public IoModuleResult SetPeakDataForGcms()
        {
            // Only GCMS objects may be rebuilt this way, since the dictionary below is always
            // created with the GCMS comparer.
            if (_massType != MassType.GCMS)
            {
                throw new InvalidOperationException(string.Format(
                    "_massType is {0}. This method must only be called for GCMSsolution data", _massType));
            }

            IoModuleResult result = IoModuleResult.S_OK;
            // Replaces the dictionary outright; it needs _gcmsCompPkInfo from LoadPeakInfo or
            // LoadPeakInfoOld and _peakTableListForGcms from LoadPeakTblForGcms or
            // ConvertPeakDataOldToNew.
            _massPeakTblLocalList = new SortedDictionary<string, MassPeakTblLocal>(new GcmssolutionMassPeakTblComparer());

            for (int index = 0; index < _gcmsCompPkInfo.id_max; index++)
            {
                MassPeakTblLocal targetPeakList = new MassPeakTblLocal();
                targetPeakList.ID = (short)(index + 1);
                targetPeakList.RefIon = 0;
                // index[index] is the ID's 1-origin start row and targ_pkno its target row count;
                // e.g. index 6 with targ_pkno 3 takes list rows 5, 6 and 7. An index of 0 yields
                // negative positions, which the check below skips.
                int totalCount = _gcmsCompPkInfo.index[index] - 1 + _gcmsCompPkInfo.pkInfoList[index].targ_pkno;
                for (int i = _gcmsCompPkInfo.index[index] - 1; i < totalCount; i++)
                {
                    if (0 <= i)
                    {
                        targetPeakList.PeakList.Add(_peakTableListForGcms[i]);
                    }
                }
                // The target entry is stored even without rows, so every ID from 1 to id_max gets
                // an entry with RefIon 0; rows are shared by reference with the flat list.
                _massPeakTblLocalList[targetPeakList.ToKey()] = targetPeakList;

                //IONは0を抜かして追加
                for (int ionOrder = 0; ionOrder < 5; ionOrder++)
                {
                    // Reference-ion runs follow the target run directly, in order 1 to 5, each
                    // ind_pkno rows long; e.g. after rows 5 to 7, ind_pkno[0] of 2 takes rows 8
                    // and 9 as RefIon 1. Slots holding 0 get no entry.
                    if (0 < _gcmsCompPkInfo.pkInfoList[index].ind_pkno[ionOrder])
                    {
                        MassPeakTblLocal ionList = new MassPeakTblLocal();
                        ionList.ID = (short)(index + 1);
                        ionList.RefIon = (short)(ionOrder + 1);
                        int indtotalCount = totalCount + _gcmsCompPkInfo.pkInfoList[index].ind_pkno[ionOrder];
                        for (int i = totalCount; i < indtotalCount; i++)
                        {
                            ionList.PeakList.Add(_peakTableListForGcms[i]);
                        }
                        totalCount = indtotalCount;
                        _massPeakTblLocalList[ionList.ToKey()] = ionList;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// GC/MSの旧フォーマットがロード可能かどうか
        /// </summary>
        /// <param name="streamInfo"> ウィンドウ情報ストリーム </param>
        /// <returns> true=ロード可能/false=ロード不可能 </returns>
        internal bool IsReadableForGcmsOld(IStream streamInfo)
        {
            bool result = false;

            if (streamInfo != null)
            {
                try
                {
                    using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(streamInfo))))
                    {
                        // Skips the old header's total, flag, id_max, the CompMaxOldGcms index
                        // slots and tent_peaks to reach the version short, which must be 2 or
                        // less.
                        reader.ReadUInt16();
                        reader.ReadInt16();
                        reader.ReadInt16();
                        for (int i = 0; i < CompMaxOldGcms; i++)
                        {
                            reader.ReadUInt16();
                        }
                        reader.ReadInt16();

                        _streamInfoVersion = reader.ReadInt16();
                        if (_streamInfoVersion <= 2)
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
                // 与えられていないなら、ok
                result = true;
            }

            return result;
        }

        /// <summary>
        /// GC/MSがロード可能かどうか
        /// </summary>
        /// <param name="streamInfo"> ウィンドウ情報ストリーム </param>
        /// <returns> true=ロード可能/false=ロード不可能 </returns>
        internal bool IsReadableForGcms(IStream streamInfo)
        {
            bool result = false;

            if (streamInfo != null)
            {
                try
                {
                    using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(streamInfo))))
                    {
                        // The current layout puts the version first and only 3 is accepted; like
                        // the old-format probe, a null stream counts as readable and a read
                        // failure as not.
                        _streamInfoVersion = reader.ReadInt16();
                        if (3 == _streamInfoVersion)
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
                // 与えられていないなら、ok
                result = true;
            }

            return result;
        }

        /// <summary>
        /// GCMSのノイズ取得方法を、内部定義に変換する
        /// </summary>
        /// <param name="noiseMethod">GCMSのノイズ取得方法</param>
        /// <returns>内部のノイズ取得方法</returns>
        internal ENoiseMethod ConvertNoiseMethodLcms(short noiseMethod)
        {
            // Stored 1 maps to eRMS and 2 to ePeakToPeak; 0, negatives and anything above 2 map to
            // eASTM, so an unknown stored value such as 7 is written back as 0.
            if (1 > noiseMethod)
            {
                return ENoiseMethod.eASTM;
            }
            else if (1 == noiseMethod)
            {
                return ENoiseMethod.eRMS;
            }
            else if (2 == noiseMethod)
            {
                return ENoiseMethod.ePeakToPeak;
            }

            return ENoiseMethod.eASTM;
        }

        /// <summary>
        /// 内部定義をGCMSのノイズ取得方法に変換する
        /// </summary>
        /// <param name="noiseMethod">内部のノイズ取得方法</param>
        /// <returns>GCMSのノイズ取得方法GCMS用に数値を返す</returns>
        internal short ConvertNoiseMethodGcms(ENoiseMethod noiseMethod)
        {
            // Inverse of ConvertNoiseMethodLcms: eRMS gives 1, eASTM 0, ePeakToPeak 2, and any
            // other enum value 0.
            if (ENoiseMethod.eRMS == noiseMethod)
            {
                return 1;
            }
            else if (ENoiseMethod.eASTM == noiseMethod)
            {
                return 0;
            }
            else if (ENoiseMethod.ePeakToPeak == noiseMethod)
            {
                return 2;
            }

            return 0;
        }

        /// <summary>
        /// クロマトのSegmentを補完する
        /// </summary>
        /// <param name="massRawData">クロマデータ</param>
        /// <returns>成功:SLError.S_OK/失敗:SLError.S_FALSE</returns>
        internal IoModuleResult ComplementDataForGcms(MassRawDataObject massRawData)
        {
            // With no raw data nothing changes and S_OK is returned; otherwise each GCMS row gets
            // the segment massRawData reports for its retention time, so the flat list must
            // already be built.
            if (massRawData == null)
            {
                return IoModuleResult.S_OK;
            }

            IoModuleResult result = IoModuleResult.S_OK;
            short segment = 0;
            foreach (MassPeakTable tp in _peakTableListForGcms)
            {
                result = massRawData.RTimeToSegment(out segment, tp.Rt);
                if (Tool.Failed(result))
                {
                    // On the first failing lookup that row gets segment 1 and the loop stops,
                    // leaving later rows with their previous Segment, and S_FALSE is returned.
                    result = IoModuleResult.S_FALSE;
                    tp.Segment = 1;
                    break;
                }
                tp.Segment = segment;
            }

            return result;
        }

        /// <summary>
        /// 値コピー
        /// </summary>
        /// <param name="fromObj">コピー元の本体</param>
        /// <returns>成功:SLError.S_OK/失敗:SLError.E_OUTOFMEMORY</returns>
        internal IoModuleResult ShallowCopyFrom(PeakTableObject fromObj)
        {
            // Copies the source's entries under their keys into a dictionary built with this
            // object's comparer; the MassPeakTblLocal objects themselves are shared, so editing an
            // entry through either object affects both. When the source has no dictionary this
            // object ends with none.
            ClearContents();
            if (fromObj._massPeakTblLocalList != null)
            {
                if (MassType.GCMS == _massType)
                {
                    _massPeakTblLocalList = new SortedDictionary<string, MassPeakTblLocal>(new GcmssolutionMassPeakTblComparer());
                }
                else
                {
                    _massPeakTblLocalList = new SortedDictionary<string, MassPeakTblLocal>(new LabSolMassPeakTblComparer());
                }

                KeyValuePair<string, MassPeakTblLocal>[] kvpairs = new KeyValuePair<string, MassPeakTblLocal>[fromObj._massPeakTblLocalList.Count];
                // The pairs are copied into an array and then added one by one; Add throws if two
                // source keys compare equal under this object's comparer.
                fromObj._massPeakTblLocalList.CopyTo(kvpairs, 0);
                foreach (KeyValuePair<string, MassPeakTblLocal> pair in kvpairs)
                {
                    _massPeakTblLocalList.Add(pair.Key, pair.Value);
                }

                if (_massPeakTblLocalList == null)
                {
                   return IoModuleResult.E_OUTOFMEMORY;
                }
            }
            // IsPeakPicking is copied, while IsModified and the GCMS-only fields keep this
            // object's values.
            IsPeakPicking = fromObj.IsPeakPicking;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Returns a new list holding the stored entries in dictionary order; the entries are
        /// shared, not cloned, and the dictionary must exist.
        /// </summary>
        internal IoModuleResult GetPeakTblLocalList(out List<MassPeakTblLocal> massPeakTblLocalList)
        {
            massPeakTblLocalList = new List<MassPeakTblLocal>();
            foreach (MassPeakTblLocal val in _massPeakTblLocalList.Values)
            {
                massPeakTblLocalList.Add(val);
            }

            return IoModuleResult.S_OK;
        }
    }
}
