using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.MassDataProc;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LabSolutions.IO.ProcFile
{
    /// <summary>
    /// The class which manages StgDataObjectInfo collectively
    /// </summary>
    public class StgDataCollectionObj : IEnumerable<StgDataObjectInfo>
    {
        /// <summary>
        /// Number of element
        /// </summary>
        internal int Count
        {
            get
            {
                // Zero until ProcFileDataObject adds its entries, normally two: file property,
                // then mass data processing.
                return _stgDataObjList.Count;
            }
        }

        /// <summary>
        /// The list of StgDataObjectInfo
        /// </summary>
        private List<StgDataObjectInfo> _stgDataObjList = new List<StgDataObjectInfo>();

        /// <summary>
        /// It is the constructor. Normally it is not used because instance of this class is managed by <see cref="Calvetix.LabSolutions.IO.ProcFile.ProcFileDataObject"/>.
        /// </summary>
        internal StgDataCollectionObj()
        {
        }

        /// <summary>
        /// Add an element.
        /// </summary>
        /// <param name="procFileDataObjectInfo">An element</param>
        internal void Add(StgDataObjectInfo procFileDataObjectInfo)
        {
            IoModuleLogger.Verbose("Info:ProcFile.StgDataCollectionObj.Add()");
            // No duplicate check, so with two entries of one name Search returns the first.
            _stgDataObjList.Add(procFileDataObjectInfo);
            IoModuleLogger.Verbose("Info:ProcFile.StgDataCollectionObj.Add()=>");
        }

        /// <summary>
        /// Remove all elements.
        /// </summary>
        internal void RemoveAll()
        {
            IoModuleLogger.Verbose("Info:ProcFile.StgDataCollectionObj.RemoveAll()");
            // The list is never null, but RemoveAll may be called twice, from DisconnectFileObj
            // and from the finalizer.
            if (_stgDataObjList != null)
            {
                foreach (StgDataObjectInfo info in _stgDataObjList)
                {
                    // Each child is detached from its parent storage before the list is cleared,
                    // so no child is left pointing at the owner.
                    info.StgObj.DisconnectParentStorage();
                }
                _stgDataObjList.Clear();
            }
            IoModuleLogger.Verbose("Info:ProcFile.StgDataCollectionObj.RemoveAll()=>");
        }

        /// <summary>
        /// Search an element. Specify the name of  <see cref="Calvetix.LabSolutions.IO.Generic.LssStgObject"/> inherited instance as a key.
        /// </summary>
        /// <param name="objectName">The name of <see cref="Calvetix.LabSolutions.IO.Generic.LssStgObject"/> inherited instance's type</param>
        /// <returns></returns>
        internal LssStgObject Search(string objectName)
        {
            IoModuleLogger.Verbose("Info:ProcFile.StgDataCollectionObj.Search(" + objectName + ")");

            // A null or empty name returns null without scanning the list.
            if (string.IsNullOrEmpty(objectName))
            {
                IoModuleLogger.Verbose("Info:ProcFile.StgDataCollectionObj.Search()=>null");
                return null;
            }

            try
            {
                // First throws when nothing matches; the empty catch below turns that into a null
                // return, as in the empty-name case.
                var target = _stgDataObjList.First(x => string.Compare(x.ObjectName, objectName, true) == 0);
                IoModuleLogger.Verbose("Info:ProcFile.StgDataCollectionObj.Search()=>" + objectName);
                return target.StgObj;

            }
            catch
            { }

            // On a miss this logs under the name IndexOf, not Search.
            IoModuleLogger.Verbose("Info:ProcFile.StgDataCollectionObj.IndexOf()=>null");
            return null;
        }

        /// <summary>
        /// It corresponds to <see cref="System.Collections.Generic.IEnumerable{Calvetix.LabSolutions.IO.ProcFile.StgDataObjectInfo}"/>.GetEnumerator()
        /// </summary>
        /// <returns>IEnumerator of below class.
        /// Calvetix.LabSolutions.IO.ProcFile.StgDataCollectionObj.</returns>
        public IEnumerator<StgDataObjectInfo> GetEnumerator()
        {
            // This exposes the live list, so adding or removing during a foreach over the
            // collection throws.
            return _stgDataObjList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _stgDataObjList.GetEnumerator();
        }
    }
}
