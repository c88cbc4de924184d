/*
 * Keeps identification entries as a map from compound id to a list of MassIdentTable objects, and
 * moves that map to and from binary storage streams. On the GCMS path, LoadIdentTbl_forGCMS reads
 * up to three named streams with different layouts and picks one. It lifts that stream to the
 * S_IDENT_TBL layout and expands its peak_no/index arrays into the map. SaveIdentTbl_forGCMS packs
 * the map back into S_IDENT_TBL and writes it along with down-converted V410 and old copies. The
 * LCMS path reads and writes one caller-supplied stream, with its own record layout, directly into
 * and out of the map. Callers change the map through the Set/Get/Copy methods, and the GCMS save
 * writes nothing unless SetModifiedFlag was called.
 */
namespace Calvetix.LabSolutions.IO.MassDataProc
{
    using LssStgObject = Calvetix.LabSolutions.IO.Generic.LssStgObject;
    using CompoundFile = Calvetix.LabSolutions.IO.Generic.CompoundFile;
    using IoModuleResult = Calvetix.LabSolutions.IO.Generic.IoModuleResult;
    using Tool = Calvetix.LabSolutions.IO.Generic.Tool;

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices.ComTypes;

    using Calvetix.LabSolutions.IO.Generic;
    using Calvetix.LabSolutions.IO.Generic.Param.MS;

    /// <summary>
    /// IdentTableを管理するクラスです。
    /// </summary>
    internal class IdentTableObject
    {
        /// <summary>
        /// S_IDENT_TBLのフォーマットを定義します。
        /// </summary>
        private enum IdentTableStreamFormat
        {
            /// <summary>フォーマットは未定義です。</summary>
            NOT_DEFINE = -1,
            /// <summary>S_IDENT_TBLのフォーマットです。</summary>
            NEW_FORMAT = 0,
            /// <summary>S_IDENT_TBL_V410のフォーマットです。</summary>
            V410_FORMAT = 1,
            /// <summary>S_IDENT_TBL_OLDのフォーマットです。</summary>
            OLD_FORMAT = 2,
        }
        /// <summary>
        /// Number of peak_no and index slots in the S_IDENT_TBL layout, so compound ids 1 to 4000
        /// can be addressed. The V410 and old layouts carry only IdentCompMaxGcmsOld slots, and
        /// conversions between the layouts copy only that shorter prefix.
        /// </summary>
        private static readonly int IdentCompMaxGcms = 4000;//1000->4000
        private static readonly int IdentCompMaxGcmsOld = 1000;

        /// <summary>
        /// IdentTblのバージョンです。読み込み時にバージョン確認するのでデフォルト値はバージョンの最大値を設定しておきます。
        /// </summary>
        private short _IdentTableVersion = IdentTableObject.IDENT_TABLE_VERSION;

        /// <summary>
        /// IdentのバージョンですIdentが存在している場合はその値、存在していない場合はIdentTblの値を設定します。
        /// </summary>
        private short _IdentVersion = IdentTableObject.IDENT_TABLE_VERSION;

        #region LCMS
        /// <summary>
        /// Upper id bound for the LCMS save loop that writes records, walked from id 1 upward in
        /// order. IdentCompMaxLcmsOld is the slot count assumed when an LCMS stream reports a
        /// version below MASS_IDENT_TBL_V1.
        /// </summary>
        private static readonly int IdentCompMaxLcms = 4000;//1000->4000
        private static readonly int IdentCompMaxLcmsOld = 1000;
        /// <summary>
        /// Cap on entries kept per compound when an LCMS stream is read; a compound whose peak_no
        /// is 8 still gets only its first 5 records.
        /// </summary>
        private static readonly int IdentTblMaxEachComp = 5;

        /// <summary>
        /// Version written into S_IDENT_TBL headers and records. Loaded table versions below it are
        /// raised to it. ConvertToDictionary uses the full IdentCompMaxGcms slot range only when
        /// the table version is at least this value.
        /// </summary>
        private static readonly short IDENT_TABLE_VERSION = 3;

        /// <summary>
        /// Maps a compound id to its identification entries. Null means nothing has been loaded or
        /// set; ClearContents returns the map to null, while DeleteIdentTblAll leaves an empty map.
        /// GCMS and LCMS packing treat keys as ids starting at 1, with slot i holding id i+1.
        /// </summary>
        private Dictionary<Int16, List<MassIdentTable>> _massIdentTableMap;

        /// <summary>
        /// Set only by SetModifiedFlag and cleared only by ClearModifiedFlag. None of the
        /// map-changing methods here touch it, so callers must set it after edits or
        /// SaveIdentTbl_forGCMS writes nothing.
        /// </summary>
        internal bool IsModified { get; private set; }
        /// <summary>
        /// True whenever the map exists, even when it is empty. It turns true after any load, set
        /// or copy that creates the map, and false after ClearContents.
        /// </summary>
        internal bool IsLoading
        {
            get
            {
                if (this._massIdentTableMap == null)
                {
                    return false;
                }

                return true;
            }
        }
        /// <summary>
        /// Mass type passed to Tool.ConvertToInstPrecisionMass by ConvertMZsTo2dps; change it with
        /// SetMassType before that call to get masses for another type.
        /// </summary>
        private MassType _massType;

        /// <summary>
        /// ストリーム上のPeakTableのバージョンを記憶しておくメンバです
        /// </summary>
        private short _streamVersion = -1;
        #endregion LCMS

        #region CONSTANT

        /// <summary>
        /// PeakTable
        /// </summary>
        private const string STMN_IDENTPEAKTABLE = "Ident Peak Table3";

        /// <summary>
        /// PeakTable for v4.10
        /// </summary>
        private const string STMN_IDENTPEAKTABLE_V410 = "Ident Peak Table 2";

        /// <summary>
        /// PeakTable for LabSolutions
        /// </summary>
        private const string STMN_IDENTPEAKTABLE_OLD = "Ident Peak Table";

        /// <summary>
        /// PeakTableのバージョンを格納する定数
        /// </summary>
        private const short MASS_IDENT_TBL_V1 = 1;
        /// <summary>
        /// MASS_IDENT_TBL_V1 is the threshold below which an LCMS stream is read with the fixed
        /// IdentCompMaxLcmsOld slot count. MASS_IDENT_TBL_V2 is the version SaveIdentTbl_forLCMS
        /// always writes and the highest version IsReadable_forLCMS accepts.
        /// </summary>
        private const short MASS_IDENT_TBL_V2 = 2;
        private const short STREAMINFO_VERSION = 2;
        #endregion

        #region S_IDENT_TABLE構造体の定義

        /// <summary>
        /// IDENT情報の構造体
        /// </summary>
        private class S_IDENT
        {
            /// <summary>
            /// Field order matches the stream record: nVersion, two pad bytes, lr_int, mass,
            /// ar_mode, labs_ri, lrel_ri, wMRMPrecursorMass and two pad bytes, 24 bytes in all. A
            /// nonzero wMRMPrecursorMass makes ConvertToDictionary put it in StartMass and put
            /// mass, negated, in EndMass.
            /// </summary>
            public short nVersion;
            public int lr_int;
            public ushort mass;
            public short ar_mode;
            public int labs_ri;
            public int lrel_ri;
            public ushort wMRMPrecursorMass;
        }

        /// <summary>
        /// IDENT テーブルの構造体
        /// </summary>
        private class S_IDENT_TBL
        {
            /// <summary>
            /// The stream header is nVersion, wSize, ident_total and six pad bytes, followed by
            /// IdentCompMaxGcms peak_no values, as many index values, and then ident_total S_IDENT
            /// records. For slot i, peak_no[i] counts the records of compound id i+1 and index[i]
            /// is the 1-based position of its first record; zero in either means the compound has
            /// no entries.
            /// </summary>
            public short nVersion;
            public short wSize;
            public short ident_total;
            public short[] peak_no;
            public ushort[] index;
            public S_IDENT[] ident;
        }

        /// <summary>
        /// IDENT情報の構造体
        /// </summary>
        private class S_IDENT_V410
        {
            /// <summary>
            /// Same record as S_IDENT without nVersion and its padding: lr_int, mass, ar_mode,
            /// labs_ri, lrel_ri, wMRMPrecursorMass and two pad bytes, 20 bytes in all.
            /// </summary>
            public int lr_int;
            public ushort mass;
            public short ar_mode;
            public int labs_ri;
            public int lrel_ri;
            public ushort wMRMPrecursorMass;
        }

        /// <summary>
        /// IDENT テーブルの構造体
        /// </summary>
        private class S_IDENT_TBL_V410
        {
            /// <summary>
            /// The header is ident_total and six pad bytes, with no version or size field. It is
            /// followed by IdentCompMaxGcmsOld peak_no and index values and then the records; each
            /// slot means the same as in S_IDENT_TBL.
            /// </summary>
            public short ident_total;
            public short[] peak_no;
            public ushort[] index;
            public S_IDENT_V410[] ident;
        }

