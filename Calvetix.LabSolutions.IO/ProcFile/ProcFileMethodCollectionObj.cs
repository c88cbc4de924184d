/*
 * Tracks opened method files as ProcFileMethodObjectInfo entries, each pairing a method file path
 * and a management number with its ProcFileMethodObject. Add refuses entries that lack a path or
 * an object, and any whose path (ignoring case) or management number is already present;
 * NextManagementNo offers a number above the current highest. Lookups match the full path or only
 * its last segment, with IndexOfFuzzy trying the full path first. Removing entries disconnects
 * their method objects before they leave the list. ProcFileDataActionInfo is a separate record of
 * per-data settings plus a collection index and an action kind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;

// ProcFileMethodCollectionObj; ProcFileMethodObjectInfo
namespace Calvetix.LabSolutions.IO.ProcFile
{
    internal class ProcFileDataActionInfo
    {
        internal string FilePath { get; set; }
        internal int ManagementNo { get; set; }
        internal int DataCollectionIndex { get; set; }

        internal int MassTypeValue { get; set; }
        internal int SampleTypeValue { get; set; }
        internal short LevelNo { get; set; }
        internal string MethodfilePathOfEachData { get; set; }
        internal ProcFileObject.ProcDataActionKind ActionKind { get; set; }

        /// <summary>
        /// DataCollectionIndex starts at -1 and ActionKind at Unknown, so a fresh record refers to
        /// no data collection position and no action until both are set.
        /// </summary>
        internal ProcFileDataActionInfo()
        {
            FilePath = string.Empty;
            ManagementNo = 0;
            this.DataCollectionIndex = -1;
            this.ActionKind = ProcFileObject.ProcDataActionKind.Unknown;

            MassTypeValue = 0;
            SampleTypeValue = 0;
            LevelNo = 0;
            MethodfilePathOfEachData = string.Empty;
        }
    }

    internal class ProcFileMethodObjectInfo
    {
        internal string MethodFilePath { get; set; }   // メソッドファイルのPath

        internal int ManagementNo { get; set; }        // メソッドファイルの管理No ProcFileMethodCollectionObjが結びつけるための管理No
        internal ProcFileMethodObject ProcFileMethodObject { get; set; }  // 個別メソッドファイルクラスの実体

        /// <summary>
        /// A fresh entry has no path and no object, and ProcFileMethodCollectionObj.Add refuses it
        /// until both are set.
        /// </summary>
        internal ProcFileMethodObjectInfo()
        {
            MethodFilePath = string.Empty;
            ManagementNo = 0;
            this.ProcFileMethodObject = null;
        }
    }

    // メソッドのコレクションリストクラス
    internal class ProcFileMethodCollectionObj : IEnumerable<ProcFileMethodObjectInfo>
    {
        internal int Count { get { return _procFileMethodList.Count; } }

        /// <summary>
        /// Highest management number plus one, or 1 for an empty list; e.g. entries 1, 4 and 9 give
        /// 10. If the Max lookup throws, the value stays 1.
        /// </summary>
        internal int NextManagementNo
        {
            get
            {
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.NextManagementNo");
                int num = 1;
                if (0 < _procFileMethodList.Count)
                {
                    try
                    {
                        num = _procFileMethodList.Max(x => x.ManagementNo);
                        num++;
                    }
                    catch
                    {
                    }
                }
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.NextManagementNo()->" + num);
                return num;
            }
        }

        private List<ProcFileMethodObjectInfo> _procFileMethodList = new List<ProcFileMethodObjectInfo>();

        #region Public Method

        internal ProcFileMethodCollectionObj() { }

        internal int Add(ProcFileMethodObjectInfo procFileMethodObjectInfo)
        {
            // Returns the new Count (the added index plus one) on success. Returns -1 when the
            // path is empty, the object is missing, the path already exists ignoring case, or the
            // number is taken. The argument itself must be non-null.
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.Add()");
            if ((string.IsNullOrEmpty(procFileMethodObjectInfo.MethodFilePath)) ||
                (procFileMethodObjectInfo.ProcFileMethodObject == null))
            {
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.Add()=> (-1)");
                return -1;
            }

            // 既存の同じファイルがあれば追加しない
            if (_procFileMethodList.Any(x => string.Compare(x.MethodFilePath, procFileMethodObjectInfo.MethodFilePath, true) == 0))
            {
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.Add()=> (-1)");
                return -1;
            }

            // 管理Noの重複を許さないので
            if (_procFileMethodList.Any(x => x.ManagementNo == procFileMethodObjectInfo.ManagementNo))
            {
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.Add()=> (-1)");
                return -1;
            }
            // 追加
            _procFileMethodList.Add(procFileMethodObjectInfo);
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.Add()=>");
            return Count;
        }

        // リストから削除
        internal int RemoveAt(int index)
        {
            // Disconnects the method object before removing its entry; an index outside 0..Count-1
            // changes nothing, and the current count is still returned.
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.RemoveAt(" + index + ")");
            if ((index >= 0) && (index < _procFileMethodList.Count))
            {
                // まず メソッドファイルの切断をする
                _procFileMethodList[index].ProcFileMethodObject.DisconnectFileObj();
                // データを削除
                _procFileMethodList.RemoveAt(index);
            }
            int cnt = _procFileMethodList.Count;
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.RemoveAt()=>" + cnt);
            return cnt; // 現在の件数を返す
        }

        // リストから削除(すべて)
        internal void RemoveAll()
        {
            // All method objects are disconnected before the single Clear, which keeps the foreach
            // enumerator valid.
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.RemoveAll()");
            foreach (ProcFileMethodObjectInfo procFileMethodActionCollection in _procFileMethodList)
            {
                // まず メソッドファイルの切断
                procFileMethodActionCollection.ProcFileMethodObject.DisconnectFileObj();
            }
            // データを削除
            _procFileMethodList.Clear();
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.RemoveAll()=>");
        }

        internal ProcFileMethodObjectInfo GetAt(int index)
        {
            // Out-of-range indices yield null instead of an exception.
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.GetAt(" + index + ")");

            if ((index >= 0) && (index < _procFileMethodList.Count))
            {
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.GetAt()=>OK");
                return _procFileMethodList[index];
            }
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.GetAt()=>Nothing");
            return null;
        }

        // Getter index of method file name.
        internal int IndexOf(string methodfilePath)
        {
            // Returns the first entry whose full path equals the argument ignoring case; null or
            // empty input gives -1, and a trailing separator alone makes two paths differ.
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.IndexOf(" + methodfilePath + ")");

            if (string.IsNullOrEmpty(methodfilePath))
            {
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.IndexOf()=>-1");
                return -1;
            }

            for (int index = 0; index < _procFileMethodList.Count; index++)
            {
                // ファイルPath名がヒット
                if (string.Compare(_procFileMethodList[index].MethodFilePath, methodfilePath, true) == 0)
                {
                    IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.IndexOf()=>" + index);
                    return index;
                }
            }
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.IndexOf()=>-1");
            return -1;
        }

        // Getter method file index of method file based on the file name.
        internal int IndexOfSameMethodName(string methodfilePath)
        {
            // Compares only the final segment, after trimming a trailing separator so that
            // GetFileName does not return an empty string; e.g. "M\A\Assay.m" and "N\assay.m"
            // match. The earliest matching entry is returned.
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.IndexOfSameMethodName(" + methodfilePath + ")");

            if (string.IsNullOrEmpty(methodfilePath))
            {
                IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.IndexOfSameMethodName()=>-1");
                return -1;
            }
            for (int index = 0; index < _procFileMethodList.Count; index++)
            {
                // method 名がヒット
                // 同じメソッド名
                if (string.Compare(Path.GetFileName(_procFileMethodList[index].MethodFilePath.TrimEnd(Path.DirectorySeparatorChar)),
                                    Path.GetFileName(methodfilePath.TrimEnd(Path.DirectorySeparatorChar)), true) == 0)
                {
                    IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.IndexOfSameMethodName()=>" + index);
                    return index;
                }
            }
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.IndexOfSameMethodName()=>-1");
            return -1;
        }

        internal int IndexOfFuzzy(string methodfilePath)
        {
            // An exact path hit takes precedence, and the name-only search runs only when IndexOf
            // returns -1.
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.IndexOfFuzzy(" + methodfilePath + ")");

            int procFileMethodIndex;
            procFileMethodIndex = IndexOf(methodfilePath);
            if (-1 == procFileMethodIndex)
            {
                procFileMethodIndex = IndexOfSameMethodName(methodfilePath);
            }
            IoModuleLogger.Verbose("Info:ProcFile.ProcFileMethodCollectionObj.IndexOfFuzzy()=>" + procFileMethodIndex);
            return procFileMethodIndex;
        }


        #endregion Public Method

        public IEnumerator<ProcFileMethodObjectInfo> GetEnumerator()
        {
            // Returns the list's own enumerator, so the list must not be changed while it is being
            // enumerated.
            return _procFileMethodList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _procFileMethodList.GetEnumerator();
        }

    }

}
