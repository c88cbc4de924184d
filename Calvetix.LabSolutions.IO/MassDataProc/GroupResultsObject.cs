/*
 * Holds one table of mass group results in a dictionary keyed by group id, and gives the
 * format-specific subclasses a shared store to load into and save from. A null map means nothing
 * is loaded. Loads replace the map with a fresh one, AddGroupResult and ReallocGroupResult create
 * it on demand, and ClearContents drops it. Callers read a copy through GetGroupResult or the live
 * object through GetGroupResultRef, and edit entries by id with the Add, Remove, Clear and Realloc
 * methods. The Lcms subclass reads two record layouts chosen by a version in the header and always
 * writes the newer one; the Null subclass reads and writes nothing.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal abstract class GroupResultsObject
    {
        /* Mass GroupResults Table */
        protected Dictionary<short, MassGroupResults> _massGroupResultMap;  // MASS_GRR_INFO* : Mass GroupResults Table

        /// <summary>
        /// This flag changes only through SetModifiedFlag and ClearModifiedFlag. None of the load,
        /// save or edit methods here set it.
        /// </summary>
        internal bool IsModified { get; private set; }

        /// <summary>
        /// True whenever a map exists, even an empty one, for example after loading a null stream.
        /// </summary>
        internal bool IsLoading
        {
            get
            {
                if (_massGroupResultMap == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        internal bool IsCompletedPeakQuantify
        {
            get;
            set;
        }

        internal GroupResultsObject()
        { }

        internal abstract bool IsReadable(IStream stream);

        internal abstract IoModuleResult LoadGroupResults(IStream stream);

        internal abstract IoModuleResult SaveGroupResults(IStream stream);

        internal void SetModifiedFlag()
        {
            this.IsModified = true;
        }

        internal void ClearModifiedFlag()
        {
            this.IsModified = false;
        }

        /// <summary>
        /// Returns 0 when no map exists. The count says nothing about which ids are present, since
        /// removed ids leave gaps.
        /// </summary>
        internal short GetGrrMax()
        {
            short numOfGrr = 0;

            if (_massGroupResultMap != null)
            {
                numOfGrr = (short)_massGroupResultMap.Count;
            }

            return numOfGrr;
        }

        /// <summary>
        /// Hands out a clone, so changes to the returned object do not reach the table. Returns
        /// false with null when the id is unknown or no map exists.
        /// </summary>
        internal bool GetGroupResult(out MassGroupResults groupResult, short groupId)
        {
            groupResult = null;

            if (_massGroupResultMap != null && _massGroupResultMap.ContainsKey(groupId))
            {
                groupResult = _massGroupResultMap[groupId].Clone();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the stored object itself, so edits through it change the table directly. After
        /// ShallowCopyFrom, they also change the copy, which shares the same objects.
        /// </summary>
        internal MassGroupResults GetGroupResultRef(short groupId)
        {
            if (_massGroupResultMap != null && _massGroupResultMap.ContainsKey(groupId))
            {
                return _massGroupResultMap[groupId];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Stores a clone under groupId and replaces any existing entry, so the caller's object
        /// stays separate from the table. groupResult must not be null, because it is cloned before
        /// anything else is done.
        /// </summary>
        internal IoModuleResult AddGroupResult(short groupId, MassGroupResults groupResult)
        {
            IoModuleResult hr = IoModuleResult.S_OK;

            MassGroupResults newObj = groupResult.Clone();

            if (_massGroupResultMap == null)
            {
                hr = AllocGroupResultMap();
            }

            if (Tool.Succeeded(hr))
            {
                _massGroupResultMap[groupId] = newObj;
            }

            return hr;
        }

        private IoModuleResult AllocGroupResultMap()
        {
            IoModuleResult hr = IoModuleResult.S_OK;

            if (_massGroupResultMap == null)
            {
                _massGroupResultMap = new Dictionary<short, MassGroupResults>();
                if (_massGroupResultMap == null)
                {
                    hr = IoModuleResult.E_OUTOFMEMORY;
                }
            }

            return hr;
        }

        /// <summary>
        /// Removes num consecutive ids starting at groupId. A num of -1, or one that reaches past
        /// the end, is cut to Count - groupId + 1. Example: with 5 entries, RemoveGroupResult(2,
        /// -1) sets num to 4 and removes ids 2 to 5. Absent ids are skipped, the ids that remain
        /// are not renumbered, and a groupId above Count removes nothing. Returns true if at least
        /// one entry was removed.
        /// </summary>
        internal bool RemoveGroupResult(short groupId, short num)
        {
            bool retVal = false;

            if (_massGroupResultMap != null)
            {
                int numOfGrr = _massGroupResultMap.Count;
                if (numOfGrr >= groupId)
                {
                    if (num == -1 || num > (numOfGrr - groupId + 1))
                    {
                        num = (short)(numOfGrr - groupId + 1);
                    }

                    for (int i = 0; i < num; i++)
                    {
                        if (_massGroupResultMap.ContainsKey((short)(groupId + i)))
                        {
                            _massGroupResultMap.Remove((short)(groupId + i));
                            retVal = true;
                        }
                    }                    
                }
            }

            return retVal;
        }

        /// <summary>
        /// Replaces an existing entry with a default-constructed result. An id not in the table
        /// stays absent and S_OK is still returned. The clone from GetGroupResult serves only as an
        /// existence test.
        /// </summary>
        internal IoModuleResult ClearGroupResult(short groupId)
        {
            IoModuleResult hr = IoModuleResult.S_OK;

            MassGroupResults grrOut;
            if (GetGroupResult(out grrOut, groupId))
            {
                hr = AddGroupResult(groupId, new MassGroupResults());
            }

            return hr;
        }

        /// <summary>
        /// Discards the table and builds ids 1..idMax with default results, stopping at the first
        /// add that fails. IsCompletedPeakQuantify keeps its value. With idMax of 0 or less the
        /// loop never runs, the map stays null, and IsLoading becomes false.
        /// </summary>
        internal IoModuleResult ReallocGroupResult(short idMax)
        {
            IoModuleResult hr = IoModuleResult.S_OK;
            _massGroupResultMap = null;

            for (short id = 1; id <= idMax && Tool.Succeeded(hr); id++)
            {
                MassGroupResults grrOut = new MassGroupResults();
                hr = AddGroupResult(id, grrOut);
            }
            return hr;
        }

        /// <summary>
        /// The new dictionary holds the same MassGroupResults objects as the source. Adding or
        /// removing ids in one object leaves the other unchanged, but editing a result through
        /// GetGroupResultRef shows in both. A source with no map leaves this object's map null.
        /// IsModified is not copied.
        /// </summary>
        internal IoModuleResult ShallowCopyFrom(GroupResultsObject fromObj)
        {
            ClearContents();

            if (fromObj._massGroupResultMap != null)
            {
                _massGroupResultMap = new Dictionary<short, MassGroupResults>(fromObj._massGroupResultMap);
                if (_massGroupResultMap == null)
                {
                    return IoModuleResult.E_OUTOFMEMORY;
                }
            }

            IsCompletedPeakQuantify = fromObj.IsCompletedPeakQuantify;

            return IoModuleResult.S_OK;
        }

        /// <summary>
        /// Called by the Gcms and Lcms loads and by ShallowCopyFrom, so no groups from before
        /// survive those calls.
        /// </summary>
        protected void ClearContents()
        {
            DeleteGroupResults();       // Mass GroupResults
            _massGroupResultMap = null;
        }

        /// <summary>
        /// IsCompletedPeakQuantify is reset only when a map existed. With no map, it keeps its
        /// value.
        /// </summary>
        private void DeleteGroupResults()
        {
            if (_massGroupResultMap != null)
            {
                _massGroupResultMap.Clear();

                IsCompletedPeakQuantify = false;
            }
        }
    }

    /// <summary>
    /// Lcms layout: a 64-byte header of count, completed flag, table version and 58 zero bytes,
    /// followed by records in version 0 or version 1 form. Reading accepts both forms; writing
    /// always produces version 1.
    /// </summary>
    internal class LcmsGroupResultsObject : GroupResultsObject
    {
        private const short MASS_GRR_TABLE_VERSION = 1;     // MASS_GRR_INFO* : Mass GroupResults Table

        /// <summary>
        /// Holds -1 until IsReadable or LoadGroupResults reads the header. LoadGroupResults uses it
        /// to choose the record reader.
        /// </summary>
        private short _streamVersion = -1;

        /// <summary>
        /// Only the header is parsed. Versions 0 and 1 pass; any other version, or a stream too
        /// short or unreadable, gives false. A null stream passes, because loading it gives an
        /// empty table.
        /// </summary>
        internal override bool IsReadable(IStream stream)
        {
            bool retVal = false;

            if (stream != null)
            {
                try
                {
                    using (var reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        reader.ReadInt16();         // _numOfGrr
                        reader.ReadInt16();         // _completedPeakQuantify
                        _streamVersion = reader.ReadInt16();
                        if (0 <= _streamVersion && _streamVersion <= MASS_GRR_TABLE_VERSION)
                        {
                            retVal = true;
                        }
                    }
                }
                catch { }
            }
            else
            {
                retVal = true;
            }

            return retVal;
        }

        internal override IoModuleResult LoadGroupResults(IStream stream)
        {
            ClearContents();

            IoModuleResult hr = IoModuleResult.S_OK;

            _massGroupResultMap = new Dictionary<short, MassGroupResults>();

            if (stream != null)
            {
                try
                {
                    using (var reader = new BinaryReader(new MemoryStream(CompoundFile.ReadStream(stream))))
                    {
                        short numOfGrr = reader.ReadInt16();

                        short completedPeakQB = reader.ReadInt16();
                        IsCompletedPeakQuantify = completedPeakQB == 0 ? false : true;
                        _streamVersion = reader.ReadInt16();

                        // These 58 bytes complete the 64-byte header.
                        reader.ReadBytes(58); // adjust

                        // Loading stops at the first record that fails. That record is not stored,
                        // and the records before it keep their keys 1..i.
                        for (int i = 0; i < numOfGrr && Tool.Succeeded(hr); i++)
                        {
                            MassGroupResults groupResult = new MassGroupResults();
                            
                            // Version 1 selects the longer record. Every other value, including
                            // values IsReadable would reject, is read as version 0.
                            if (MASS_GRR_TABLE_VERSION == _streamVersion)
                            {
                                hr = LoadGroupResultsV001(reader, groupResult);
                            }
                            else
                            {
                                hr = LoadGroupResultsV000(reader, groupResult);
                            }

                            if (Tool.Succeeded(hr))
                            {
                                _massGroupResultMap[(short)(i + 1)] = groupResult;
                            }
                        }
                    }
                    // A failed record's code is returned; a thrown exception leaves hr as it was.
                }
                catch (Exception)
                { }
            }

            return hr;
        }

        /// <summary>
        /// Version 0 record, 48 bytes: three shorts, one skipped short, three doubles, the int
        /// Recovery and 12 skipped bytes. Accuracy, PerDev and ConcCalcFlag are not set here. A
        /// short read is caught and returned as E_FAIL.
        /// </summary>
        private IoModuleResult LoadGroupResultsV000(BinaryReader reader, MassGroupResults groupResult)
        {
            IoModuleResult hr = IoModuleResult.E_FAIL;

            try
            {
                groupResult.PeakType = (PeakTypes)reader.ReadInt16();
                groupResult.GroupError = reader.ReadInt16();
                groupResult.MakeCalCurve = reader.ReadInt16();

                reader.ReadInt16();

                groupResult.TotalArea = reader.ReadDouble();
                groupResult.TotalHeight = reader.ReadDouble();
                groupResult.TotalConc = reader.ReadDouble();
                groupResult.Recovery = reader.ReadInt32();

                reader.ReadBytes(12); // adjust

                hr = IoModuleResult.S_OK;
            }
            catch (Exception)
            {}

            return hr;
        }

        /// <summary>
        /// Version 1 record, 64 bytes: the version 0 fields plus Accuracy, PerDev and ConcCalcFlag,
        /// with 2 padding bytes after the flag and 8 reserved bytes after Recovery.
        /// </summary>
        private IoModuleResult LoadGroupResultsV001(
            BinaryReader reader, MassGroupResults groupResult)
        {
            IoModuleResult hr = IoModuleResult.E_FAIL;

            try
            {
                groupResult.PeakType = (PeakTypes)reader.ReadInt16();
                groupResult.GroupError = reader.ReadInt16();
                groupResult.MakeCalCurve = reader.ReadInt16();
                reader.ReadInt16();
                groupResult.TotalArea = reader.ReadDouble();
                groupResult.TotalHeight = reader.ReadDouble();
                groupResult.TotalConc = reader.ReadDouble();
                groupResult.Accuracy = reader.ReadDouble();
                groupResult.PerDev = reader.ReadDouble();
                groupResult.ConcCalcFlag = reader.ReadUInt16();
                reader.ReadBytes(2); // pad
                groupResult.Recovery = reader.ReadInt32();
                reader.ReadInt16();
                reader.ReadBytes(6); // reserved

                hr = IoModuleResult.S_OK;
            }
            catch (Exception)
            { }

            return hr;
        }

        /// <summary>
        /// The header and all records are built in memory and passed to CompoundFile.WriteStream in
        /// one call. The version written is always MASS_GRR_TABLE_VERSION, so a version 0 table is
        /// written back as version 1. Keys are not stored, so a reload numbers the groups 1..n in
        /// enumeration order. Any exception, including one from a missing map, returns E_FAIL.
        /// </summary>
        internal override IoModuleResult SaveGroupResults(IStream stream)
        {
            IoModuleResult result = IoModuleResult.E_FAIL;

            try
            {
                using (MemoryStream mStream = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(mStream))
                    {
                        writer.Write((short)_massGroupResultMap.Count);

                        // Completed PeakQuantify Flag
                        writer.Write((short)(IsCompletedPeakQuantify ? 1 : 0));

                        writer.Write(MASS_GRR_TABLE_VERSION);

                        writer.Write(new byte[58]);

                        foreach (var keyValuePair in _massGroupResultMap)
                        {
                            ToWriterGroupResults(writer, keyValuePair.Value);
                        }

                        result = CompoundFile.WriteStream(stream, mStream.ToArray());
                    }
                }
            }
            catch (Exception)
            { }

            return result;
        }

        /// <summary>
        /// Writes the fields in the order LoadGroupResultsV001 reads them, with zero bytes where it
        /// skips: two after MakeCalCurve, two after ConcCalcFlag, and eight after Recovery.
        /// </summary>
        private void ToWriterGroupResults(BinaryWriter writer, MassGroupResults groupResult)
        {
            writer.Write((short)groupResult.PeakType);

            writer.Write(groupResult.GroupError);

            writer.Write(groupResult.MakeCalCurve);

            writer.Write(new byte[2]);

            writer.Write(groupResult.TotalArea);
            writer.Write(groupResult.TotalHeight);
            writer.Write(groupResult.TotalConc);
            writer.Write(groupResult.Accuracy);
            writer.Write(groupResult.PerDev);
            writer.Write(groupResult.ConcCalcFlag);

            writer.Write(new byte[2]);

            writer.Write(groupResult.Recovery);

            writer.Write(new byte[2]);

            writer.Write(new byte[6]);
        }
    }

    /// <summary>
    /// Accepts every stream and reports success from load and save without touching the stream. Its
    /// map therefore stays null, and IsLoading stays false, unless entries are added directly.
    /// </summary>
    internal class NullGroupResultsObject : GroupResultsObject
    {
        internal override bool IsReadable(IStream stream)
        {
            return true;
        }

        internal override IoModuleResult LoadGroupResults(IStream stream)
        {
            return IoModuleResult.S_OK;
        }

        internal override IoModuleResult SaveGroupResults(IStream stream)
        {
            return IoModuleResult.S_OK;
        }
    }
}