        /// <summary>
        /// v3.10.8以前のIDENT情報の構造体
        /// </summary>
        private class S_IDENT_OLD
        {
            /// <summary>
            /// Ten-byte record of 16-bit values with no precursor mass. Intensity and both RI
            /// values are held at 1/1000 of the scale of lr_int, labs_ri and lrel_ri, as the x1000
            /// and /1000 conversions below show.
            /// </summary>
            public ushort mass;
            public ushort r_int;
            public short ar_mode;
            public ushort abs_ri;
            public ushort rel_ri;
        }

        /// <summary>
        /// IDENT テーブルの構造体
        /// </summary>
        private class S_IDENT_TBL_OLD
        {
            /// <summary>
            /// Same header and slot arrays as S_IDENT_TBL_V410; only the record type differs.
            /// </summary>
            public short ident_total;
            public short[] peak_no;
            public ushort[] index;
            public S_IDENT_OLD[] ident;
        }
        #endregion
        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal IdentTableObject(MassType massType)
        {
            // Only the mass type is set; the map stays null, so IsLoading is false until a load,
            // set or copy creates it.
            this._massType = massType;
        }
        #endregion 初期化

        /// <summary>
        /// Affects only later ConvertMZsTo2dps calls; masses already stored are not recomputed
        /// here.
        /// </summary>
        internal void SetMassType(MassType massType)
        {
            this._massType = massType;
        }

        #region 更新フラグをたてる
        /// <summary>
        /// 更新フラグをたてる
        /// 処理概要
        /// しないと保存しない。
        /// </summary>
        internal void SetModifiedFlag()
        {
            this.IsModified = true;
        }

        /// <summary>
        /// 更新フラグをクリアする
        /// </summary>
        internal void ClearModifiedFlag()
        {
            this.IsModified = false;
        }
        #endregion

		#region データのクリア
		/// <summary>
		/// データのクリア
		/// </summary>
		internal IoModuleResult ClearContents()
		{
            // Dropping the map, rather than emptying it, also turns IsLoading false; IsModified is
            // left as it is.
            if (this._massIdentTableMap != null)
            {
                this._massIdentTableMap = null;
            }
			return IoModuleResult.S_OK;
									
		}
		#endregion

        #region InAccessibleMethods
        #region LCMS用
        /// <summary>
        /// Entry point for LCMS loading; the whole map is replaced by what the stream holds.
        /// </summary>
        internal IoModuleResult LoadIdentTbl(IStream stream)
        {
            return this.LoadIdentTbl_forLCMS(stream);
        }

