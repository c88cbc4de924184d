/*
 * Holds the per-data-file entries of a processing file header and an ordered list wrapper over
 * them. A new DataSetInfo starts with empty paths and zero numbers until the header loader fills
 * it. The collection appends entries, can be cleared or copied, and is enumerated with foreach
 * when the header writer numbers the items from 1.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.ProcFile
{
    public class DataSetInfo
    {
        internal String DatafilePath { get; set; }
        internal Int32 ManagementNo { get; set; }
        internal Int32 MassTypeValue { get; set; }
        internal Int32 SampleTypeValue { get; set; }

        internal short LevelNo { get; set; }
        internal String MethodfilePath { get; set; }

        internal DataSetInfo()
        {
            DatafilePath = String.Empty;
            ManagementNo = 0;
            MassTypeValue = 0;
            SampleTypeValue = 0;

            LevelNo = 0;
            MethodfilePath = String.Empty;
        }
    }

    public class DataSetCollectionObj : IEnumerable<DataSetInfo>
    {
        internal List<DataSetInfo> _dataSetList;

        internal Int32 Count
        {
            get { return _dataSetList.Count; }
        }

        internal DataSetCollectionObj()
        {
            _dataSetList = new List<DataSetInfo>();
        }

        internal DataSetCollectionObj(DataSetCollectionObj obj)
        {
            // Copies only the list, not the entries, so both collections share the same
            // DataSetInfo objects: editing an entry shows in both, but adding or clearing does
            // not.
            _dataSetList = new List<DataSetInfo>(obj._dataSetList);
        }


        internal Int32 Add(DataSetInfo procFileDataObjectInfo)
        {
            _dataSetList.Add(procFileDataObjectInfo);
            // The returned count is the 1-based position of the new entry; for example, adding to
            // an empty collection returns 1.
            return Count;
        }

        internal void RemoveAll()
        {
            _dataSetList.Clear();
        }

        public IEnumerator<DataSetInfo> GetEnumerator()
        {
            return _dataSetList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _dataSetList.GetEnumerator();
        }

    }
}
