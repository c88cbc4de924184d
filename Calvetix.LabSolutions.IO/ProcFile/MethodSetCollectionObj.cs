/*
 * Pairs a method file path with a management number in MethodSetInfo and keeps such entries in an
 * ordered list wrapper that can be appended to, cleared, copied and enumerated; the header object
 * reads and writes these entries as its method collection section.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.ProcFile
{
    public class MethodSetInfo
    {
        // メソッドファイルのファイルパスを格納する。
        internal String MethodfilePath { get; set; }
        internal Int32 ManagementNo { get; set; }

        internal MethodSetInfo()
        {
            MethodfilePath = String.Empty;
            ManagementNo = 0;
        }
    }

    public class MethodSetCollectionObj : IEnumerable<MethodSetInfo>
    {
        internal List<MethodSetInfo> _methodSetList;

        internal Int32 Count
        {
            get { return _methodSetList.Count; }
        }

        internal MethodSetCollectionObj()
        {
            _methodSetList = new List<MethodSetInfo>();
        }

        internal MethodSetCollectionObj(MethodSetCollectionObj obj)
        {
            // The copy gets its own list holding the same MethodSetInfo objects, so edits to an
            // entry are shared but adds and clears are not.
            _methodSetList = new List<MethodSetInfo>(obj._methodSetList);
        }


        internal Int32 Add(MethodSetInfo procFileDataObjectInfo)
        {
            _methodSetList.Add(procFileDataObjectInfo);
            return Count;
        }

        internal void RemoveAll()
        {
            _methodSetList.Clear();
        }

        public IEnumerator<MethodSetInfo> GetEnumerator()
        {
            return _methodSetList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _methodSetList.GetEnumerator();
        }

    }
}