        /// <summary>
        /// Appends the given object itself, not a clone, to the list for compId, creating the map
        /// or the list as needed. There is no limit on list length, and duplicates are kept.
        /// </summary>
        internal IoModuleResult SetIdentTblLocal(Int16 compId, MassIdentTable identTbl)
        {
            if (this._massIdentTableMap == null)
            {
                this._massIdentTableMap = new Dictionary<short, List<MassIdentTable>>();
            }

            if (this._massIdentTableMap.ContainsKey(compId))
            {
                this._massIdentTableMap[compId].Add(identTbl);
            }
            else
            {
                List<MassIdentTable> identTblList = new List<MassIdentTable>();
                identTblList.Add(identTbl);
                this._massIdentTableMap[compId] = identTblList;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Replaces the whole list for compId with clones of the given entries, so later changes to
        /// the caller's objects do not reach the map. A null or empty list removes the id instead.
        /// </summary>
        internal IoModuleResult SetReferenceIonTbl(short compId, List<MassIdentTable> identTblList)
        {
            if (this._massIdentTableMap == null)
            {
                this._massIdentTableMap = new Dictionary<short, List<MassIdentTable>>();
            }

            if (identTblList == null || identTblList.Count == 0)
            {
                this._massIdentTableMap.Remove(compId);
            }
            else
            {
                List<MassIdentTable> newIdentTblist = new List<MassIdentTable>();
                foreach (MassIdentTable table in identTblList)
                {
                    newIdentTblist.Add(table.Clone());
                }
                this._massIdentTableMap[compId] = newIdentTblist;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Appends clones of the stored entries to the caller's list without clearing it first. An
        /// unknown compId leaves the list unchanged and still returns S_OK.
        /// </summary>
        internal IoModuleResult GetIdentTbl(List<MassIdentTable> identTblList, Int16 compId)
        {
            if (this._massIdentTableMap.ContainsKey(compId))
            {
                List<MassIdentTable> originalMassIdentTable = this._massIdentTableMap[compId];
                for (int i = 0; i < originalMassIdentTable.Count; i++)
                {
                    identTblList.Add(originalMassIdentTable[i].Clone());
                }
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Returns a fresh list holding the stored objects themselves. Editing an entry therefore
        /// changes the map directly, while adding to or removing from the returned list does not.
        /// </summary>
        internal IoModuleResult GetIdentTblRef(out List<MassIdentTable> identTblList, Int16 compId)
        {
            identTblList = new List<MassIdentTable>();
            if (this._massIdentTableMap.ContainsKey(compId))
            {
                List<MassIdentTable> originalMassIdentTable = this._massIdentTableMap[compId];
                for (int i = 0; i < originalMassIdentTable.Count; i++)
                {
                    identTblList.Add(originalMassIdentTable[i]);
                }
            }
            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Sums list lengths over all ids; lists of 2 and 3 entries give 5. A null map gives 0.
        /// This count becomes ident_total in both the GCMS and LCMS saves.
        /// </summary>
        private Int16 GetIdentTotalCount()
        {
            Int16 count = 0;

            if (this._massIdentTableMap != null)
            {
                foreach (KeyValuePair<Int16, List<MassIdentTable>> pair in this._massIdentTableMap)
                {
                    count += (Int16)pair.Value.Count;
                }
            }

            return count;
        }

        private Int16 GetIdentTblVersion()
        {
            return this._IdentTableVersion;
        }

        private Int16 GetIdentVersion()
        {
            return this._IdentVersion;
        }

        #endregion LCMS
        #endregion InAccessibleMethods

        /// <summary>
        /// Returns true when the two maps differ and false when they match, so it answers whether
        /// anything changed. Two null maps count as equal; exactly one null map counts as
        /// different.
        /// </summary>
        internal bool Compare(IdentTableObject srcObj)
        {
            if (srcObj._massIdentTableMap == null && this._massIdentTableMap == null)
            {
                return false;
            }

            if (srcObj._massIdentTableMap == null || this._massIdentTableMap == null)
            {
                // どちらかがnull
                return true;
            }

            // 自分側にあって、Copy元に無い物がいるか
            foreach (KeyValuePair<Int16, List<MassIdentTable>> pair in this._massIdentTableMap)
            {
                List<MassIdentTable> sourceList;
                // あるかどうか
                if (srcObj._massIdentTableMap.TryGetValue(pair.Key, out sourceList))
                {
                    // サイズは?
                    if (pair.Value.Count != sourceList.Count)
                    {
                        return true;
                    }

                    // Entries are compared by position, so the same entries in another order count
                    // as a difference. A true from MassIdentTable.Compare is taken to mean the
                    // pair differs.
                    for (int i = 0; i < sourceList.Count; i++)
                    {
                        if (pair.Value[i].Compare(sourceList[i]))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }

            // Copy元にあって、自分に無い物がいるか
            foreach (KeyValuePair<Int16, List<MassIdentTable>> pair in srcObj._massIdentTableMap)
            {
                // The second pass finds ids present only in the source. Ids present in both maps
                // were already checked by the first pass, so here they can only confirm a match.
                List<MassIdentTable> target;
                if (this._massIdentTableMap.TryGetValue(pair.Key, out target))
                {
                    // サイズは?
                    if (pair.Value.Count != target.Count)
                    {
                        return true;
                    }

                    for (int i = 0; i < target.Count; i++)
                    {
                        if (pair.Value[i].Compare(target[i]))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds a new map of clones, so the two objects share no entries afterwards. A null
        /// source map leaves this map untouched rather than clearing it, and IsModified is not
        /// changed.
        /// </summary>
        internal IoModuleResult CopyFrom(IdentTableObject fromObj)
        {
            if (fromObj._massIdentTableMap != null)
            {
                Dictionary<Int16, List<MassIdentTable>> newIdentTableMap = new Dictionary<short, List<MassIdentTable>>();
                foreach (KeyValuePair<Int16, List<MassIdentTable>> pair in fromObj._massIdentTableMap)
                {
                    List<MassIdentTable> tableList = new List<MassIdentTable>();
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        tableList.Add(pair.Value[i].Clone());
                    }

                    newIdentTableMap[pair.Key] = tableList;
                }

                this._massIdentTableMap = newIdentTableMap;
            }

            return IoModuleResult.S_OK;
        }

		/// <summary>
		/// すべてのIdent情報を削除
		/// </summary>
		internal bool DeleteIdentTblAll()
		{
            // Returns true only when entries were actually removed; a null or already empty map
            // gives false. The map stays allocated, so IsLoading stays true.
            bool bRet = false;
			if( this._massIdentTableMap != null )
			{
                if (this._massIdentTableMap.Count > 0)
                {
                    this._massIdentTableMap.Clear();
                    bRet = true;
                }
			}

			return bRet;
		}
        #region GCMS
        #region PublicMethods

        /// <summary>
        /// StorageからPeakTableのStramを読み込み、構造体にマッピングする
        /// GCMS用の関数
        /// </summary>
        internal IoModuleResult LoadIdentTbl_forGCMS(LssStgObject stg, CompoundTableObject compoundTable)
        {
            // If the result passes Tool.Succeeded but the table is still null, no stream format
            // could be chosen and the map is left as it was.
            IdentTableObject.S_IDENT_TBL identTbl;

            IoModuleResult result = this.LoadS_IDENT_TBL(stg, out identTbl);

            if (Tool.Succeeded(result))
            {
                if (identTbl != null)
                {
                    // ConvertToDictionary returns null when a compound id is missing from
                    // compoundTable or an index points outside the records, and that null replaces
                    // the map.
                    this._massIdentTableMap = this.ConvertToDictionary(identTbl, compoundTable);
                }
            }

            return result;
        }

        /// <summary>
        /// PeakTableのLoad関連の処理
        /// </summary>
        private IoModuleResult LoadS_IDENT_TBL(LssStgObject stg, out IdentTableObject.S_IDENT_TBL result)
        {
            // All three streams are read before any choice is made. A result other than S_OK from
            // GetStream leaves that table null, and loading continues only if Tool.Succeeded
            // accepts that result. E_FAIL for a negative ident_total stops the whole load.
            IoModuleResult ret = IoModuleResult.S_OK;

            result = null;

            S_IDENT_TBL identTbl;
            ret = LoadIdentTblFromStream(stg, out identTbl);
            if (!Tool.Succeeded(ret))
            {
                return ret;
            }

            S_IDENT_TBL_V410 identTblV410;
            ret = LoadIdentTblFromStreamV410(stg, out identTblV410);
            if (!Tool.Succeeded(ret))
            {
                return ret;
            }
            
            S_IDENT_TBL_OLD identTblOld;
            ret = this.LoadIdentTblFromStreamOld(stg, out identTblOld);
            if (!Tool.Succeeded(ret))
            {
                return ret;
            }

            // After the choice, every case yields an S_IDENT_TBL, so later code deals with one
            // layout. The two conversions also set _IdentTableVersion to IDENT_TABLE_VERSION.
            IdentTableStreamFormat identTblFormat = this.SelectIdentTblVersion(identTbl, identTblV410, identTblOld);

            switch (identTblFormat)
            {
                case IdentTableStreamFormat.OLD_FORMAT:
                    result = this.ConvertIdentPeakTable(identTblOld);
                    break;

                case IdentTableStreamFormat.V410_FORMAT:
                    result = this.ConvertIdentPeakTable410(identTblV410);
                    break;

                case IdentTableStreamFormat.NEW_FORMAT:
                    result = identTbl;
                    break;

                // When no stream could be read, the result is S_FALSE with a null table.
                case IdentTableStreamFormat.NOT_DEFINE:
                default:
                    result = null;
                    ret = IoModuleResult.S_FALSE;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 読込むフォーマット判断処理
        /// </summary>
        private IdentTableStreamFormat SelectIdentTblVersion(IdentTableObject.S_IDENT_TBL identTbl, IdentTableObject.S_IDENT_TBL_V410 identTbl_V410, IdentTableObject.S_IDENT_TBL_OLD identTblOld)
        {
            // The newest stream has priority, then V410, then old: V410 is chosen whenever it
            // exists, even when the old stream also exists. For example, with only the V410 and
            // old streams present, V410_FORMAT is returned.
            if (identTbl == null && identTbl_V410 == null && identTblOld == null)
            {
                // 読み込んだstreamがどれも読めない場合
                return IdentTableStreamFormat.NOT_DEFINE;
            }

            if (identTbl != null)
            {
                return IdentTableStreamFormat.NEW_FORMAT;
            }

            if (identTbl_V410 == null && identTblOld != null)
            {
                // 新フォーマットがnullでIdentTableOldのストリームが存在する場合
                return IdentTableStreamFormat.OLD_FORMAT;
            }
            
            if (identTblOld == null && identTbl_V410 != null)
            {
                // 新フォーマットがnullでLabSolution環境の旧ストリーム名のストリームが存在する場合
                return IdentTableStreamFormat.V410_FORMAT;
            }

            if (identTblOld != null && identTbl_V410 != null)
            {
                // 新フォーマットがnull　旧フォーマットが存在する　identTableV410も存在する場合(ここにくることはないけど)
                return IdentTableStreamFormat.V410_FORMAT;
            }

            return IdentTableStreamFormat.NEW_FORMAT;
        }

        /// <summary>
        /// Peak_TableストリームをLssStgObjectから読む
        /// GCMS用
        /// LabSolution～v3.10.8以前のストリーム名用
        /// </summary>
        /// <param name="stg">Peak_Tableをロードするためのストリーム</param>
        /// <param name="result">結果</param>
        private IoModuleResult LoadIdentTblFromStreamOld(LssStgObject stg, out IdentTableObject.S_IDENT_TBL_OLD result)
        {
            // Layout: ident_total, six pad bytes, IdentCompMaxGcmsOld peak_no and index values of
            // two bytes each, then ident_total 10-byte records. With 1000 slots the fixed part
            // takes 8 + 2000 + 2000 = 4008 bytes.
            result = null;

            IStream stream = null;

            try
            {
                IoModuleResult ret = stg.GetStream(IdentTableObject.STMN_IDENTPEAKTABLE_OLD, out stream);
                if (ret != IoModuleResult.S_OK)
                {
                    return ret;
                }

                // The whole stream is copied into memory and parsed from there. A stream shorter
                // than the layout makes BinaryReader throw; the exception reaches the caller after
                // finally closes the stream.
                byte[] identTableData = CompoundFile.ReadStream(stream);

                // ストリームからデータを取る
                using (BinaryReader br = new BinaryReader(new MemoryStream(identTableData)))
                {
                    result = new S_IDENT_TBL_OLD();
                    result.ident_total = br.ReadInt16();
                    // A negative count would make the record array allocation throw, so it is
                    // rejected as E_FAIL and the table is nulled.
                    if (result.ident_total < 0)
                    {
                        result = null;
                        return IoModuleResult.E_FAIL;
                    }
                    br.ReadBytes(6);    //構造体の調整 2byte×3 = 6
                    // peak_no and index are always read for every slot, whatever ident_total is,
                    // because the records start only after both arrays.
                    result.peak_no = new short[IdentCompMaxGcmsOld];
                    for (int cnt1 = 0; cnt1 < IdentCompMaxGcmsOld; cnt1++)
                    {
                        result.peak_no[cnt1] = br.ReadInt16();
                    }

                    result.index = new ushort[IdentCompMaxGcmsOld];
                    for (int cnt1 = 0; cnt1 < IdentCompMaxGcmsOld; cnt1++)
                    {
                        result.index[cnt1] = br.ReadUInt16();
                    }

                    result.ident = new S_IDENT_OLD[result.ident_total];
                    for (int cnt1 = 0; cnt1 < result.ident_total; cnt1++)
                    {
                        S_IDENT_OLD tableRec = new S_IDENT_OLD();
                        tableRec.mass = br.ReadUInt16();
                        tableRec.r_int = br.ReadUInt16();
                        tableRec.ar_mode = br.ReadInt16();
                        tableRec.abs_ri = br.ReadUInt16();
                        tableRec.rel_ri = br.ReadUInt16();

                        result.ident[cnt1] = tableRec;
                    }


                    return IoModuleResult.S_OK;
                }

            }
            finally   // ストリームの場合はOpenExistingできない場合もここに入ることがあるのでnullチェック
            {
                if (stream != null)
                {
                    stg.CloseStream(stream);
                }
            }
        }

        /// <summary>
        /// Peak_TableストリームをLssStgObjectから読む
        /// GCMS用
        /// LabSolution ver4.10用
        /// </summary>
        /// <param name="stg">Peak_Tableをロードするためのストリーム</param>
        /// <param name="result">結果</param>
        private IoModuleResult LoadIdentTblFromStreamV410(LssStgObject stg, out IdentTableObject.S_IDENT_TBL_V410 result)
        {
            // Same header and slot arrays as the old stream. Records here are 20 bytes: lr_int,
            // mass, ar_mode, labs_ri, lrel_ri, wMRMPrecursorMass and two pad bytes.
            result = null;

            IStream stream = null;

            try
            {
                IoModuleResult ret = stg.GetStream(IdentTableObject.STMN_IDENTPEAKTABLE_V410, out stream);
                if (ret != IoModuleResult.S_OK)
                {
                    return ret;
                }

                byte[] identTableData = CompoundFile.ReadStream(stream);

                // ストリームからデータを取る
                using (BinaryReader br = new BinaryReader(new MemoryStream(identTableData)))
                {
                    result = new S_IDENT_TBL_V410();

                    result.ident_total = br.ReadInt16();
                    if (result.ident_total < 0)
                    {
                        result = null;
                        return IoModuleResult.E_FAIL;
                    }

                    br.ReadBytes(6);    //構造体の調整 2byte×3 = 6

                    result.peak_no = new short[IdentCompMaxGcmsOld];
                    for (int cnt1 = 0; cnt1 < IdentCompMaxGcmsOld; cnt1++)
                    {
                        result.peak_no[cnt1] = br.ReadInt16();
                    }
                    result.index = new ushort[IdentCompMaxGcmsOld];
                    for (int cnt1 = 0; cnt1 < IdentCompMaxGcmsOld; cnt1++)
                    {
                        result.index[cnt1] = br.ReadUInt16();
                    }
                    result.ident = new S_IDENT_V410[result.ident_total];

                    for (int cnt1 = 0; cnt1 < result.ident_total; cnt1++)
                    {
                        S_IDENT_V410 tableRec = new S_IDENT_V410();
                        tableRec.lr_int = br.ReadInt32();

                        tableRec.mass = br.ReadUInt16();
                        tableRec.ar_mode = br.ReadInt16();
                        tableRec.labs_ri = br.ReadInt32();
                        tableRec.lrel_ri = br.ReadInt32();
                        tableRec.wMRMPrecursorMass = br.ReadUInt16();
                        // Skips the two trailing pad bytes so the next record starts at the right
                        // offset.
                        br.ReadBytes(2);
                        result.ident[cnt1] = tableRec;
                    }


                    return IoModuleResult.S_OK;
                }

            }
            finally   // ストリームの場合はOpenExistingできない場合もここに入ることがあるのでnullチェック
            {
                if (stream != null)
                {
                    stg.CloseStream(stream);
                }
            }
        }

        /// <summary>
        /// PeakTableストリームをLssStgObjectから読む
        /// GCMS用
        /// LabSolution ver4.12-4.13用
        /// </summary>
        /// <param name="stg">Peak_Tableをロードするためのストリーム</param>
        /// <param name="result">結果</param>
        private IoModuleResult LoadIdentTblFromStream(LssStgObject stg, out IdentTableObject.S_IDENT_TBL result)
        {
            // Layout: nVersion, wSize, ident_total, six pad bytes, IdentCompMaxGcms peak_no and
            // index values, then 24-byte records. The fixed part is 12 + 8000 + 8000 = 16012
            // bytes.
            result = null;

            IStream stream = null;
            
            try
            {
                IoModuleResult ret = stg.GetStream(IdentTableObject.STMN_IDENTPEAKTABLE, out stream);
                if (ret != IoModuleResult.S_OK)
                {
                    return ret;
                }

                byte[] identTableData = CompoundFile.ReadStream(stream);

                // ストリームからデータを取る
                using(BinaryReader br = new BinaryReader(new MemoryStream(identTableData)))
                {
                    result = new S_IDENT_TBL();

                    result.nVersion = br.ReadInt16();
                    result.nVersion = result.nVersion < IdentTableObject.IDENT_TABLE_VERSION ? IdentTableObject.IDENT_TABLE_VERSION : result.nVersion;   // version2の場合は3に変更
                    // ConvertFromDictionary later writes back this raised version, so a version 2
                    // table is saved as version 3.
                    this._IdentTableVersion = result.nVersion;
                    // wSize is read and kept but not used to size the slot arrays; they are always
                    // IdentCompMaxGcms long.
                    result.wSize = br.ReadInt16();
                    result.ident_total = br.ReadInt16();
                    if (result.ident_total < 0)
                    {
                        result = null;
                        return IoModuleResult.E_FAIL;
                    }

                    br.ReadBytes(6);    //構造体の調整 2byte×3 = 6
                            
                    result.peak_no = new short[IdentCompMaxGcms];
                    for (int cnt1 = 0; cnt1 < IdentCompMaxGcms; cnt1++)
                    {
                        result.peak_no[cnt1] = br.ReadInt16();
                    }
                    result.index = new ushort[IdentCompMaxGcms];
                    for (int cnt1 = 0; cnt1 < IdentCompMaxGcms; cnt1++)
                    {
                        result.index[cnt1] = br.ReadUInt16();
                    }

                    result.ident = new S_IDENT[result.ident_total];

                    for(int cnt1 = 0; cnt1 < result.ident_total; cnt1++)
                    {
                        S_IDENT tableRec = new S_IDENT();
                        tableRec.nVersion = br.ReadInt16();
                        // Two pad bytes after nVersion align lr_int; they are discarded.
                        br.ReadInt16();
                        tableRec.lr_int = br.ReadInt32();

                        tableRec.mass = br.ReadUInt16();
                        tableRec.ar_mode = br.ReadInt16();
                        tableRec.labs_ri = br.ReadInt32();
                        tableRec.lrel_ri = br.ReadInt32();
                        tableRec.wMRMPrecursorMass = br.ReadUInt16();
                        br.ReadBytes(2);
                        result.ident[cnt1] = tableRec;
                    }

                    // _IdentVersion takes the first record's own nVersion, which is not raised
                    // like the table version. An empty table falls back to the table version.
                    this._IdentVersion = ( 0 < result.ident_total ) ? result.ident[ 0 ].nVersion : this._IdentTableVersion;

                    return IoModuleResult.S_OK;
                }
                
            }
            finally   // ストリームの場合はOpenExistingできない場合もここに入ることがあるのでnullチェック
            {
                if (stream != null)
                {
                    stg.CloseStream(stream);
                }
            }
        }

        /// <summary>
        /// PeakTableストリームをLssStgObjectに書き込む
        /// GCMS用
        /// </summary>
        /// <param name="stg">Peak_Tableを保存するためのストレージ</param>
        /// <param name="tbl">保存するテーブル</param>
        private IoModuleResult SaveIdentTbl(LssStgObject stg, S_IDENT_TBL tbl)
        {
            // Serialises in the same field order and padding that LoadIdentTblFromStream reads.
            // Arrays are written at their actual length, and ConvertFromDictionary makes them
            // IdentCompMaxGcms long.
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    bw.Write(tbl.nVersion);
                    bw.Write(tbl.wSize);
                    bw.Write(tbl.ident_total);

                    bw.Write(new byte[6]);  // 構造体の調整

                    for (int i = 0; i < tbl.peak_no.Length; i++)
                    {
                        bw.Write(tbl.peak_no[i]);
                    }

                    for (int i = 0; i < tbl.index.Length; i++)
                    {
                        bw.Write(tbl.index[i]);
                    }

                    // Only the first ident_total records are written, so ident_total must not
                    // exceed the ident array length.
                    for (int i = 0; i < tbl.ident_total; i++)
                    {
                        S_IDENT ident = tbl.ident[i];

                        bw.Write(ident.nVersion);
                        bw.Write(new byte[2]);
                        bw.Write(ident.lr_int);
                        bw.Write(ident.mass);
                        bw.Write(ident.ar_mode);
                        bw.Write(ident.labs_ri);
                        bw.Write(ident.lrel_ri);
                        bw.Write(ident.wMRMPrecursorMass);

                        bw.Write(new byte[2]);  // 構造体の調整
                    }

                    byte[] data = ms.ToArray();

                    IStream writeStream;
                    // Success here is judged by whether a stream came back, not by the returned
                    // code, which the write result then replaces.
                    IoModuleResult ret = stg.GetStreamSave(IdentTableObject.STMN_IDENTPEAKTABLE, out writeStream);
                    if (writeStream == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    // On a failed write the stream is closed before returning, so no path leaves
                    // it open.
                    ret = CompoundFile.WriteStream(writeStream, data);
                    if (!Tool.Succeeded(ret))
                    {
                        stg.CloseStream(writeStream);
                        return ret;
                    }

                    // Truncating to the written length drops any bytes left over from longer
                    // earlier content of the same stream.
                    writeStream.SetSize(data.Length);   // ストリームのサイズを調節
                    stg.CloseStream(writeStream);
                }
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// PeakTableストリームをLssStgObjectに書き込む
        /// GCMS用
        /// </summary>
        /// <param name="stg">Peak_Tableを保存するためのストレージ</param>
        /// <param name="tbl">保存するテーブル</param>
        private IoModuleResult SaveIdentTblV410(LssStgObject stg, IdentTableObject.S_IDENT_TBL_V410 tbl)
        {
            // Mirrors LoadIdentTblFromStreamV410: ident_total, six pad bytes, both slot arrays,
            // then 20-byte records.
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    bw.Write(tbl.ident_total);

                    bw.Write(new byte[6]);  // 構造体の調整

                    for (int i = 0; i < tbl.peak_no.Length; i++)
                    {
                        bw.Write(tbl.peak_no[i]);
                    }

                    for (int i = 0; i < tbl.index.Length; i++)
                    {
                        bw.Write(tbl.index[i]);
                    }
                    for (int i = 0; i < tbl.ident_total; i++)
                    {
                        S_IDENT_V410 ident = tbl.ident[i];

                        bw.Write(ident.lr_int);
                        bw.Write(ident.mass);
                        bw.Write(ident.ar_mode);
                        bw.Write(ident.labs_ri);
                        bw.Write(ident.lrel_ri);
                        bw.Write(ident.wMRMPrecursorMass);

                        bw.Write(new byte[2]);  // 構造体の調整
                    }

                    byte[] data = ms.ToArray();

                    IStream writeStream;
                    IoModuleResult ret = stg.GetStreamSave(IdentTableObject.STMN_IDENTPEAKTABLE_V410, out writeStream);
                    if (writeStream == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    ret = CompoundFile.WriteStream(writeStream, data);
                    if (!Tool.Succeeded(ret))
                    {
                        stg.CloseStream(writeStream);
                        return ret;
                    }

                    writeStream.SetSize(data.Length);   // ストリームのサイズを調節
                    stg.CloseStream(writeStream);
                }
            }

            return IoModuleResult.S_OK;
        }


        /// <summary>
        /// PeakTableストリームをLssStgObjectに書き込む
        /// GCMS用(旧フォーマット)
        /// </summary>
        /// <param name="stg">Peak_Tableを保存するためのストレージ</param>
        /// <param name="tbl">保存するテーブル</param>
        private IoModuleResult SaveIdentTblOld(LssStgObject stg, IdentTableObject.S_IDENT_TBL_OLD tbl)
        {
            // Mirrors LoadIdentTblFromStreamOld; records have no padding, so each one is exactly
            // ten bytes.
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    bw.Write(tbl.ident_total);

                    bw.Write(new byte[6]);  // 構造体の調整

                    for (int i = 0; i < tbl.peak_no.Length; i++)
                    {
                        bw.Write(tbl.peak_no[i]);
                    }

                    for (int i = 0; i < tbl.index.Length; i++)
                    {
                        bw.Write(tbl.index[i]);
                    }
                    for (int i = 0; i < tbl.ident_total; i++)
                    {
                        S_IDENT_OLD ident = tbl.ident[i];

                        bw.Write(ident.mass);
                        bw.Write(ident.r_int);
                        bw.Write(ident.ar_mode);
                        bw.Write(ident.abs_ri);
                        bw.Write(ident.rel_ri);
                    }

                    byte[] data = ms.ToArray();

                    IStream writeStream;
                    IoModuleResult ret = stg.GetStreamSave(IdentTableObject.STMN_IDENTPEAKTABLE_OLD, out writeStream);
                    if (writeStream == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }

                    ret = CompoundFile.WriteStream(writeStream, data);
                    if (!Tool.Succeeded(ret))
                    {
                        stg.CloseStream(writeStream);
                        return ret;
                    }

                    writeStream.SetSize(data.Length);   // ストリームのサイズを調節
                    stg.CloseStream(writeStream);
                }
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// ２つのIdentTableを比較する
        /// GCMS用
        /// </summary>
        /// <returns>一致していたらtrue、不一致は false</returns>
        private bool CompareIdentTable(S_IDENT_TBL_OLD identTblOld, S_IDENT_TBL_V410 identTbl_V410)
        {
            // Returns true when the old table equals the V410 table scaled down. mass and ar_mode
            // must match exactly, and the V410 intensity and RI values are first divided by 1000
            // with integer division. For example, lr_int 12345 matches r_int 12, and labs_ri 999
            // matches abs_ri 0.
            if (identTblOld.ident_total == identTbl_V410.ident_total)
            {
                for (int i = 0; i < identTblOld.ident_total; i++)
                {
                    if (identTblOld.ident[i].mass != identTbl_V410.ident[i].mass)
                    {
                        return false;
                    }
                    if (identTblOld.ident[i].ar_mode != identTbl_V410.ident[i].ar_mode)
                    {
                        return false;
                    }
                    long absRI = identTbl_V410.ident[i].labs_ri;
                    long relRI = identTbl_V410.ident[i].lrel_ri;
                    if (absRI != 0)
                    {
                        absRI = absRI / 1000;
                    }
                    if (relRI != 0)
                    {
                        relRI = relRI / 1000;
                    }
                    ushort rIntOld = (ushort)(identTbl_V410.ident[i].lr_int / 1000); // /1000前のVersionはintだったが、convert後はushortになるので、型を合わせる
                    if (identTblOld.ident[i].r_int != rIntOld )
                    {
                        return false;
                    }
                    if (identTblOld.ident[i].abs_ri != absRI )
                    {
                        return false;
                    }
                    if (identTblOld.ident[i].rel_ri != relRI )
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }
        #endregion PublicMethods

        /// <summary>
        /// S_IDENT_TBL型をDictionary<Int16, List<MassIdentTable>>型に変換する
        /// </summary>
        /// <param name="pIdentTbl">変換元</param>
        /// <param name="compoundTable">IDから物質の情報を取得するために、化合物テーブルを参照する</param>
        /// <returns>成功時、変換したDictionary<Int16, List<MassIdentTable>>型、失敗時、null</returns>
        private Dictionary<Int16, List<MassIdentTable>> ConvertToDictionary(IdentTableObject.S_IDENT_TBL pIdentTbl, CompoundTableObject compoundTable)
        {
            // An ident_total of zero or less gives an empty map, not null.
            Dictionary<Int16, List<MassIdentTable>> identTbl = new Dictionary<Int16, List<MassIdentTable>>();
            if (pIdentTbl.ident_total > 0)
            {
                // The load path always hands over a version of at least IDENT_TABLE_VERSION, so
                // the full IdentCompMaxGcms range is scanned. Slots copied from the smaller
                // layouts stay zero above IdentCompMaxGcmsOld and are skipped.
                Int32 identCompMax = IdentCompMaxGcmsOld;
                
                if ( (IDENT_TABLE_VERSION ) <= pIdentTbl.nVersion )
                {
                    identCompMax = IdentCompMaxGcms;
                }

                for (Int32 compCnt = 0; compCnt < identCompMax; compCnt++)
                {
                    // A slot counts only when both its record count and its 1-based start are
                    // above zero; slot i belongs to compound id i+1.
                    if (pIdentTbl.peak_no[compCnt] > 0 && pIdentTbl.index[compCnt] > 0)
                    {
                        Int16 id = (Int16)(compCnt + 1);
                        MassCompoundTable compInfo;
                        // Every used slot must have a compound that GetCompTblLocal finds. One
                        // missing id makes the whole conversion fail with null.
                        if (!(compoundTable.GetCompTblLocal(id, out compInfo)))
                        {
                            return null;
                        }

                        List<MassIdentTable> targetIdentTblList = new List<MassIdentTable>();
                        for (int indexCnt = 0; indexCnt < pIdentTbl.peak_no[compCnt]; indexCnt++)
                        {
                            // Converts the 1-based start to a 0-based record index. For example,
                            // index 5 with peak_no 2 selects records 4 and 5. An index outside the
                            // record array fails the whole conversion.
                            int ident = pIdentTbl.index[compCnt] + indexCnt - 1;
                            if (ident < 0 || pIdentTbl.ident == null || ident >= pIdentTbl.ident.Length)
                            {
                                return null;
                            }

                            MassIdentTable tbl = new MassIdentTable();
                            // With a nonzero precursor mass, StartMass gets the converted
                            // precursor and EndMass gets the converted mass, negated. Otherwise
                            // StartMass gets the converted mass and EndMass is 0.
                            // ConvertFromDictionary reverses this by testing whether EndMass is
                            // nonzero.
                            tbl.StartMass = (pIdentTbl.ident[ident].wMRMPrecursorMass != 0) ? (Tool.ConvertAmuUnitFromGCMS(pIdentTbl.ident[ident].wMRMPrecursorMass)) : (Tool.ConvertAmuUnitFromGCMS(pIdentTbl.ident[ident].mass));
                            // Raw values equal the converted ones here, unlike the LCMS path,
                            // where the raw fields hold the stream values.
                            tbl.StartMassRaw = tbl.StartMass;
                            tbl.RInt = pIdentTbl.ident[ident].lr_int;
                            tbl.ArMode = pIdentTbl.ident[ident].ar_mode;
                            tbl.AbsRi = pIdentTbl.ident[ident].labs_ri;
                            tbl.RelRi = pIdentTbl.ident[ident].lrel_ri;

                            tbl.EndMass = (pIdentTbl.ident[ident].wMRMPrecursorMass != 0) ? (Tool.ConvertAmuUnitFromGCMS(pIdentTbl.ident[ident].mass) * (-1)) : 0;
                            tbl.EndMassRaw = tbl.EndMass;
                            // GCMS streams carry no range, so both ends are reset to 0.
                            tbl.RangeFrom = 0;
							tbl.RangeTo = 0;
                            
                            targetIdentTblList.Add(tbl);
                        }

                        identTbl[id] = targetIdentTblList;
                        compInfo.ArMode = targetIdentTblList[0].ArMode; //ガス簡易試験が化合物テーブルをみて判断しているためIdentTableの情報を入れておく
                    }
                }
            }

            return identTbl;
        }

        /// <summary>
        /// Ident_Tableの情報を障害調査などで取得するために、Dictionary<Int16, List<MassIdentTable>>型からIDENT_TABLE型に変換する
        /// </summary>
        /// <param name="pIdentTbl">変換元</param>
        /// <param name="compoundTable">IDから物質の情報を取得するために、化合物テーブルを参照する</param>
        /// <returns>成功時、変換したIDENT_TABLE型、失敗時、null</returns>
        private S_IDENT_TBL ConvertFromDictionary(Dictionary<Int16, List<MassIdentTable>> pIdentTbl, CompoundTableObject compoundTable)
        {
            // The table version comes from the last load, or is IDENT_TABLE_VERSION if nothing was
            // loaded. The same value is copied into every record.
            S_IDENT_TBL identTbl = new S_IDENT_TBL();

            Int16 identTblVersion = this.GetIdentTblVersion();

            identTbl.nVersion = identTblVersion;

            // 総数の設定
            Int16 identTotalCount = this.GetIdentTotalCount();
            // ident_total is counted from this object's own map and sizes the record array that
            // the second loop fills.
            identTbl.ident_total = identTotalCount;

            identTbl.peak_no = new short[IdentCompMaxGcms];
            identTbl.index = new ushort[IdentCompMaxGcms];
            identTbl.ident = new S_IDENT[identTotalCount];

            // The first pass assigns consecutive 1-based starts in id order. With ids 1 (2
            // entries) and 4 (3 entries), slot 0 gets peak_no 2 and index 1, slot 3 gets peak_no 3
            // and index 3, and slots 1 and 2 stay 0.
            int indexSum = 0;
            for (Int16 i = 0; i < IdentCompMaxGcms; i++)
            {
                if (pIdentTbl.ContainsKey((Int16)(i + 1)))
                {
                    List<MassIdentTable> targetIdentTblList = pIdentTbl[(Int16)(i + 1)];
                    identTbl.peak_no[i] = (Int16)targetIdentTblList.Count;
                    identTbl.index[i] = (UInt16)(indexSum + 1);

                    // 各化合物毎のインデック数
                    indexSum += targetIdentTblList.Count;
                }
            }

            // GCMSの場合はLCMSのようにdictionaryを回してもダメ
            if (identTotalCount > 0)
            {
                // Records are placed by walking ids upward, in the same order as the first pass,
                // so each index value points at its compound's first record. Dictionary
                // enumeration order is not guaranteed to follow the ids.
                int sumCount = 0;
                for (int i = 0; i < IdentCompMaxGcms; i++)
                {
                    // IDは添字より１大きな数値
                    Int16 id = (Int16)(i + 1);

                    // 元あるIdentTableのKeyチェック
                    if (pIdentTbl.ContainsKey(id))
                    {
                        MassCompoundTable compInfo;
                        // A map id with no compound in compoundTable aborts the conversion with
                        // null, which SaveIdentTbl_forGCMS turns into E_FAIL without writing
                        // anything.
                        if (!(compoundTable.GetCompTblLocal(id, out compInfo)))
                        {
                            return null;
                        }

                        List<MassIdentTable> targetIdentTblList = pIdentTbl[id];

                        for (int j = 0; j < targetIdentTblList.Count; j++)
                        {
                            MassIdentTable targetTbl = targetIdentTblList[j];
                            S_IDENT identTableDetail = new S_IDENT();

                            short version = this.GetIdentTblVersion();
                            identTableDetail.nVersion = version;
                            identTableDetail.lr_int = (int)targetTbl.RInt;
                            // Inverse of the split in ConvertToDictionary. A nonzero EndMass marks
                            // a pair, so mass takes the negated EndMass and wMRMPrecursorMass
                            // takes StartMass; otherwise mass takes StartMass and the precursor is
                            // 0.
                            identTableDetail.mass = (targetTbl.EndMass != 0) ? (Tool.ConvertAmuUnitToGCMS(targetTbl.EndMass * (-1))) : (Tool.ConvertAmuUnitToGCMS(targetTbl.StartMass));
                            identTableDetail.ar_mode = targetTbl.ArMode;
                            identTableDetail.labs_ri = (int)targetTbl.AbsRi;
                            identTableDetail.lrel_ri = (int)targetTbl.RelRi;
                            identTableDetail.wMRMPrecursorMass = (targetTbl.EndMass != 0) ? (Tool.ConvertAmuUnitToGCMS(targetTbl.StartMass)) : ((UInt16)0);

                            identTbl.ident[sumCount] = identTableDetail;
                            sumCount++;
                        }
                    }
                }
            }

            return identTbl;
        }

        #region ConvertMethod
        /// <summary>
        /// IdentTableのバージョン統一対応の変換
        /// 変換元 旧S_IDENT
        /// 変換先 新S_IDENT
        /// </summary>
        private S_IDENT ConvertIdentInfo(S_IDENT_OLD pIdentOld)
        {
            // Old values are scaled up by 1000 into the 32-bit fields, so r_int 50 becomes lr_int
            // 50000. The largest 16-bit value, 65535, gives 65535000, which fits in int.
            // wMRMPrecursorMass stays 0, so converted records load as single masses.
            S_IDENT ident = new S_IDENT();
            ident.nVersion = IDENT_TABLE_VERSION;
            ident.mass = pIdentOld.mass;
            ident.lr_int = pIdentOld.r_int * 1000;
            ident.ar_mode = pIdentOld.ar_mode;
            ident.labs_ri = pIdentOld.abs_ri * 1000;
            ident.lrel_ri = pIdentOld.rel_ri * 1000;

            return ident;
        }

        /// <summary>
        /// IdentTableのバージョン統一対応の変換
        /// 変換元 v4.10
        /// 変換先 新S_IDENT
        /// </summary>
        private S_IDENT ConvertIdentInfo410(S_IDENT_V410 pIdentOld)
        {
            // Copies every field unchanged and only adds nVersion.
            S_IDENT ident = new S_IDENT();
            ident.nVersion = IDENT_TABLE_VERSION;
            ident.mass = pIdentOld.mass;
            ident.lr_int = pIdentOld.lr_int;
            ident.ar_mode = pIdentOld.ar_mode;
            ident.labs_ri = pIdentOld.labs_ri;
            ident.lrel_ri = pIdentOld.lrel_ri;
            ident.wMRMPrecursorMass = pIdentOld.wMRMPrecursorMass;

            return ident;
        }

        /// <summary>
        /// IdentTableのバージョン統一対応の変換
        /// 変換元 新S_IDENT
        /// 変換先 旧S_IDENT
        /// </summary>
        private S_IDENT_OLD ConvertIdentInfo(S_IDENT pIdent)
        {
            // Drops wMRMPrecursorMass and scales intensity and both RI values down by 1000.
            S_IDENT_OLD ident = new S_IDENT_OLD();
            ident.mass = pIdent.mass;
            // Floating division followed by a cast to ushort, which cuts off the fraction: lr_int
            // 50999 gives 50.999 and then 50.
            ident.r_int = (ushort)(pIdent.lr_int / 1000.0);
            ident.ar_mode = pIdent.ar_mode;

            int absRI = pIdent.labs_ri;
            int relRI = pIdent.lrel_ri;
            // Integer division also truncates, so labs_ri 1999 gives 1 and any value below 1000
            // gives 0.
            if (absRI != 0)
            {
                absRI = absRI / 1000;
            }
            if (relRI != 0)
            {
                relRI = relRI / 1000;
            }

            ident.abs_ri = (ushort)absRI;
            ident.rel_ri = (ushort)relRI;

            return ident;
        }
        /// <summary>
        /// IdentTableのバージョン統一対応の変換
        /// 変換元 新S_IDENT
        /// 変換先 旧S_IDENT_V410
        /// </summary>
        private S_IDENT_V410 ConvertIdentInfo410(S_IDENT pIdent)
        {
            // Copies every field except nVersion, which the V410 layout lacks.
            S_IDENT_V410 ident = new S_IDENT_V410();

            ident.mass = pIdent.mass;
            ident.lr_int = pIdent.lr_int;
            ident.ar_mode = pIdent.ar_mode;
            ident.labs_ri = pIdent.labs_ri;
            ident.lrel_ri = pIdent.lrel_ri;
            ident.mass = pIdent.mass;
            ident.wMRMPrecursorMass = pIdent.wMRMPrecursorMass;

            return ident;
        }

        /// <summary>
        /// IdentTableのバージョン統一対応の変換
        /// 変換元 v3.10.8 旧Ident_Peak_Table
        /// 変換先 新Ident_Peak_Table
        /// </summary>
        private S_IDENT_TBL ConvertIdentPeakTable(S_IDENT_TBL_OLD pIdentOld)
        {
            // Upgrades an old table. Version and wSize take the current values, and
            // _IdentTableVersion is updated so a later save writes that version.
            S_IDENT_TBL pIdent = new S_IDENT_TBL();
            pIdent.nVersion = IDENT_TABLE_VERSION;
            this._IdentTableVersion = pIdent.nVersion;
            pIdent.wSize = (short)IdentCompMaxGcms;
            pIdent.ident_total = pIdentOld.ident_total;
            pIdent.peak_no = new short[IdentCompMaxGcms];

            pIdent.index = new ushort[IdentCompMaxGcms];
            pIdent.ident = new S_IDENT[pIdent.ident_total];

            // Only the first IdentCompMaxGcmsOld slots exist in the source. The rest of the larger
            // arrays stay 0 and so mean no entries.
            for (int cnt1 = 0; cnt1 < IdentCompMaxGcmsOld; cnt1++)
            {
                pIdent.peak_no[cnt1] = pIdentOld.peak_no[cnt1];
                pIdent.index[cnt1] = pIdentOld.index[cnt1];
            }

            for (int cnt1 = 0; cnt1 < pIdent.ident_total; cnt1++)
            {
                pIdent.ident[cnt1] = ConvertIdentInfo(pIdentOld.ident[cnt1]);
            }

            return pIdent;
        }

        /// <summary>
        /// IdentTableのバージョン統一対応の変換
        /// 変換元 v4.10
        /// 変換先 新Ident_Peak_Table
        /// </summary>
        private S_IDENT_TBL ConvertIdentPeakTable410(S_IDENT_TBL_V410 pIdentTblV410)
        {
            // Same upgrade as for the old table, except that records keep their scale and
            // precursor mass.
            S_IDENT_TBL pIdent = new S_IDENT_TBL();
            pIdent.nVersion = IDENT_TABLE_VERSION;
            this._IdentTableVersion = pIdent.nVersion;
            pIdent.wSize = (short)IdentCompMaxGcms;
            pIdent.ident_total = pIdentTblV410.ident_total;
            pIdent.peak_no = new short[IdentCompMaxGcms];
            pIdent.index = new ushort[IdentCompMaxGcms];

            for (int cnt1 = 0; cnt1 < IdentCompMaxGcmsOld; cnt1++)
            {
                pIdent.peak_no[cnt1] = pIdentTblV410.peak_no[cnt1];
                pIdent.index[cnt1] = pIdentTblV410.index[cnt1];
            }

            pIdent.ident = new S_IDENT[pIdent.ident_total];
            if (pIdent.ident_total > 0)
            {
                for (int cnt1 = 0; cnt1 < pIdent.ident_total; cnt1++)
                {
                    pIdent.ident[cnt1] = ConvertIdentInfo410(pIdentTblV410.ident[cnt1]);
                }
            }

            return pIdent;
        }

        /// <summary>
        /// IdentTableのバージョン統一対応の変換
        /// 変換元 新Ident_Peak_Table
        /// 変換先 旧Ident_Peak_Table
        /// </summary>
        private S_IDENT_TBL_OLD ConvertIdentPeakTable(S_IDENT_TBL pIdentTbl)
        {
            // Down-converts for the old stream. Only the first IdentCompMaxGcmsOld slots are
            // copied, so compounds with ids above that have no slot in the result.
            S_IDENT_TBL_OLD pIdent = new S_IDENT_TBL_OLD();
            pIdent.ident_total = pIdentTbl.ident_total;
            pIdent.peak_no = new short[IdentCompMaxGcmsOld];
            pIdent.index = new ushort[IdentCompMaxGcmsOld];
            pIdent.ident = new S_IDENT_OLD[pIdentTbl.ident_total];

            for (int cnt1 = 0; cnt1 < IdentCompMaxGcmsOld; cnt1++)
            {
                pIdent.peak_no[cnt1] = pIdentTbl.peak_no[cnt1];
                pIdent.index[cnt1] = pIdentTbl.index[cnt1];
            }

            for (int cnt1 = 0; cnt1 < pIdentTbl.ident_total; cnt1++)
            {
                pIdent.ident[cnt1] = ConvertIdentInfo(pIdentTbl.ident[cnt1]);
            }

            return pIdent;
        }

        /// <summary>
        /// IdentTableのバージョン統一対応の変換
        /// 変換元 新Ident_Peak_Table
        /// 変換先 v4.10 Ident_Peak_Table
        /// </summary>
        private S_IDENT_TBL_V410 ConvertIdentPeakTable410(S_IDENT_TBL pIdentTbl)
        {
            // Down-converts for the V410 stream with the same slot truncation, keeping full-scale
            // values and the precursor mass.
            S_IDENT_TBL_V410 pIdent = new S_IDENT_TBL_V410();
            pIdent.ident_total = pIdentTbl.ident_total;
            pIdent.peak_no = new short[IdentCompMaxGcmsOld];
            pIdent.index = new ushort[IdentCompMaxGcmsOld];

            for (int cnt1 = 0; cnt1 < IdentCompMaxGcmsOld; cnt1++)
            {
                pIdent.peak_no[cnt1] = pIdentTbl.peak_no[cnt1];
                pIdent.index[cnt1] = pIdentTbl.index[cnt1];
            }
            pIdent.ident = new S_IDENT_V410[pIdentTbl.ident_total];
            if (pIdent.ident_total > 0)
            {
                for (int cnt1 = 0; cnt1 < pIdentTbl.ident_total; cnt1++)
                {
                    pIdent.ident[cnt1] = ConvertIdentInfo410(pIdentTbl.ident[cnt1]);
                }
            }

            return pIdent;
        }
        #endregion ConvertMethod

        /// <summary>
        /// PeakTableのプロパティをストリームに書き込む
        /// PeakTableのみ書き込みの設計なのでBinaryWriterにしているが
        /// ストリームに直接書き込みの指定の場合はそのようにする(書き込みストリームはBinaryWriterにすると閉じられてしまう)
        /// GCMS用
        /// </summary>
        internal IoModuleResult SaveIdentTbl_forGCMS(LssStgObject stg, CompoundTableObject compoundTable)
        {
            // Returns S_OK without touching storage when IsModified is false; the flag is not
            // cleared after saving.
            IoModuleResult result = IoModuleResult.S_OK;

            // 保存する必要がある場合のみ実行する
            if (this.IsModified)
            {
                // The map is packed once into the newest layout, and the V410 and old copies are
                // derived from that table, so all three streams hold the same entries.
                S_IDENT_TBL identTable = ConvertFromDictionary(this._massIdentTableMap, compoundTable);
                if (identTable == null)
                {
                    return IoModuleResult.E_FAIL;
                }

                // All three writes are attempted even if an earlier one fails. The returned result
                // is the first failure in the order newest, V410, old, or S_OK when all three
                // succeed.
                result = SaveIdentTbl(stg, identTable);

                S_IDENT_TBL_V410 identTblV410 = ConvertIdentPeakTable410(identTable);
                IoModuleResult resultV410 = SaveIdentTblV410(stg, identTblV410);

                S_IDENT_TBL_OLD identTblOldtbl = ConvertIdentPeakTable(identTable);
                IoModuleResult resultOld = SaveIdentTblOld(stg, identTblOldtbl);

                if (Tool.Succeeded(result))
                {
                    result = resultV410;
                    if (Tool.Succeeded(resultV410))
                    {
                        result = resultOld;
                    }
                }
            }

            return result;
        }
        #endregion
        #region Method
        /// <summary>
        /// GCMSのPeakTableの読み込みの健全性チェック
        /// EmbedMethodFileを起動時に確認する場合は重い処理になるので起動時にはチェックを行わない
        /// </summary>
        internal bool IsReadableIdentTbl_forGCMS(LssStgObject stg)
        {
            // Only the newest stream is parsed, and only its first two bytes, the version; a
            // version up to IDENT_TABLE_VERSION counts as readable. When that stream is absent,
            // the presence of either older stream alone is enough.
            bool result = false;
            // 対象とするストリームが存在しない場合、対象外
            if (stg.IsStreamExist(IdentTableObject.STMN_IDENTPEAKTABLE))
            {
                IStream stream = null;
                try
                {
                    if (Tool.Succeeded(stg.GetStream(IdentTableObject.STMN_IDENTPEAKTABLE, out stream)))
                    {

                        byte[] data = CompoundFile.ReadStream(stream);
                        using (BinaryReader br = new BinaryReader(new MemoryStream(data)))
                        {
                            // The version read here is kept in _streamVersion; any exception while
                            // opening or reading yields false.
                            _streamVersion = br.ReadInt16();

                            // バージョンチェック
                            if (_streamVersion <= IdentTableObject.IDENT_TABLE_VERSION) // GC用への対応
                            {
                                result = true;
                            }
                        }
                        stg.CloseStream(stream);
                        stream = null;
                    }
                }
                catch
                {
                    // 何等かの理由により読み込み失敗
                    result = false;
                }
            }
            else
            {
                result = stg.IsStreamExist(IdentTableObject.STMN_IDENTPEAKTABLE_V410) || stg.IsStreamExist(IdentTableObject.STMN_IDENTPEAKTABLE_OLD);
            }
            return result;
        }
        #endregion Method

        #region LCMS
        #region PublicMethods
        /// <summary>
        /// Stramから値を読み出す
        /// LCMS用の関数
        /// </summary>
        internal IoModuleResult LoadIdentTbl_forLCMS(IStream stream)
        {
            // S_OK is returned in every case, including a null stream and a stream whose parsing
            // throws.
            IoModuleResult ret = IoModuleResult.S_OK;
            // The map is replaced with an empty one before reading, so earlier entries are always
            // discarded. If parsing throws partway, the map keeps whatever compounds were added
            // before the exception.
            this._massIdentTableMap = new Dictionary<Int16, List<MassIdentTable>>();

            // 読むストリームが存在する場合
            if (stream != null)
            {
                try
                {
                    byte[] identTableData = CompoundFile.ReadStream(stream);

                    using (BinaryReader br = new BinaryReader(new MemoryStream(identTableData)))
                    {
                        Int16 idEntry = 0; 

                        // The header is total, version, slot count and two pad bytes, 8 bytes in
                        // all; the slot arrays and 32-byte records follow.
                        Int16 identTotal = br.ReadInt16();
                        this._streamVersion = br.ReadInt16();
                        Int16 idMax = br.ReadInt16();
                        br.ReadBytes(2);

                        // Versions below MASS_IDENT_TBL_V1 ignore the stored slot count and assume
                        // IdentCompMaxLcmsOld slots; otherwise the idMax from the header is used.
                        // For example, version 0 with idMax 300 still reads 1000 slots.
                        if (MASS_IDENT_TBL_V1 > this._streamVersion)
                        {
                            //Version 1は最大1000
                            idEntry = (Int16)IdentCompMaxLcmsOld;
                        }
                        else
                        {
                            idEntry = idMax;
                        }

                        // A zero or negative slot count skips everything after the header and
                        // leaves the map empty.
                        if (idEntry > 0)
                        {
                            Int16[] peakNo = new Int16[idEntry];
                            for (Int32 i = 0; i < idEntry; i++)
                            {
                                peakNo[i] = br.ReadInt16();
                            }

                            UInt16[] index = new UInt16[idEntry];
                            for (Int32 i = 0; i < idEntry; i++)
                            {
                                index[i] = br.ReadUInt16();
                            }

                            // All records are read before any are grouped, because slots refer to
                            // them by position.
                            MassIdentTable[] ident = new MassIdentTable[identTotal];
                            for (Int32 i = 0; i < identTotal; i++)
                            {
                                MassIdentTable tableRec = new MassIdentTable();

                                // Record fields are start mass, intensity, ar_mode, event number,
                                // four pad bytes, both RI values, end mass, ppm type and ppm.
                                tableRec.StartMassRaw = br.ReadInt32();
                                tableRec.RInt = br.ReadInt32();
                                tableRec.ArMode = br.ReadInt16();
                                tableRec.EventNo = br.ReadInt16();
                                br.ReadBytes(4);
                                tableRec.AbsRi = br.ReadInt32();
                                tableRec.RelRi = br.ReadInt32();
                                tableRec.EndMassRaw = br.ReadInt32();
                                tableRec.PpmType = br.ReadInt16();
                                tableRec.Ppm = br.ReadInt16();
                                // Working masses start equal to the raw stream values;
                                // ConvertMZsTo2dps later rewrites them from the raw ones.
                                tableRec.StartMass = tableRec.StartMassRaw;
                                tableRec.EndMass = tableRec.EndMassRaw;

                                ident[i] = tableRec;
                            }

                            for (Int32 i = 0; i < idEntry; i++)
                            {
                                // Slot i feeds compound id i+1 when both its count and its 1-based
                                // start are positive.
                                if (0 < peakNo[i] && 0 < index[i])
                                {
                                    List<MassIdentTable> tableList = new List<MassIdentTable>();

                                    // Takes consecutive records from the start, at most
                                    // IdentTblMaxEachComp of them: peak_no 3 with index 4 gives
                                    // records 3, 4 and 5 (0-based). Overlapping ranges put the
                                    // same record object under more than one id.
                                    for (Int32 j = 0; j < peakNo[i] && j < IdentTblMaxEachComp; j++)
                                    {
                                        int idx = index[i] + j - 1;
                                        tableList.Add(ident[idx]);
                                    }

                                    this._massIdentTableMap[(short)(i + 1)] = tableList;
                                }
                            }
                        }
                    }

                    ret = IoModuleResult.S_OK;
                }
                catch
                {
                }
            }

            return ret;
        }

        /// <summary>
        /// Recomputes StartMass and EndMass from the raw values with the current mass type, so
        /// repeated calls with the same type give the same result. A null map is skipped.
        /// </summary>
        internal void ConvertMZsTo2dps()
        {
            if (this._massIdentTableMap != null)
            {
                foreach (KeyValuePair<Int16, List<MassIdentTable>> pair in this._massIdentTableMap)
                {
                    foreach (MassIdentTable table in pair.Value)
                    {
                        table.StartMass = (int)Tool.ConvertToInstPrecisionMass(table.StartMassRaw, this._massType);
                        table.EndMass = (int)Tool.ConvertToInstPrecisionMass(table.EndMassRaw, this._massType);
                    }
                }
            }
        }

        /// <summary>
        /// Storageに値を保存する
        /// LCMS用の関数
        /// </summary>
        internal IoModuleResult SaveIdentTbl_forLCMS(IStream stream, Int16 idMax)
        {
            // A null stream is treated as nothing to save and counts as success.
            if (stream == null)
            {
                return IoModuleResult.S_OK;
            }

            // Stays E_FAIL if anything throws, including a negative idMax that makes the array
            // allocation fail; otherwise it becomes the result of the stream write.
            IoModuleResult result = IoModuleResult.E_FAIL;

            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter bw = new BinaryWriter(ms))
                    {
                        // バージョンは最大
                        Int16 identTotal = this.GetIdentTotalCount();

                        bw.Write(identTotal);
                        // The header always declares MASS_IDENT_TBL_V2, so reloading uses the
                        // idMax written next rather than the fixed old slot count.
                        bw.Write(MASS_IDENT_TBL_V2);

                        bw.Write(idMax);
                        bw.Write(new byte[2]);

                        Int16[] peakNo = new Int16[idMax];
                        UInt16[] index = new UInt16[idMax];

                        int iSum = 0;

                        // No.1 - idMaxまで
                        for (Int16 i = 0; i < idMax; i++)
                        {
                            // Same 1-based packing as the GCMS save: consecutive starts in id
                            // order, with ids that have no entries left at 0.
                            if (this._massIdentTableMap.ContainsKey((short)(i + 1)))
                            {
                                List<MassIdentTable> valueList = this._massIdentTableMap[(short)(i + 1)];
                                peakNo[i] = (Int16)valueList.Count;
                                index[i] = (UInt16)(iSum + 1);

                                iSum += valueList.Count;
                            }
                        }
                        for (Int32 i = 0; i < idMax; i++)
                        {
                            bw.Write(peakNo[i]);
                        }

                        for (Int32 i = 0; i < idMax; i++)
                        {
                            bw.Write(index[i]);
                        }

                        // identTotalが0じゃない場合
                        if (0 < identTotal)
                        {
                            // Records are written in ascending id order to match the index values
                            // built above, so dictionary order is not relied on.
                            for (Int16 i = 0; i < IdentCompMaxLcms; i++)
                            {
                                if (this._massIdentTableMap.ContainsKey((short)(i + 1)))
                                {
                                    List<MassIdentTable> valueList = this._massIdentTableMap[(short)(i + 1)];

                                    for (int j = 0; j < valueList.Count; j++)
                                    {
                                        MassIdentTable tableRec = valueList[j];

                                        // Writes the working StartMass and EndMass, not the raw
                                        // fields, in the same 32-byte layout that
                                        // LoadIdentTbl_forLCMS reads.
                                        bw.Write(tableRec.StartMass);
                                        bw.Write((int)tableRec.RInt);
                                        bw.Write(tableRec.ArMode);
                                        bw.Write(tableRec.EventNo);
                                        bw.Write(new byte[4]);
                                        bw.Write((int)tableRec.AbsRi);
                                        bw.Write((int)tableRec.RelRi);
                                        bw.Write(tableRec.EndMass);
                                        bw.Write(tableRec.PpmType);
                                        bw.Write(tableRec.Ppm);
                                    }
                                }
                            }
                        }

                        // The whole buffer is written in one call; no SetSize follows here, unlike
                        // the GCMS saves.
                        result = CompoundFile.WriteStream(stream, ms.ToArray());
                    }
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Identテーブルの新しいバージョンの状態が読み出し可能かどうか
        /// LCMS用の関数
        /// </summary>
        internal bool IsReadable_forLCMS(IStream stream)
        {
            // A null stream counts as readable, since there is nothing to reject; a stream that
            // throws while being read counts as unreadable.
            bool result = false;

            if (stream != null)
            {
                try
                {
                    byte[] identTableData = CompoundFile.ReadStream(stream);

                    // ストリームからデータを取る
                    using (BinaryReader br = new BinaryReader(new MemoryStream(identTableData)))
                    {
                        // total is read only to reach the version field. Versions 0 to
                        // MASS_IDENT_TBL_V2 pass, and the value stays in _streamVersion.
                        Int16 total = br.ReadInt16();
                        this._streamVersion = br.ReadInt16();

                        // 0 ver1か chkしない) or 2か 未来は見ないように 
                        if (0 <= this._streamVersion && MASS_IDENT_TBL_V2 >= this._streamVersion)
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
        #endregion PublicMethods
        #endregion LCMS
    }
}
