using System.Collections.Generic;
using System.IO;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject
    {
        /// <summary>
        /// The data objects loaded into the module, in load order (IoModuleObject.DataCollection), used by the
        /// IoModuleObject pieces, ProcFileObject and the tests. Paths are compared as
        /// ProcFile's ProcFileDataCollectionObj compares them.
        /// </summary>
        public class DataCollectionObject : IEnumerable<DataObject>
        {
            private readonly List<DataObject> _dataList = new List<DataObject>();

            internal DataCollectionObject() { }

            /// <summary>Number of loaded data objects.</summary>
            public int Count { get { return _dataList.Count; } }

            /// <summary>Adds a data object at the end; returns the new count.</summary>
            public int Add(DataObject dataObj)
            {
                _dataList.Add(dataObj);
                return _dataList.Count;
            }

            /// <summary>Removes the entry at index (nothing when out of range); returns the count left.</summary>
            public int RemoveAt(int index)
            {
                if ((index >= 0) && (index < _dataList.Count))
                {
                    _dataList.RemoveAt(index);
                }
                return _dataList.Count;
            }

            /// <summary>Empties the collection; the data objects are not closed here.</summary>
            public void RemoveAll()
            {
                _dataList.Clear();
            }

            /// <summary>The entry at index, or null when out of range.</summary>
            public DataObject GetAt(int index)
            {
                if ((index >= 0) && (index < _dataList.Count))
                {
                    return _dataList[index];
                }
                return null;
            }

            /// <summary>
            /// Index of the data whose file path is dataFilePath, or -1. A relative path is taken in the folder of
            /// methodFilePath when that is given.
            /// </summary>
            public int IndexOf(string dataFilePath, string methodFilePath = null, bool ignoreCase = true)
            {
                if (string.IsNullOrEmpty(dataFilePath))
                {
                    return -1;
                }
                string fullPath = dataFilePath;
                if (!string.IsNullOrEmpty(methodFilePath))
                {
                    Tool.MakeFullPathNameFromDefPathAndFileName(out fullPath, Path.GetDirectoryName(methodFilePath), dataFilePath);
                }
                for (int index = 0; index < _dataList.Count; index++)
                {
                    if (string.Compare(_dataList[index].FileName, fullPath, ignoreCase) == 0)
                    {
                        return index;
                    }
                }
                return -1;
            }

            /// <summary>Index of the first data with the same file name (last path segment, case ignored), or -1.</summary>
            public int IndexOfSameDataName(string dataFilePath)
            {
                if (string.IsNullOrEmpty(dataFilePath))
                {
                    return -1;
                }
                for (int index = 0; index < _dataList.Count; index++)
                {
                    if (string.Compare(Path.GetFileName((_dataList[index].FileName ?? string.Empty).TrimEnd(Path.DirectorySeparatorChar)),
                                       Path.GetFileName(dataFilePath.TrimEnd(Path.DirectorySeparatorChar)), true) == 0)
                    {
                        return index;
                    }
                }
                return -1;
            }

            /// <summary>Index of the data with the same file name inside the archive folder lrdzName, or -1.</summary>
            public int IndexOfLrdzName(string dataFilePath, string lrdzName)
            {
                if (string.IsNullOrEmpty(dataFilePath))
                {
                    return -1;
                }
                for (int index = 0; index < _dataList.Count; index++)
                {
                    string fileName = _dataList[index].FileName;
                    if (string.IsNullOrEmpty(fileName))
                    {
                        continue;
                    }
                    string sampleLrdzName = Path.GetFileName((Path.GetDirectoryName(fileName) ?? string.Empty).TrimEnd(Path.DirectorySeparatorChar));
                    if (string.Compare(sampleLrdzName, lrdzName, true) == 0
                        && string.Compare(Path.GetFileName(fileName.TrimEnd(Path.DirectorySeparatorChar)),
                                          Path.GetFileName(dataFilePath.TrimEnd(Path.DirectorySeparatorChar)), true) == 0)
                    {
                        return index;
                    }
                }
                return -1;
            }

            /// <summary>The data whose path is dataFilePath (relative to the method's folder), or null.</summary>
            public DataObject Search(string dataFilePath, string methodFilePath)
            {
                return GetAt(IndexOf(dataFilePath, methodFilePath));
            }

            /// <summary>The data with that path, else the first with the same file name, else null.</summary>
            public DataObject FuzzySearch(string dataFilePath)
            {
                int index = IndexOf(dataFilePath);
                if (index < 0)
                {
                    index = IndexOfSameDataName(dataFilePath);
                }
                return GetAt(index);
            }

            /// <summary>
            /// Numbers the standards of each level in collection order (AveTime 1, 2, ...), as the calibration
            /// curves count their repeats.
            /// </summary>
            public void AdjustAveTimeForDataObj()
            {
                var levelAveTimeMap = new Dictionary<short, short>();
                foreach (var dataObj in _dataList)
                {
                    if (dataObj.SampleType != SampleTypeKind.Standard)
                    {
                        continue;
                    }
                    short level = dataObj.LevelNo;
                    levelAveTimeMap[level] = (short)(levelAveTimeMap.TryGetValue(level, out short times) ? times + 1 : 1);
                    dataObj.AveTime = levelAveTimeMap[level];
                }
            }

            public IEnumerator<DataObject> GetEnumerator()
            {
                return _dataList.GetEnumerator();
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return _dataList.GetEnumerator();
            }
        }
    }
}
