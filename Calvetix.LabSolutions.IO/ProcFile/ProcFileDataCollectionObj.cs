/*
 * Keeps in-memory lists of opened data files. Each ProcFileDataObjectInfo ties a path and a
 * management number to its ProcFileDataObject and per-data settings. ProcFileDataCollectionObj.Add
 * admits an entry only if it has a path and an object, and only if neither its path (ignoring
 * case) nor its number is already present; NextManagementNo supplies a number above every current
 * one. Lookups match the full path, or only the last path segment, or a parent folder name plus
 * the last segment, and IndexOfFuzzy tries the full path before the name. Removal disconnects each
 * data object before dropping it. DataList holds plain DataItem records with no such checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;

// ProcFileDataCollectionObj; ProcFileDataObjectInfo 
namespace Calvetix.LabSolutions.IO.ProcFile
{
    /// <summary>
    /// One registry entry linking a data file path and a management number to its opened
    /// ProcFileDataObject, along with mass type, sample type, level and method path values; the
    /// constructor is internal, so instances are created only inside this assembly.
    /// </summary>
    public class ProcFileDataObjectInfo
    {
        internal string DatafilePath { get; set; }
        internal int ManagementNo { get; set; }
        internal ProcFileDataObject ProcFileDataObject { get; set; }
        internal int MassTypeValue { get; set; }
        internal int SampleTypeValue { get; set; }
        internal short LevelNo { get; set; }
        internal string MethodfilePath { get; set; }

        /// <summary>
        /// Every entry starts with empty paths, zero numbers and no data object, and
        /// ProcFileDataCollectionObj.Add refuses such an entry until DatafilePath and
        /// ProcFileDataObject are filled in.
        /// </summary>
        internal ProcFileDataObjectInfo()
        {
            DatafilePath = string.Empty;
            ManagementNo = 0;
            this.ProcFileDataObject = null;
            MassTypeValue = 0;
            SampleTypeValue = 0;
            LevelNo = 0;
            MethodfilePath = string.Empty;
        }
    }

    /// <summary>
    /// List order is insertion order; the indices returned by the IndexOf methods and taken by
    /// GetAt and RemoveAt are positions in it, so they shift after a RemoveAt.
    /// </summary>
    internal class ProcFileDataCollectionObj : IEnumerable<ProcFileDataObjectInfo>
    {
        internal int Count { get { return _procFileDataList.Count; } }

        /// <summary>
        /// Returns one more than the highest management number present, or 1 for an empty list;
        /// e.g. entries numbered 2 and 5 give 6, so numbers freed below the maximum are not reused.
        /// </summary>
        internal int NextManagementNo
        {
            get
            {
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.NextManagementNo");
                int num = 1;
                if (0 < _procFileDataList.Count)
                {
                    // If the Max lookup throws, num keeps its starting value of 1.
                    try
                    {
                        num = _procFileDataList.Max(x => x.ManagementNo);
                        num++;
                    }
                    catch
                    {
                    }
                }
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.NextManagementNo()->" + num);
                return num;
            }
        }

        private List<ProcFileDataObjectInfo> _procFileDataList = new List<ProcFileDataObjectInfo>();
        #region Public Method

        internal ProcFileDataCollectionObj() { }

        // リストに追加
        internal int Add(ProcFileDataObjectInfo procFileDataObjectInfo)
        {
            // Returns the new Count on success, which is the added entry's index plus one (e.g.
            // two entries present gives 3, entry at index 2), and -1 on any rejection, so a path
            // clash and a number clash look the same to the caller.
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.Add()");
            // The argument itself must be non-null, because its properties are read directly.
            if ((string.IsNullOrEmpty(procFileDataObjectInfo.DatafilePath)) ||
                (procFileDataObjectInfo.ProcFileDataObject == null))
            {
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.Add()=> (-1)");
                return -1;
            }

            // 既存の同じファイルがあれば追加しない
            if (_procFileDataList.Any(x => string.Compare(x.DatafilePath, procFileDataObjectInfo.DatafilePath, true) == 0))
            {
                // Paths are compared with case-insensitive string.Compare, so "A\Run1" and
                // "a\run1" count as the same file.
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.Add()=> (-1)");
                return -1;
            }

            // 管理Noの重複を許さないので
            if (_procFileDataList.Any(x => x.ManagementNo == procFileDataObjectInfo.ManagementNo))
            {
                // A number taken from NextManagementNo is above every number present and passes
                // this check unless the list changes in between.
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.Add()=> (-1)");
                return -1;
            }

            // 追加
            _procFileDataList.Add(procFileDataObjectInfo);

            IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.Add()=>");
            return Count;
        }

        // リストから削除
        internal int RemoveAt(int index)
        {
            // Disconnects the entry's data object before removing it, while the entry is still
            // reachable. An index outside 0..Count-1 is ignored and the unchanged count is
            // returned, so only a count comparison shows whether anything was removed.
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.RemoveAt(" + index + ")");
            if ((index >= 0) && (index < _procFileDataList.Count))
            {
                // まず分析データの切断をする
                _procFileDataList[index].ProcFileDataObject.DisconnectFileObj();
                // データを削除
                _procFileDataList.RemoveAt(index);
            }
            int cnt = _procFileDataList.Count;
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.RemoveAt()=>" + cnt);
            return cnt; // 現在の件数を返す
        }

        // リストから削除(すべて)
        internal void RemoveAll()
        {
            // All data objects are disconnected first, then the list is cleared in one step;
            // clearing inside the loop would invalidate the foreach enumerator.
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.RemoveAll()");
            foreach (ProcFileDataObjectInfo procFileDataActionCollection in _procFileDataList)
            {
                // まず 分析データの切断
                procFileDataActionCollection.ProcFileDataObject.DisconnectFileObj();
            }
            // データを削除
            _procFileDataList.Clear();
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.RemoveAll()=>");
        }

        internal ProcFileDataObjectInfo GetAt(int index)
        {
            // Returns null for any index outside 0..Count-1 rather than throwing.
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.GetAt(" + index + ")");

            if ((index >= 0) && (index < _procFileDataList.Count))
            {
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.GetAt()=>OK");
                return _procFileDataList[index];
            }
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.GetAt()=>Nothing");
            return null;
        }

        // Getter index of ProcFile based on the file path.
        internal int IndexOfFilePath(string datafilePath)
        {
            // Scans in insertion order and returns the first whole-path match, ignoring case. A
            // null or empty path gives -1 without scanning, and paths that differ only by a
            // trailing separator do not match here.
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.IndexOf(" + datafilePath + ")");

            if (string.IsNullOrEmpty(datafilePath))
            {
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.IndexOf()=>-1");
                return -1;
            }

            for (int index = 0; index < _procFileDataList.Count; index++)
            {
                // ファイルPath名がヒット
                if (string.Compare(_procFileDataList[index].DatafilePath, datafilePath, true) == 0)
                {
                    IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.IndexOf()=>" + index);
                    return index;
                }
            }
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.IndexOf()=>-1");
            return -1;
        }

        // Getter index of ProcFile based on the file name.
        internal int IndexOfSameDataName(string datafilePath)
        {
            // Compares only the last segment of each stored path with that of the argument,
            // ignoring case; e.g. "X\Batch\Run1" and "Y\run1\" match. Trailing separators are
            // trimmed first because GetFileName returns an empty string for a path ending in one.
            // When several entries share a name, the earliest wins.
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.IndexOfSameDataName(" + datafilePath + ")");

            if (string.IsNullOrEmpty(datafilePath))
            {
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.IndexOfSameDataName()=>-1");
                return -1;
            }
            for (int index = 0; index < _procFileDataList.Count; index++)
            {
                // データ名がヒット
                // データ名が同じ場合,上段LRD.dzやホーム直下に格納されているLRD
                if (string.Compare(Path.GetFileName(_procFileDataList[index].DatafilePath.TrimEnd(Path.DirectorySeparatorChar)),
                                    Path.GetFileName(datafilePath.TrimEnd(Path.DirectorySeparatorChar)), true) == 0)
                {
                    IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.IndexOfSameDataName()=>" + index);
                    return index;
                }
            }
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.IndexOfSameDataName()=>-1");
            return -1;
        }

        internal int IndexOfFuzzy(string datafilePath)
        {
            // The exact path is tried first, and the name-only search runs only when that returns
            // -1, so an exact hit beats an earlier entry that merely shares the name.
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.IndexOfFuzzy(" + datafilePath + ")");

            int procFileDataIndex;
            procFileDataIndex = IndexOfFilePath(datafilePath);
            if (-1 == procFileDataIndex)
            {
                procFileDataIndex = IndexOfSameDataName(datafilePath);
            }
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.IndexOfFuzzy()=>" + procFileDataIndex);
            return procFileDataIndex;
        }


        // DZ専用データ取り込み機能
        // Getter index of ProcFile based on the DZ's name :　(Data.dz\\qgd\\LRD.dz)や(Data.dz\\qgd\\LRD)におけるDZ部分のみチェック
        internal int IndexOfLrdzName(string datafilePath, string lrdzName)
        {
            // An entry matches only when the folder holding its stored path is named lrdzName and
            // its last segment equals the argument's last segment, all ignoring case; e.g. stored
            // "Data.dz\qgd\LRD.dz\Run1" with lrdzName "LRD.dz" and argument "Other\Run1" matches.
            // The stored path reaches GetDirectoryName untrimmed, so for a stored path ending in a
            // separator the last folder itself is compared with lrdzName.
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.IndexOfLrdzName(" + datafilePath + "," + lrdzName + ")");

            // Only datafilePath is checked for empty; lrdzName is compared as given.
            if (string.IsNullOrEmpty(datafilePath))
            {
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.IndexOfLrdzName()=>-1");
                return -1;
            }
            for (int index = 0; index < _procFileDataList.Count; index++)
            {
                // lrd.dz名がヒットを最優先
                string tmpSampleName = Path.GetFileName(Path.GetDirectoryName(_procFileDataList[index].DatafilePath).TrimEnd(Path.DirectorySeparatorChar));
                if (string.Compare(tmpSampleName, lrdzName, true) == 0)
                {
                    if (string.Compare(Path.GetFileName(_procFileDataList[index].DatafilePath.TrimEnd(Path.DirectorySeparatorChar)),
                                        Path.GetFileName(datafilePath.TrimEnd(Path.DirectorySeparatorChar)), true) == 0)
                    {
                        IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.IndexOfLrdzName()=>" + index);
                        return index;
                    }
                }
            }
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileDataCollectionObj.IndexOfLrdzName()=>-1");
            return -1;
        }

        #endregion Public Method

        public IEnumerator<ProcFileDataObjectInfo> GetEnumerator()
        {
            // Hands out the list's own enumerator, so adding or removing entries during a foreach
            // over this collection makes the next MoveNext throw.
            return _procFileDataList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _procFileDataList.GetEnumerator();
        }

    }

    // ImportAsData 用ファイル情報クラス
    public class DataItem
    {
        public string DatafilePath { get; set; }
        public SampleTypeKind SampleType { get; set; }
        public short LevelNo { get; set; }

        /// <summary>
        /// LevelNo is not set here and keeps its default of 0.
        /// </summary>
        internal DataItem()
        {
            this.DatafilePath = string.Empty;
            this.SampleType = SampleTypeKind.Unknown;
        }

        /// <summary>
        /// Trims a trailing separator and works from the last path segment. For an extension of
        /// exactly ".lrd", it joins the parent folder name and the bare file name with " - ", e.g.
        /// "Proj\Batch1\Run.lrd" gives "Batch1 - Run". Any other path gives only its last segment,
        /// e.g. "Proj\Sample.dat\" gives "Sample.dat". The extension test is case-sensitive, so
        /// "Run.LRD" is returned unchanged.
        /// </summary>
        public string GetAudittrailDatafilePath()
        {
            var fullPath = this.DatafilePath.TrimEnd(Path.DirectorySeparatorChar);

            if (Path.GetExtension(fullPath) != ".lrd")
            {
                return Path.GetFileName(fullPath);
            }
            else
            {
                var parentDirName = Path.GetFileName(Path.GetDirectoryName(fullPath));
                var fileName = Path.GetFileNameWithoutExtension(fullPath);
                return $"{parentDirName} - {fileName}";
            }
        }
    }


    // ImportAsData 用ファイル情報リスト
    internal class DataList : IEnumerable<DataItem>
    {
        public int Count { get { return this._dataItem.Count; } }

        /// <summary>
        /// Unlike ProcFileDataCollectionObj, this list has no disconnect step, so RemoveAll only
        /// forgets the items.
        /// </summary>
        private List<DataItem> _dataItem = new List<DataItem>();

        #region Public Method

        public DataList() { }

        /// <summary>
        /// Appends with no path, null or duplicate check and returns the new count, which is the
        /// added item's index plus one.
        /// </summary>
        public int Add(DataItem dataItem)
        {
            this._dataItem.Add(dataItem);
            return this._dataItem.Count;
        }

        public void RemoveAll()
        {
            this._dataItem.Clear();
        }

        public DataItem GetAt(int index)
        {
            if ((index >= 0) && (index < this._dataItem.Count))
            {
                return this._dataItem[index];
            }
            return null;
        }

        /// <summary>
        /// Uses the same first, whole-path, case-insensitive match as
        /// ProcFileDataCollectionObj.IndexOfFilePath, without logging.
        /// </summary>
        public int IndexOf(string datafilePath)
        {
            if (string.IsNullOrEmpty(datafilePath))
            {
                return -1;
            }

            for (int index = 0; index < this._dataItem.Count; index++)
            {
                // ファイルPath名がヒット
                if (string.Compare(this._dataItem[index].DatafilePath, datafilePath, true) == 0)
                {
                    return index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Matches on the last segment with trailing separators trimmed, as
        /// ProcFileDataCollectionObj.IndexOfSameDataName does.
        /// </summary>
        public int IndexOfSameDataName(string datafilePath)
        {
            if (string.IsNullOrEmpty(datafilePath))
            {
                return -1;
            }
            for (int index = 0; index < this._dataItem.Count; index++)
            {
                // データ名がヒット
                // データ名が同じ場合,上段LRD.dzやホーム直下に格納されているLRD
                if (string.Compare(Path.GetFileName(this._dataItem[index].DatafilePath.TrimEnd(Path.DirectorySeparatorChar)),
                                    Path.GetFileName(datafilePath.TrimEnd(Path.DirectorySeparatorChar)), true) == 0)
                {
                    return index;
                }
            }
            return -1;
        }
        #endregion Public Method

        public IEnumerator<DataItem> GetEnumerator()
        {
            return this._dataItem.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this._dataItem.GetEnumerator();
        }
    }
}
