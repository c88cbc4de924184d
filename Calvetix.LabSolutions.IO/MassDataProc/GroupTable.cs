/*
 * Keeps mass-spectrometry group tables in memory as a map from group id to MassGroupTable, and
 * reads or writes that map as one binary blob in a compound-file stream. The abstract base owns
 * the map and all in-memory edits, and it stores and hands out clones so a caller never shares an
 * instance with it. The LC-MS and GC-MS subclasses each define their own record layout, and the
 * null variant does nothing. A typical sequence is IsReadable, then LoadGroupTables, then edits
 * through the Local and Get methods, then SaveGroupTables. Only its own setter and clearer change
 * the modified flag, so callers must set it themselves after edits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System.Linq;


namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Base for the per-format group table stores; subclasses supply only stream checking, loading
    /// and saving, and every other method works on the shared map.
    /// </summary>
    abstract class GroupTableObject
    {
        /// <summary>
        /// Null means no tables have been loaded or set, while an empty map means a store exists
        /// with nothing in it; several methods treat these two states differently, so ClearContents
        /// and DeleteGroupTblLocal(-1) do not have the same effect.
        /// </summary>
        protected Dictionary<short, MassGroupTable> _massGroupTableMap = null;

        abstract internal bool IsReadable(IStream stream);
        abstract internal IoModuleResult LoadGroupTables(IStream stream);
        abstract internal IoModuleResult SaveGroupTables(IStream stream);

        /// <summary>
        /// Changed only by SetModifiedFlag and ClearModifiedFlag; loading, saving and edits leave
        /// it as it is.
        /// </summary>
        internal bool IsModified { get; private set; }

        /// <summary>
        /// True once a map exists, even an empty one, whether it came from a load,
        /// GenerateGroupTableMap, SetGroupTblLocal or CopyFrom; ClearContents sets it back to
        /// false.
        /// </summary>
        internal bool IsLoading
        {
            get
            {
                if (_massGroupTableMap == null)
                {
                    return false;
                }
                return true;
            }
        }

        internal GroupTableObject()
        {
        }

        internal void SetModifiedFlag()
        {
            IsModified = true;
        }

        internal void ClearModifiedFlag()
        {
            IsModified = false;
        }

        /// <summary>
        /// Replaces any existing map with an empty one, dropping all stored tables.
        /// </summary>
        internal void GenerateGroupTableMap()
        {
            _massGroupTableMap = new Dictionary<short, MassGroupTable>();
        }

        /// <summary>
        /// Sets the map back to null rather than emptying it, so afterwards IsLoading is false, the
        /// count is 0 and Compare treats this object as having no tables. Always returns S_OK.
        /// </summary>
        internal IoModuleResult ClearContents()
        {
            if (_massGroupTableMap != null)
            {
                _massGroupTableMap = null;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Stores a copy of groupTbl under groupId and replaces any table already stored under that
        /// id. groupTbl must not be null because it is cloned first. Always returns S_OK.
        /// </summary>
        internal IoModuleResult SetGroupTblLocal(short groupId, MassGroupTable groupTbl)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            // The clone keeps later changes to the caller's object out of the map, and the id is
            // overwritten on the copy so the key and the stored GroupId always match.
            MassGroupTable local = groupTbl.Clone();
            local.GroupId = groupId;

            // Creates the map on first use, so a set on a cleared object makes IsLoading true
            // again.
            if (_massGroupTableMap == null)
            {
                _massGroupTableMap = new Dictionary<short, MassGroupTable>();
            }

            // Indexer assignment adds or overwrites, so repeating an id replaces the earlier
            // table.
            _massGroupTableMap[local.GroupId] = local;

            return ret;
        }


        /// <summary>
        /// Returns false with a null table when there is no map or the id is absent. Otherwise it
        /// returns a clone, so the caller's edits reach the store only when passed back through
        /// SetGroupTblLocal.
        /// </summary>
        internal bool GetGroupTblLocal(short groupId, out MassGroupTable groupTbl)
        {
            groupTbl = null;

            if ((_massGroupTableMap != null) && (_massGroupTableMap.ContainsKey(groupId)))
            {
                groupTbl = _massGroupTableMap[groupId].Clone();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Collects clones of the tables with ids groupId through groupId+groupNum-1 and skips ids
        /// that are not stored; it always returns S_OK with a non-null list, which may be empty.
        /// </summary>
        internal IoModuleResult GetGroupTable(out List<MassGroupTable> groupTblList, short groupId, short groupNum)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            groupTblList = new List<MassGroupTable>();

            short count = GetGroupTblCount();
            // An empty store, or a groupNum below -1, yields an empty list.
            if ((count > 0) && (groupNum >= -1))
            {
                // -1 means as many ids as there are stored tables, counted from groupId. For
                // example, with tables 1, 2 and 3 and groupId 2, ids 2 to 4 are tried and 4 is
                // skipped as absent. With ids 1, 2 and 5 stored and groupId 1, only ids 1 to 3 are
                // tried, so table 5 is not returned.
                if (groupNum == -1)
                {
                    groupNum = count;
                }

                // The id is computed as an int and cast to short, so a sum past 32767 wraps to a
                // negative id.
                for (short i = 0; i < groupNum; i++)
                {
                    MassGroupTable groupTbl;
                    if (GetGroupTblLocal((short)(groupId + i), out groupTbl))
                    {
                        groupTblList.Add(groupTbl);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns 0 when the map is null.
        /// </summary>
        internal short GetGroupTblCount()
        {
            short count = 0;
            if (_massGroupTableMap != null)
            {
                // The count is cast to short, matching the 16-bit count field that both stream
                // layouts write.
                count = (short)_massGroupTableMap.Count;
            }

            return count;
        }

        /// <summary>
        /// Replaces this map with a deep copy of fromObj's map, cloning each table. When fromObj
        /// has no map, this object's map is left as it was rather than cleared. The modified flag
        /// is not copied. Always returns S_OK.
        /// </summary>
        internal IoModuleResult CopyFrom(GroupTableObject fromObj)
        {
            if (fromObj._massGroupTableMap != null)
            {
                Dictionary<short, MassGroupTable> newMap = new Dictionary<short, MassGroupTable>();

                foreach (KeyValuePair<short, MassGroupTable> kvp in fromObj._massGroupTableMap)
                {
                    newMap[kvp.Key] = kvp.Value.Clone();
                }

                _massGroupTableMap = newMap;
            }

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Returns true when the two stores differ and false when they match. Two null maps count
        /// as matching; one null map and one present map, even an empty one, count as different.
        /// </summary>
        internal bool Compare(GroupTableObject srcObj)
        {
            if (srcObj._massGroupTableMap == null && this._massGroupTableMap == null)
            {
                return false;
            }

            if (srcObj._massGroupTableMap == null || this._massGroupTableMap == null)
            {
                return true;
            }

            // First pass: any id in this map that is missing from srcObj, or whose table
            // MassGroupTable.Compare reports true for, ends the check with true.
            foreach(KeyValuePair<short,MassGroupTable> kvp in this._massGroupTableMap)
            {
                MassGroupTable srcValue;
                if(srcObj._massGroupTableMap.TryGetValue(kvp.Key,out srcValue))
                {
                    if (kvp.Value.Compare(srcValue))
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }

            // The second pass finds ids present only in srcObj. Ids present in both maps are
            // compared again here, from the other side.
            foreach(KeyValuePair<short,MassGroupTable> kvp in srcObj._massGroupTableMap)
            {
                MassGroupTable valValue;
                if(this._massGroupTableMap.TryGetValue(kvp.Key,out valValue))
                {
                    if (kvp.Value.Compare(valValue))
                    {
                        return true;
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
        /// Removes tables by id and reports whether the removal loop ran. A groupId of -1 empties
        /// the map; otherwise groupId must lie in 1..count, and groupNum ids starting at groupId
        /// are removed. Any other groupId, a null or empty map, or a groupNum of 0 or below other
        /// than -1 removes nothing and returns false.
        /// </summary>
        internal bool DeleteGroupTblLocal(short groupId, short groupNum = -1)
        {
            bool isDeleted = false;
            if (_massGroupTableMap != null)
            {
                short count = GetGroupTblCount();
                if (count > 0)
                {
                    // -1 removes every table but keeps the map object, so IsLoading stays true.
                    if (groupId == -1)
                    {
                        _massGroupTableMap.Clear();
                        isDeleted = true;
                    }
                    else if ((groupId > 0) && (groupId <= count))
                    {
                        if (groupNum == -1)
                        {
                            // For example, with 5 tables and groupId 2, groupNum becomes 5 - 2 + 1
                            // = 4, which removes ids 2 to 5.
                            groupNum = (short)(count - groupId + 1);
                        }
                        else if ((groupId + groupNum - 1) > count)
                        {
                            // With 5 tables, groupId 4 and groupNum 3, the last id would be 6,
                            // which is past the count, so groupNum is cut to 2 and ids 4 and 5 are
                            // removed.
                            groupNum = (short)(count - groupId + 1);
                        }

                        // The range is bounded by the table count, not by the largest id, so when
                        // the ids have gaps a table with an id above the count can survive.
                        for (short i = 0; i < groupNum; i++)
                        {
                            _massGroupTableMap.Remove((short)(groupId + i));
                            // Set on every pass even if Remove finds no table under that id, so
                            // true means the range was processed, not that a table was found.
                            isDeleted = true;
                        }
                    }
                }
            }

            return isDeleted;
        }

        /// <summary>
        /// Fetches a clone of the single table with groupId. It gives E_INVALIDARG, with groupTbl
        /// left null, when groupId is outside 1..count or no table is stored under it.
        /// </summary>
        internal IoModuleResult GetGroupTableOne(out MassGroupTable groupTbl, short groupId)
        {
            IoModuleResult ret = IoModuleResult.S_OK;
            groupTbl = null;

            if ((GetGroupTblCount() >= groupId) && (groupId >= 1))
            {
                if (!GetGroupTblLocal(groupId, out groupTbl))
                {
                    ret = IoModuleResult.E_INVALIDARG;
                }
            }
            else
            {
                ret = IoModuleResult.E_INVALIDARG;
            }

            return ret;
        }
    }

    /// <summary>
    /// LC-MS layout: a 32-byte header of table count, stream version and 28 pad bytes, followed by
    /// one fixed-size record per table.
    /// </summary>
    class LcmsGroupTableObject : GroupTableObject
    {
        /// <summary>
        /// The version written by SaveGroupTables; IsReadable accepts versions up to 1.
        /// </summary>
        private const int STREAMINFO_VERSION = 0;
        /// <summary>
        /// Holds the version last read by IsReadable or LoadGroupTables, and -1 before either has
        /// read one. The version does not change how records are parsed.
        /// </summary>
        private short _streamVersion = -1;

        /// <summary>
        /// Reads the header to check the version. A null stream counts as readable because loading
        /// a null stream just yields an empty map. Any read failure, such as a stream too short for
        /// two shorts, returns false.
        /// </summary>
        internal override bool IsReadable(IStream stream)
        {
            bool isReadable = false;
            if (stream != null)
            {
                try
                {
                    // CompoundFile.ReadStream returns the stream's content as a byte array, which
                    // the BinaryReader then parses from memory.
                    using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        // Skips the table count, which is needed only when loading.
                        reader.ReadInt16();
                        _streamVersion = reader.ReadInt16();
                        // Versions 0 and 1 pass, and so does any negative value.
                        if (_streamVersion <= 1)
                        {
                            isReadable = true;
                        }
                    }
                }
                catch (Exception) { }
            }
            else
            {
                isReadable = true;
            }
            return isReadable;
        }

        /// <summary>
        /// Rebuilds the map from the stream. A null stream leaves an empty, non-null map and
        /// returns S_OK.
        /// </summary>
        internal override IoModuleResult LoadGroupTables(IStream stream)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            // Clears existing tables before the map is replaced, so old tables never mix with
            // newly read ones.
            DeleteGroupTblLocal(-1, -1);
            _massGroupTableMap = new Dictionary<short, MassGroupTable>();

            if (stream != null)
            {
                try
                {
                    using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        // The first short is the number of records to read; zero or a negative
                        // value reads none.
                        short groupTblMaxId = reader.ReadInt16();
                        _streamVersion = reader.ReadInt16();
                        // Skips the pad that completes the 32-byte header.
                        reader.ReadBytes(28);

                        for (int i = 0; i < groupTblMaxId; i++)
                        {
                            MassGroupTable groupTbl = new MassGroupTable();
                            groupTbl.GroupId = reader.ReadInt16();
                            // The stored id is read only to move past it and is then replaced by
                            // the record's position. Tables therefore reload as ids 1 to count in
                            // file order, whatever ids they were saved with.
                            groupTbl.GroupId = (short)(i + 1);
                            groupTbl.Type = (PeakTypes)reader.ReadInt16();
                            groupTbl.MakeCalCurve = reader.ReadInt16();
                            groupTbl.IsGrNo = reader.ReadInt16();
                            // A stored 0 is read back as 1, so saving after a load writes 1 in its
                            // place.
                            if (groupTbl.IsGrNo == 0)
                            {
                                groupTbl.IsGrNo = 1;
                            }

                            groupTbl.IsIdNo = reader.ReadInt16();
                            groupTbl.CalcBy = reader.ReadInt16();
                            groupTbl.Function = reader.ReadInt16();
                            groupTbl.WeightedRegression = reader.ReadInt16();
                            groupTbl.ZeroThrough = reader.ReadInt16();
                            groupTbl.QMethod = reader.ReadInt16();
                            groupTbl.Name = Tool.BytesToString(reader.ReadBytes(128));
                            groupTbl.Unit = Tool.BytesToString(reader.ReadBytes(8));
                            // The number of floats read comes from the length of the Conc array
                            // that MassGroupTable creates, so the record size depends on that
                            // length.
                            for (int j = 0; j < groupTbl.Conc.Length; j++)
                            {
                                groupTbl.Conc[j] = reader.ReadSingle();
                            }
                            reader.ReadBytes(4); // (char pad)
                            // The four doubles are in the order 3rd, 2nd, 1st, 0th, and
                            // SaveGroupTables writes them in the same order.
                            groupTbl.D3rdExp = reader.ReadDouble();
                            groupTbl.D2ndExp = reader.ReadDouble();
                            groupTbl.D1stExp = reader.ReadDouble();
                            groupTbl.D0Exp = reader.ReadDouble();
                            reader.ReadBytes(32); // reserved
                            // Keys come from the position-based id, so no two records can
                            // overwrite each other.
                            _massGroupTableMap[groupTbl.GroupId] = groupTbl;
                        }
                    }
                    // Any exception during reading makes the method return E_FAIL,
                    // leaving whatever groups were read before the failure in the map.
                    ret = IoModuleResult.S_OK;
                }
                catch (Exception) { ret = IoModuleResult.E_FAIL; }
            }

            return ret;
        }

        /// <summary>
        /// Writes the map in the layout LoadGroupTables reads; a null stream is skipped with S_OK.
        /// The whole blob is built in memory first and written in one CompoundFile.WriteStream
        /// call, whose result becomes the return value.
        /// </summary>
        internal override IoModuleResult SaveGroupTables(IStream stream)
        {
            if (stream == null)
            {
                return IoModuleResult.S_OK;
            }

            // Stays E_FAIL if anything throws before the write, such as a null map after
            // ClearContents, where reading Count throws.
            IoModuleResult ret = IoModuleResult.E_FAIL;

            try
            {
                using (MemoryStream memSt = new MemoryStream())
                using (BinaryWriter writer = new BinaryWriter(memSt))
                {
                    // The loader uses this count as its record count, so it must equal the number
                    // of records written below.
                    writer.Write((short)_massGroupTableMap.Count);
                    // Always writes version 0, whatever version was read.
                    writer.Write((short)STREAMINFO_VERSION);
                    writer.Write(new byte[28]);       // pad

                    // Records are written in the dictionary's enumeration order, and since loading
                    // renumbers by position, that order decides the ids after the next load.
                    foreach (KeyValuePair<short, MassGroupTable> kvp in _massGroupTableMap)
                    {
                        MassGroupTable groupTbl = kvp.Value;
                        // The stored GroupId is written, although the loader discards it.
                        writer.Write(groupTbl.GroupId);
                        writer.Write((short)groupTbl.Type);
                        writer.Write(groupTbl.MakeCalCurve);
                        writer.Write(groupTbl.IsGrNo);
                        writer.Write(groupTbl.IsIdNo);
                        writer.Write(groupTbl.CalcBy);
                        writer.Write(groupTbl.Function);
                        writer.Write(groupTbl.WeightedRegression);
                        writer.Write(groupTbl.ZeroThrough);
                        writer.Write(groupTbl.QMethod);
                        writer.Write(Tool.StringToBytes(groupTbl.Name, 128));
                        writer.Write(Tool.StringToBytes(groupTbl.Unit, 8));

                        for (int j = 0; j < groupTbl.Conc.Length; j++)
                        {
                            writer.Write(groupTbl.Conc[j]);
                        }

                        writer.Write(new byte[4]);  // (char pad)
                        writer.Write(groupTbl.D3rdExp);
                        writer.Write(groupTbl.D2ndExp);
                        writer.Write(groupTbl.D1stExp);
                        writer.Write(groupTbl.D0Exp);
                        writer.Write(new byte[32]); // reserved
                    }
                    ret = CompoundFile.WriteStream(stream, memSt.ToArray());
                }
            }
            catch (Exception) { }

            return ret;
        }
    }

    /// <summary>
    /// GC-MS layout: a 32-byte header of table count and 30 pad bytes, then one record per table
    /// that the loader reads as 440 bytes. The coded fields use the GC-MS enums below and are
    /// translated to and from the MassGroupTable codes.
    /// </summary>
    class GcmsGroupTableObject : GroupTableObject
    {
        /// <summary>
        /// Exactly 64 concentrations are read and written regardless of Conc.Length, so the Conc
        /// array must hold at least 64 values or the loops throw.
        /// </summary>
        private static readonly int ConcCount = 64;

        /// <summary>
        /// Calibration-curve grouping codes as stored in a GC-MS stream.
        /// </summary>
        internal enum GcmsGroupingMode : short
        {
            Default = 0,
            NotCreate,
            Create,
        }
        /// <summary>
        /// Curve type codes as stored; any value not listed here makes the loader fail.
        /// </summary>
        internal enum GcmsCalibrationCurveType : short
        {
            Default = 0,
            Square,
            Multi,
            SecondOrder,
            ThirdOrder,
            SpLine = 5,
            AveRrf = 6,
            EpaClp = 16,
        }
        /// <summary>
        /// Weighting codes as stored; the loader fails on any other value.
        /// </summary>
        internal enum GcmsWeightedRegressionMode : short
        {
            Default = 0,
            None,
            C,
            C2,
            A,
            A2,
        }

        internal override bool IsReadable(IStream stream)
        {
            // AmdisApi::ReadGroupTable has no readily verifing process..
            return true;
        }

        /// <summary>
        /// Rebuilds the map from the stream and translates each coded field; a null stream gives an
        /// empty map and S_OK. An undefined code returns E_FAIL at once, leaving the records read
        /// before it in the map and dropping the current one.
        /// </summary>
        internal override IoModuleResult LoadGroupTables(IStream stream)
        {
            IoModuleResult ret = IoModuleResult.S_OK;

            DeleteGroupTblLocal(-1, -1);
            this._massGroupTableMap = new Dictionary<short, MassGroupTable>();

            if (stream == null)
            {
                return IoModuleResult.S_OK;
            }

            try
            {
                using (BinaryReader reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                {
                    short groupTblMaxId = reader.ReadInt16();
                    // Skips the pad that completes the 32-byte header; unlike the LC-MS layout,
                    // this one has no version field.
                    reader.ReadBytes(30);

                    for (int i = 0; i < groupTblMaxId; i++)
                    {
                        MassGroupTable groupTbl = new MassGroupTable();
                        groupTbl.GroupId = reader.ReadInt16();
                        // As in the LC-MS loader, ids are renumbered 1 to count by position.
                        groupTbl.GroupId = (short)(i + 1);

                        // The peak type is cast without a check, so any stored value is accepted
                        // here, while SaveGroupTables rejects types outside its list.
                        groupTbl.Type = (PeakTypes)reader.ReadInt16();

                        // Default keeps its raw code, while Create and NotCreate are mapped to the
                        // MassGroupTable members of the same name.
                        GcmsGroupingMode makeCalCurve = (GcmsGroupingMode)reader.ReadInt16();
                        switch (makeCalCurve)
                        {
                            case GcmsGroupingMode.Default:
                                groupTbl.MakeCalCurve = (short)makeCalCurve;
                                break;
                            case GcmsGroupingMode.NotCreate:
                                groupTbl.MakeCalCurve = (short)MassGroupTable.GroupingMode.NotCreate;
                                break;
                            case GcmsGroupingMode.Create:
                                groupTbl.MakeCalCurve = (short)MassGroupTable.GroupingMode.Create;
                                break;
                            default:
                                return IoModuleResult.E_FAIL;
                        }

                        groupTbl.IsGrNo = reader.ReadInt16();

                        groupTbl.IsIdNo = reader.ReadInt16();

                        groupTbl.CalcBy = reader.ReadInt16();

                        // Default through ThirdOrder are stored with their GC-MS numeric value
                        // unchanged, while SpLine, AveRrf and EpaClp are translated to the
                        // MassGroupTable members of the same name.
                        GcmsCalibrationCurveType function = (GcmsCalibrationCurveType)reader.ReadInt16();
                        switch (function)
                        {
                            case GcmsCalibrationCurveType.Default:
                            case GcmsCalibrationCurveType.Square:
                            case GcmsCalibrationCurveType.Multi:
                            case GcmsCalibrationCurveType.SecondOrder:
                            case GcmsCalibrationCurveType.ThirdOrder:
                                groupTbl.Function = (short)function;
                                break;
                            case GcmsCalibrationCurveType.SpLine:
                                groupTbl.Function = (short)MassGroupTable.CalibrationCurveType.SpLine;
                                break;
                            case GcmsCalibrationCurveType.AveRrf:
                                groupTbl.Function = (short)MassGroupTable.CalibrationCurveType.AveRrf;
                                break;
                            case GcmsCalibrationCurveType.EpaClp:
                                groupTbl.Function = (short)MassGroupTable.CalibrationCurveType.EpaClp;
                                break;
                            default:
                                return IoModuleResult.E_FAIL;
                        }

                        // Default and None keep their raw code, and the four weightings are
                        // translated by name.
                        GcmsWeightedRegressionMode weighting = (GcmsWeightedRegressionMode)reader.ReadInt16();
                        switch (weighting)
                        {
                            case GcmsWeightedRegressionMode.Default:
                            case GcmsWeightedRegressionMode.None:
                                groupTbl.WeightedRegression = (short)weighting;
                                break;
                            case GcmsWeightedRegressionMode.C:
                                groupTbl.WeightedRegression = (short)MassGroupTable.WeightedRegressionMode.C;
                                break;
                            case GcmsWeightedRegressionMode.C2:
                                groupTbl.WeightedRegression = (short)MassGroupTable.WeightedRegressionMode.C2;
                                break;
                            case GcmsWeightedRegressionMode.A:
                                groupTbl.WeightedRegression = (short)MassGroupTable.WeightedRegressionMode.A;
                                break;
                            case GcmsWeightedRegressionMode.A2:
                                groupTbl.WeightedRegression = (short)MassGroupTable.WeightedRegressionMode.A2;
                                break;
                            default:
                                return IoModuleResult.E_FAIL;
                        }

                        groupTbl.ZeroThrough = reader.ReadInt16();

                        // Six pad bytes, which the save writes back as zeros.
                        reader.ReadBytes(6);

                        groupTbl.Name = Tool.BytesToString(reader.ReadBytes(128));
                        groupTbl.Unit = Tool.BytesToString(reader.ReadBytes(8));
                        for (int j = 0; j < ConcCount; j++)
                        {
                            groupTbl.Conc[j] = reader.ReadSingle();
                        }

                        // This layout has no fields for these four coefficients, so they are
                        // zeroed on load and not written on save.
                        groupTbl.D3rdExp = 0; //AMDIS Original
                        groupTbl.D2ndExp = 0; //AMDIS Original
                        groupTbl.D1stExp = 0; //AMDIS Original
                        groupTbl.D0Exp = 0;   //AMDIS Original
                        // These three fields follow the 64 concentrations only in the GC-MS
                        // layout; the LC-MS layout does not store them.
                        groupTbl.RecoveryBlankConc = reader.ReadDouble();
                        groupTbl.Additive = reader.ReadSingle();
                        groupTbl.ConcCont = reader.ReadSingle();
                        // Eight trailing pad bytes end the record.
                        reader.ReadBytes(8);

                        this._massGroupTableMap[groupTbl.GroupId] = groupTbl;
                    }
                }
                ret = IoModuleResult.S_OK;
            }
            catch (Exception) { ret = IoModuleResult.E_FAIL; }

            return ret;
        }

        /// <summary>
        /// Writes the map in the GC-MS layout; a null stream is skipped with S_OK. Each table's
        /// coded fields are translated back, and any value with no GC-MS counterpart returns E_FAIL
        /// at once. Because output is buffered in memory, nothing reaches the stream in that case.
        /// </summary>
        internal override IoModuleResult SaveGroupTables(IStream stream)
        {
            if (stream == null)
            {
                return IoModuleResult.S_OK;
            }

            // E_FAIL also stands when the map is null, since reading Count throws and the catch
            // keeps this value.
            IoModuleResult ret = IoModuleResult.E_FAIL;

            try
            {
                using (MemoryStream memSt = new MemoryStream())
                using (BinaryWriter writer = new BinaryWriter(memSt))
                {
                    writer.Write((short)_massGroupTableMap.Count);
                    writer.Write(new byte[30]); // pad

                    foreach (KeyValuePair<short, MassGroupTable> kvp in _massGroupTableMap)
                    {
                        MassGroupTable groupTbl = kvp.Value;
                        writer.Write(groupTbl.GroupId);

                        // None is written as Target, so a table reloaded from this layout never
                        // has type None. The other listed types pass through, and any other type
                        // fails the save.
                        PeakTypes type = PeakTypes.None;
                        switch (groupTbl.Type)
                        {
                            case PeakTypes.None:
                                type = PeakTypes.Target;
                                break;
                            case PeakTypes.Target:
                            case PeakTypes.ManualTarget:
                            case PeakTypes.Qualifier:
                            case PeakTypes.Reference:
                            case PeakTypes.Is:
                            case PeakTypes.Rt:
                            case PeakTypes.Linnear:
                                type = groupTbl.Type;
                                break;
                            default:
                                return IoModuleResult.E_FAIL;
                        }
                        writer.Write((short)type);

                        // Default passes its raw value through, while Create and NotCreate are
                        // mapped back to the GC-MS codes.
                        GcmsGroupingMode makeCalCurve = GcmsGroupingMode.Default;
                        switch (groupTbl.MakeCalCurve)
                        {
                            case (short)MassGroupTable.GroupingMode.Default:
                                makeCalCurve = (GcmsGroupingMode)groupTbl.MakeCalCurve;
                                break;
                            case (short)MassGroupTable.GroupingMode.Create:
                                makeCalCurve = GcmsGroupingMode.Create;
                                break;
                            case (short)MassGroupTable.GroupingMode.NotCreate:
                                makeCalCurve = GcmsGroupingMode.NotCreate;
                                break;
                            default:
                                return IoModuleResult.E_FAIL;
                        }
                        writer.Write((short)makeCalCurve);

                        writer.Write(groupTbl.IsGrNo);
                        writer.Write(groupTbl.IsIdNo);
                        writer.Write(groupTbl.CalcBy);

                        GcmsCalibrationCurveType function = GcmsCalibrationCurveType.Default;
                        switch (groupTbl.Function)
                        {
                            case (short)MassGroupTable.CalibrationCurveType.Default:
                            case (short)MassGroupTable.CalibrationCurveType.Square:
                            case (short)MassGroupTable.CalibrationCurveType.Multi:
                            case (short)MassGroupTable.CalibrationCurveType.SecondOrder:
                            case (short)MassGroupTable.CalibrationCurveType.ThirdOrder:
                                function = (GcmsCalibrationCurveType)groupTbl.Function;
                                break;
                            case (short)MassGroupTable.CalibrationCurveType.SpLine:
                                function = GcmsCalibrationCurveType.SpLine;
                                break;
                            case (short)MassGroupTable.CalibrationCurveType.AveRrf:
                                function = GcmsCalibrationCurveType.AveRrf;
                                break;
                            // These three curve types have no GC-MS code and are saved as Default,
                            // so they come back as Default after a reload.
                            case (short)MassGroupTable.CalibrationCurveType.Linear:
                            case (short)MassGroupTable.CalibrationCurveType.SqRoot:
                            case (short)MassGroupTable.CalibrationCurveType.Log:
                                function = GcmsCalibrationCurveType.Default;
                                break;
                            case (short)MassGroupTable.CalibrationCurveType.EpaClp:
                                function = GcmsCalibrationCurveType.EpaClp;
                                break;
                            default:
                                return IoModuleResult.E_FAIL;
                        }
                        writer.Write((short)function);

                        GcmsWeightedRegressionMode weighting = GcmsWeightedRegressionMode.Default;
                        switch (groupTbl.WeightedRegression)
                        {
                            case (short)MassGroupTable.WeightedRegressionMode.Default:
                            case (short)MassGroupTable.WeightedRegressionMode.None:
                                weighting = (GcmsWeightedRegressionMode)groupTbl.WeightedRegression;
                                break;
                            case (short)MassGroupTable.WeightedRegressionMode.C2:
                                weighting = GcmsWeightedRegressionMode.C2;
                                break;
                            case (short)MassGroupTable.WeightedRegressionMode.C:
                                weighting = GcmsWeightedRegressionMode.C;
                                break;
                            case (short)MassGroupTable.WeightedRegressionMode.A2:
                                weighting = GcmsWeightedRegressionMode.A2;
                                break;
                            case (short)MassGroupTable.WeightedRegressionMode.A:
                                weighting = GcmsWeightedRegressionMode.A;
                                break;
                            default:
                                return IoModuleResult.E_FAIL;
                        }
                        writer.Write((short)weighting);

                        writer.Write(groupTbl.ZeroThrough);
                        writer.Write(new byte[6]);

                        writer.Write(Tool.StringToBytes(groupTbl.Name, 128));
                        writer.Write(Tool.StringToBytes(groupTbl.Unit, 8));

                        for (int j = 0; j < ConcCount; j++)
                        {
                            writer.Write(groupTbl.Conc[j]);
                        }

                        //AMDIS Original D3rdExp, D2ndExp, D1stExp, D0Exp

                        writer.Write(groupTbl.RecoveryBlankConc);
                        writer.Write(groupTbl.Additive);
                        writer.Write(groupTbl.ConcCont);
                        writer.Write(new byte[8]);
                    }
                    // Reached only when every table has been converted; the result of the single
                    // stream write is returned.
                    ret = CompoundFile.WriteStream(stream, memSt.ToArray());
                }
            }
            catch (Exception) { ret = IoModuleResult.E_FAIL; }

            return ret;
        }
    }

    /// <summary>
    /// Reports success for checks, loads and saves without reading or writing anything, and leaves
    /// the map as it is.
    /// </summary>
    class NullGroupTableObject : GroupTableObject
    {
        internal override bool IsReadable(IStream stream)
        {
            return true;
        }

        internal override IoModuleResult LoadGroupTables(IStream stream)
        {
            return IoModuleResult.S_OK;
        }

        internal override IoModuleResult SaveGroupTables(IStream stream)
        {
            return IoModuleResult.S_OK;
        }
    }
       
} //namespace
