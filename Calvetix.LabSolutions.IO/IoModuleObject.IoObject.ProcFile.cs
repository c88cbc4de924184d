using System;
using System.IO;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Method;
using Calvetix.LabSolutions.IO.ProcFile;

namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject
    {
        /// <summary>
        /// Private steps of the IO object's processing-file loaders (called from IoModuleObject.ProcFileIo.cs and
        /// IoModuleObject.ProcFileMethod.cs), over the ProcFileObject members they reach.
        /// </summary>
        public partial class IoObject
        {
            /// <summary>The storage objects of a data file that a processing file keeps the results in.</summary>
            private static readonly string[] ProcFileResultsObjectNames =
            {
                "Calvetix.LabSolutions.IO.FileProperty.FilePropertyObject",
                "Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject",
            };

            /// <summary>
            /// Writes the method methodFilePath that the open processing file holds to a temporary file and loads it
            /// as the current method; the file is deleted when the method is closed.
            /// </summary>
            private IoModuleResult CreateAndLoadTemporaryMethodFile(string methodFilePath)
            {
                string ext = Path.GetExtension(methodFilePath.TrimEnd('\\'));
                string tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + (string.IsNullOrEmpty(ext) ? ".lcm" : ext));
                var result = _parent._procFileObj.ExportMethod(methodFilePath, tempPath);
                if (result.Failed())
                {
                    return result;
                }
                _parent._methodObj = new MethodObject();
                _tempMethodFilePath = tempPath;
                return _parent._methodObj.IO.LoadMethod(tempPath);
            }

            /// <summary>Copies every parameter of the first method the processing file holds into the current method.</summary>
            private IoModuleResult CopyProcFileMethodInfoFullyToMethodObject(ProcFileObject procFileObj)
            {
                if (procFileObj.ProcFileMethodCollection.Count == 0)
                {
                    return IoModuleResult.E_FAIL;
                }
                string methodFilePath = procFileObj.ProcFileMethodCollection.GetAt(0).MethodFilePath;
                string ext = Path.GetExtension(methodFilePath.TrimEnd('\\'));
                string tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + (string.IsNullOrEmpty(ext) ? ".lcm" : ext));
                var result = procFileObj.ExportMethod(methodFilePath, tempPath);
                if (result.Succeeded())
                {
                    var methodObj = new MethodObject();
                    result = methodObj.IO.LoadMethod(tempPath);
                    if (result.Succeeded())
                    {
                        result = CopyMethodInfoFullyToMethodObject(methodObj);
                    }
                    methodObj.IO.Close();
                }
                try
                {
                    File.Delete(tempPath);
                }
                catch (Exception)
                {
                }
                return result;
            }

            /// <summary>
            /// Adds a data object for each data file the processing file lists, holding only the results the processing
            /// file keeps for it (lent before any storage object is made; LoadAndDeployData opens the data file later),
            /// with the sample type and level stored there.
            /// </summary>
            private IoModuleResult CopyProcFileResultsInfoToDataObjects()
            {
                var procFileObj = _parent._procFileObj;
                var massType = _parent._methodObj.GetMassType();
                for (int index = 0; index < procFileObj.ProcFileDataCollection.Count; index++)
                {
                    var info = procFileObj.ProcFileDataCollection.GetAt(index);
                    var dataObj = new DataObject();
                    dataObj.FileName = info.DatafilePath;
                    dataObj.ConnectProcFileObject(procFileObj.LendResultsDataObject(index, ProcFileResultsObjectNames));
                    dataObj.InitObjInsteadOfLoad(massType);
                    ConnectDataProcToMethod(dataObj);
                    dataObj.Quantitative.MS.SetSampleTypeAndLevel((SampleTypeKind)info.SampleTypeValue, info.LevelNo);
                    dataObj.NotifyEvent += dataObj_NotifyEvent;
                    _parent.DataCollection.Add(dataObj);
                }
                return IoModuleResult.S_OK;
            }
        }
    }
}
