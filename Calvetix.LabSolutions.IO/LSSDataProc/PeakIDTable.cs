/*
 * Holds an ordered list of PeakID entries, each wrapping an LSSCompoundData row, and answers
 * lookups by id number, list position, type, group or a retention window on one channel.
 * SetIDTable replaces the whole list from an LSSCompoundTable and resolves each entry's IS id as
 * it loads. GetIDTable builds a new table back from the list. The id lookup FindPeakID(short, ref
 * PeakID) is the base of AddPeakID, GetISIDNumber and GetConcSetting, and all three treat a null
 * result as not found. Positional methods such as GetPeakIDNumberAt and FillRTSetting rely on the
 * list keeping the row order of the loaded table, with added entries appended at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.LSSDataProc
{
    class PeakIDTable
    {
        /// <summary>
        /// Every method reads or changes this one list. Order is insertion order, and ids are not
        /// forced to be unique, because SetIDTable copies rows as they come.
        /// </summary>
        private List<PeakID> _PeakIDList = new List<PeakID>();

        /// <summary>
        /// Add the target.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        internal short AddPeakID(short id, string name)
        {
            // Returns -1 when id is below 1, when name is null or empty, or when an entry with
            // that id already exists. Otherwise it returns the new entry's position, for example 0
            // when the table was empty. Apart from what the PeakID constructor sets, the new entry
            // carries only id_no and name.
            if (id < 1 || string.IsNullOrEmpty(name)) { return -1; }
            int nAddPos = -1;

            PeakID value = null;
            // FindPeakID returns true with value set to null when the id is absent, so the null
            // test is what selects the add branch.
            if (FindPeakID(id, ref value) == false || value == null)
            {
                PeakID idPkTrg = new PeakID();
                idPkTrg.LSSCompoundData.id_no = id;
                idPkTrg.LSSCompoundData.name = name;
                _PeakIDList.Add(idPkTrg);

                nAddPos = _PeakIDList.Count - 1;
            }
            return (short)nAddPos;
        }

        internal int Count
        {
            get { return _PeakIDList.Count; }
        }

        /// <summary>
        /// Deletes the target PeakID.
        /// </summary>
        /// <param name="id">The id.</param>
        internal void DeletePeakID(short id)
        {
            // Removes every entry with this id, not just the first, since duplicates can arrive
            // through SetIDTable. Ids below 1 are ignored.
            if (id < 1) { return; }
            _PeakIDList.RemoveAll(x => x.LSSCompoundData.id_no == id);
        }

        internal bool SetIDTable(LSSCompoundTable idTbl)
        {
            // Earlier entries are discarded, including ones added by AddPeakID.
            if (_PeakIDList.Count != 0)
            {
                _PeakIDList.Clear();
            }

            // Only the first id_max rows are read, so Rows must hold at least that many. The
            // method returns true whenever it completes.
            for (short cnt = 0; cnt < idTbl.id_max; cnt++)
            {
                PeakID peakID = new PeakID(idTbl.Rows[cnt]);
                // Stores the id_no of the IS entry for this row's is_grno, or 0 when none is
                // defined, so later GetISIDNumber calls need no table scan.
                peakID.IDNumberIS = ISNoToISID(idTbl, idTbl.Rows[cnt].is_grno);
                _PeakIDList.Add(peakID);
            }
            return true;
        }

        /// <summary>
        /// IS番号をIS物質IDへ変換します。
        /// </summary>
        /// <param name="idTbl">成分ID情報</param>
        /// <param name="nISNo"> [in] IS番号</param>
        /// <remarks>IS物質の定義がされていない場合には0が返り値となります。</remarks>
        private short ISNoToISID(LSSCompoundTable idTbl, short nISNo)
        {
            short nISID = 0;
            // Group numbers below 1 mean no IS and give 0.
            if (nISNo < 1) { return nISID; }
            // Scans every row without stopping, so when several rows share the group number and
            // have type 2 or 4, the last one wins. Example: rows (id 3, is_grno 1, type 2) and (id
            // 7, is_grno 1, type 1) give 3 for nISNo 1.
            for (short cnt = 0; cnt < idTbl.id_max; cnt++)
            {
                if (idTbl.Rows[cnt].is_grno == nISNo)
                {
                    if (2 == idTbl.Rows[cnt].type || 4 == idTbl.Rows[cnt].type)
                    {
                        nISID = idTbl.Rows[cnt].id_no;
                    }
                }
            }
            return nISID;
        }

        internal void GetIDTable(ref LSSCompoundTable idTable)
        {
            // The caller's reference is replaced with a fresh table rather than filled in, and
            // rows are added in list order.
            idTable = new LSSCompoundTable();
            foreach (var item in _PeakIDList)
            {
                idTable.Rows.Add(item.LSSCompoundData);
            }
        }

        /// <summary>
        /// Finds the target PeakID.
        /// </summary>
        /// <param name="channel">The channel.</param>
        /// <param name="RT">The rt.</param>
        /// <param name="peakIDs">The peak i ds.</param>
        /// <param name="flag">The flag.</param>
        /// <returns></returns>
        internal bool FindPeakID(short channel, long RT, List<PeakID> peakIDs, short flag)
        {
            // A retention time of 0 or less returns false without touching peakIDs.
            if (RT <= 0) { return false; }
            bool bRet = false;

            // Matches are appended to peakIDs, which is not cleared first, so the caller's
            // existing items stay. An entry matches when its channel is equal, its wb_flag equals
            // flag (or flag is 0), and RT lies within rt ± band inclusive. For example, rt 6000
            // with band 300 accepts 5700 through 6300.
            foreach (var item in _PeakIDList)
            {
                if (item.LSSCompoundData.channel == channel)
                {
                    if (flag == 0 || item.LSSCompoundData.wb_flag == flag) //0はすべて
                    {
                        if ((item.LSSCompoundData.rt - item.LSSCompoundData.band) <= RT &&
                            (item.LSSCompoundData.rt + item.LSSCompoundData.band) >= RT)
                        {
                            peakIDs.Add(item);
                            bRet = true;
                        }
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Finds the target PeakID.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="peakID">The peak ID.</param>
        /// <returns></returns>
        internal bool FindPeakID(short id, ref PeakID peakID)
        {
            // For id 0 or below, returns false and leaves peakID as it was passed in.
            if (id <= 0) { return false; }
            peakID = null;

            // For a valid id the method returns true whether or not a match exists. peakID becomes
            // the first match in list order, or null, so callers must test it for null.
            if (_PeakIDList.Any(x => x.LSSCompoundData.id_no == id))
            {
                peakID = _PeakIDList.Where(x => x.LSSCompoundData.id_no == id).First();
            }

            return true;
        }

        /// <summary>
        /// @brief	Gets an IS id number.
        /// @param [in] nTargetID   Target id.
        /// @return	The IS id number.
        /// </summary>
        internal short GetISIDNumber(short nTargetID)
        {
            PeakID peakID = null;

            // Returns -1 when the id is invalid or not in the table. Entries loaded by SetIDTable
            // that have no IS give 0.
            if (false == FindPeakID(nTargetID, ref peakID)) { return -1; }
            if (peakID == null) { return -1; }
            return peakID.IDNumberIS;
        }

        /// <summary>
        /// IDテーブルのAt番目からデータを取得する。
        /// </summary>
        /// <param name="nAt">[in] IDテーブルの配列の場所。</param>
        /// <param name="ppPeakID">[out] 成分ID情報。</param>
        /// <returns></returns>
        private bool GetPeakIDAt(short nAt, out PeakID ppPeakID)
        {
            // Only positions 0 through Count-1 are accepted; anything else yields false and null.
            if (nAt < 0 || _PeakIDList.Count <= nAt)
            {
                ppPeakID = null;
                return false;
            }

            ppPeakID = _PeakIDList[nAt];
            return true;
        }

        /// <summary>
        /// Gets the peak ID number at.
        /// </summary>
        /// <param name="At">At.</param>
        /// <returns></returns>
        internal short GetPeakIDNumberAt(short At)
        {
            PeakID value;
            // Out-of-range positions give -1.
            if (false == GetPeakIDAt(At, out value)) { return -1; }
            if (value == null) { return -1; }
            return value.LSSCompoundData.id_no;
        }

        /// <summary>
        /// Gets the type peak ID.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="peakIDs">The peak i ds.</param>
        /// <returns></returns>
        internal bool GetTypePeakID(short type, List<PeakID> peakIDs)
        {
            // peakIDs is cleared before the type check, so even a rejected negative type leaves it
            // empty.
            peakIDs.Clear();
            if (type < 0) { return false; }
            bool bRet = false;
            foreach (var item in _PeakIDList)
            {
                // Type 5 is a combined selector that returns entries of type 1 and type 4
                // together. Any other value must match the type exactly.
                if (5 == type)
                {
                    if (1 == item.LSSCompoundData.type || 4 == item.LSSCompoundData.type)
                    {
                        peakIDs.Add(item);
                        bRet = true;
                    }
                }
                else
                {
                    if (item.LSSCompoundData.type == type)
                    {
                        peakIDs.Add(item);
                        bRet = true;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Gets the group peak ID.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <param name="peakIDs">The peak i ds.</param>
        /// <returns></returns>
        internal bool GetGroupPeakID(short group, List<PeakID> peakIDs)
        {
            peakIDs.Clear();
            if (group < 0) { return false; }

            bool bRet = false;
            // Matches are added in list order; a false result means the list was left empty.
            if (_PeakIDList.Any(x => x.LSSCompoundData.group_no == group))
            {
                peakIDs.AddRange(_PeakIDList.Where(x => x.LSSCompoundData.group_no == group));
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Updates the width of the band.
        /// </summary>
        /// <param name="nWindowPct">The n window PCT.</param>
        internal void UpdateBandWidth(short nWindowPct)
        {
            // Only entries with wb_flag 1 are recomputed; the others keep their band. Example: rt
            // 60000 with nWindowPct 5 gives 60000*5/100/100 + 1200 = 1230, with any fraction
            // dropped by the int cast.
            if (_PeakIDList.Any(x => x.LSSCompoundData.wb_flag == 1))
            {
                //厳しいウィンドウのみ
                foreach (var item in _PeakIDList.Where(x => x.LSSCompoundData.wb_flag == 1).ToList())
                {
                    //保持時間 * Window幅[%] + 緩いウィンドウベース幅[20秒]
                    item.LSSCompoundData.band = (int)(item.LSSCompoundData.rt * nWindowPct / 100.0 / 100.0 + 1200.0);
                }
            }
        }

        internal float GetConcSetting(short id, short level)
        {
            PeakID peakID = null;
            if (FindPeakID(id, ref peakID) && peakID != null)
            {
                // level is 1-based: level 1 reads conc[0], so level must be between 1 and the
                // length of the conc array.
                return peakID.LSSCompoundData.conc[level - 1];
            }
            // Returned when the id is invalid or absent.
            return -1;
        }

        internal void FillRTSetting(LSSCompoundTable table)
        {
            // Copies rt by position, not by id, so row i gets the rt of the i-th entry. Copying
            // stops at the smaller of id_max and the entry count, and rows beyond Rows.Count are
            // skipped.
            for (var i = 0; i < Math.Min(table.id_max, _PeakIDList.Count); i++)
            {
                if (_PeakIDList.Count > i && table.Rows.Count > i)
                {
                    table.Rows[i].rt = _PeakIDList[i].LSSCompoundData.rt;
                }
            }
        }

    }
}
