/*
 * Loads, saves and closes a processing file, and deploys single data files into the parent's data
 * collection, either from plain files or from entries inside a zip archive. LoadProcFile first
 * releases everything through Close. It then has the ProcFileObject read the file, builds a
 * temporary method from the file's first method entry, and restores any insight bytes.
 * SaveProcFile gathers insight bytes and audit-trail contents, hands the single method, the data
 * collection and the insight bytes to the ProcFileObject, then saves the method and clears
 * modified flags. All of this works on the parent's _procFileObj, _methodObj, _batchObj,
 * _insightObj and DataCollection, plus the _tempMethodFilePath and _zipArchives fields.
 * LoadAndDeployData needs a processing file with a file name to be loaded before it is called.
 */
namespace Calvetix.LabSolutions.IO
{
    using Calvetix.LabSolutions.IO.Batch;
    using Calvetix.LabSolutions.IO.Data;
    using Calvetix.LabSolutions.IO.Generic;
    using Calvetix.LabSolutions.IO.Insight;
    using Calvetix.LabSolutions.IO.MassDataProc;
    using Calvetix.LabSolutions.IO.Method;
    using Calvetix.LabSolutions.IO.ProcFile;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;

    public partial class IoModuleObject : IDisposable
    {
        public partial class IoObject
        {
            /// <summary>
            /// Releases the parent-held objects picked by the bit flags in ActionKind. Each flag is
            /// tested on its own, so callers can combine them; LoadProcFile passes all five.
            /// Objects whose flag is not set stay untouched. Closed objects are set to null, so a
            /// later load or save creates fresh ones.
            /// </summary>
            private void Close(CloseProcActionKind ActionKind)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.Close() Kind =>" + ActionKind+")");
                // Each DataObject is detached from method-driven processing on both the
                // quantitative and qualitative MS sides before its IO is closed. The collection is
                // emptied only after every item has been closed.
                if ((ActionKind & CloseProcActionKind.DataObject) != 0)
                {
                    // The count is read once before the loop. The loop only reads items and
                    // removal happens afterwards, so each index stays valid while iterating.
                    int iCount = _parent.DataCollection.Count;
                    for (int i = 0; i < iCount; i++)
                    {
                        DataObject dataObject = _parent.DataCollection.GetAt(i);
                        MassDataProcObject massDataProcObject =
                            (MassDataProcObject)dataObject.GetLssStgObject(@"Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");

                        dataObject.Quantitative.MS.DisconnectDataProc();
                        dataObject.Qualitative.MS.DisconnectDataProc();
                        dataObject.IO.Close();
                    }

                    // Release managed object.
                    _parent.DataCollection.RemoveAll();

                    // Close Mapping cache
                    _initialDataFileToDataNumberMapping = null;
                    _finalDataFileToDataNumberMapping = null;
                }

                if ((ActionKind & CloseProcActionKind.MethodObject) != 0)
                {
                    // The method is closed and the reference dropped only when one exists. With no
                    // method object, the temporary-file check below is skipped as well.
                    if (_parent._methodObj != null)
                    {
                        _parent._methodObj.IO.Close();
                        _parent._methodObj = null;

                        // A non-empty _tempMethodFilePath names a temporary method file, for
                        // example the hidden copy written by SaveAsTemporaryMethodFile. It is
                        // deleted and the field reset to empty, so a second Close does not try to
                        // delete the same path again.
                        if (!string.IsNullOrEmpty(_tempMethodFilePath))
                        {
                            File.Delete(_tempMethodFilePath);
                            _tempMethodFilePath = string.Empty;
                        }
                    }
                }

                if ((ActionKind & CloseProcActionKind.BatchObject) != 0)
                {
                    if (_parent._batchObj != null)
                    {
                        _parent._batchObj.IO.Close();
                        _parent._batchObj = null;
                    }
                }

                // Closing the processing file goes through the ProcFileObject's own IO before the
                // reference is dropped, the same two steps CloseProcFile performs.
                if ((ActionKind & CloseProcActionKind.ProcFileObject) != 0)
                {
                    if (_parent._procFileObj != null)
                    {
                        _parent._procFileObj.IO.CloseProcFile();
                        _parent._procFileObj = null;
                    }
                }

                if ((ActionKind & CloseProcActionKind.LrdzFile) != 0)
                {
                    // Disposes each archive that LoadAndDeployDataInLrdz kept open for loaded
                    // data. The null-conditional call skips any null entry.
                    _zipArchives.ForEach(archive => archive?.Dispose());
                }
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.Close()=>");
            }

            /// <summary>
            /// File operation functions.
            /// </summary>
            /// <param name="processingFilePath">Post processing file path</param>
            /// <returns>Execution result.</returns>
            public IoModuleResult LoadProcFile(string processingFilePath)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFile("+ processingFilePath + ")");

                IoModuleResult result = IoModuleResult.S_OK;

                // Everything held, including archives from earlier deployments, is released before
                // the extension check. A rejected path therefore still leaves the module emptied.
                Close(CloseProcActionKind.DataObject | CloseProcActionKind.MethodObject
                    | CloseProcActionKind.BatchObject | CloseProcActionKind.ProcFileObject
                    | CloseProcActionKind.LrdzFile);

                byte[] baInsightDataBinary;

                // Only the .iproc extension is accepted, compared case-insensitively, so
                // "Run.IPROC" passes and "run.iprom" returns E_UNSUPPORTEDFILE. Any exception from
                // the extension lookup becomes E_FAIL.
                try
                {
                    string extension = Path.GetExtension(processingFilePath);
                    if (string.Compare(extension, ".iproc", true) != 0)
                    {
                        result = IoModuleResult.E_UNSUPPORTEDFILE;
                    }
                }
                catch (System.Exception)
                {
                    result = IoModuleResult.E_FAIL;
                }
                if (Tool.Failed(result))
                {
                    return result;
                }

                // The loader for ProcFileObject
                if (_parent._procFileObj == null)
                {
                    // Make the internal object instance
                    _parent._procFileObj = new ProcFileObject();
                }

                // Init Insight object
                if (_parent._insightObj == null)
                {
                    // Make the internal object instance
                    _parent._insightObj = new InsightObject();
                }

                // The ProcFileObject reads the file and returns any stored insight bytes through
                // the out parameter. The next step reads item 0 of its method collection, so a
                // successful load is expected to provide at least one method entry.
                result = _parent._procFileObj.IO.LoadProcFile(processingFilePath, out baInsightDataBinary);

                if (Tool.Succeeded(result))
                {
                    // Create & load the temporary method file
                    string methodFilePath = _parent._procFileObj.ProcFileMethodCollection.GetAt(0).MethodFilePath;
                    // The method path stored in the processing file is used to create and load a
                    // temporary method into the parent. A failure here returns before the
                    // ProcFileObject is reinitialised or any results are copied.
                    result = CreateAndLoadTemporaryMethodFile(methodFilePath);
                    if (Tool.Failed(result))
                    {
                        IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFile()=>"+ result + ")");
                        return result;
                    }

                    // Break the ObjectRefference
                    _parent._procFileObj.InitObjInsteadOfLoad(_parent._methodObj.GetMassType());

                    // Copy ResultsInformation to DataObject
                    result = CopyProcFileResultsInfoToDataObjects();
                    // Whatever code the copy step returned is logged, but the caller always
                    // receives the generic E_FAIL.
                    if (Tool.Failed(result))
                    {
                        IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFile()=>"+ result+ ")");
                        result = IoModuleResult.E_FAIL;
                        return result;
                    }
                }

                // Both a failed file load and a successful one reach this point. A null insight
                // array means there is nothing to restore, so the current result is returned,
                // which is S_OK after a successful load.
                if (Tool.Failed(result) || baInsightDataBinary == null)
                {
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFile()=>" + result + ")");
                    return result;
                }

                // Restore the insight binary data
                result = _parent._insightObj.IO.DeSerializeInsightProject(baInsightDataBinary, processingFilePath);
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFile()=>" + result + ")");
                return result;
            }

            /// <summary>
            /// The save-as interface for the post processing data with change reason.
            /// </summary>
            /// <param name="processingFilePath">path for the post processing data</param>
            /// <param name="changeReason">change reason</param>
            /// <param name="fileNameToLogicalFilePathMapping">
            /// filename linking to logical path for quantification data to be replaced, the method path will be included automatically.
            /// </param>
            /// <returns>execution result</returns>
            public IoModuleResult SaveProcFile(
                string processingFilePath, string changeReason,
                Dictionary<string, string> fileNameToLogicalFilePathMapping = null)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SaveProcFile(" + processingFilePath+")");

                // Both the reason and the path are required. The mapping may be null; then no
                // calibration paths are replaced and the audit trail is gathered without data-path
                // changes.
                if (changeReason == null || processingFilePath == null)
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                // Saving needs a loaded method. A missing method object, or one whose status has
                // the NODATA bit set, fails before any state is changed.
                if (_parent._methodObj == null || (_parent._methodObj.GetStatus() & (uint)Status.NODATA) != 0)
                {
                    return IoModuleResult.E_FAIL;
                }

                // Change the save reason of all Audit trail objects.
                IoModuleResult result = IoModuleResult.S_OK;
                SetChangeReason(changeReason);

                //  Replace the data path links if need- mass, analog or lc run file max. 1 item
                if (fileNameToLogicalFilePathMapping != null)
                {
                    // Calibration file paths in the quantitative settings are replaced by file
                    // name. A failure returns before the processing file is written.
                    result = _parent.Quantitative.ReplaceCalibFilePaths(fileNameToLogicalFilePathMapping);
                }
                if (Tool.Failed(result))
                {
                    return result;
                }

                // In advance, create ProcFileObject to retrieve the file format type.
                if (_parent._procFileObj == null)
                {
                    _parent._procFileObj = new ProcFileObject();
                }

                if (_parent._methodObj != null)
                {
                    // The ProcFileObject is initialised from the method's mass type rather than
                    // loaded from disk, giving it the file format used for writing.
                    _parent._procFileObj.InitObjInsteadOfLoad(Tool.GetMassType(_parent._methodObj));
                }

                // Serialize
                byte[] baInsightDataBinary = null;
                // Insight data is optional. With no insight object the file is saved with a null
                // insight payload, but an existing insight object that serializes to null aborts
                // with E_FAIL.
                if (_parent._insightObj != null)
                {
                    baInsightDataBinary = _parent._insightObj.IO.SerializeInsightProject();
                    if (baInsightDataBinary == null)
                    {
                        return IoModuleResult.E_FAIL;
                    }
                }

                // The audit trail is collected in data-path-modification mode only when the caller
                // supplied a path mapping.
                bool makeModificationsToDataFilePath = fileNameToLogicalFilePathMapping != null;
                result = GetProcFileCurrentAuditTrailList(out List<AuditTrailContents> auditTrailContentsList, makeModificationsToDataFilePath);
                if (Tool.Failed(result))
                {
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.SaveProcFile()=>(" + result + ")");
                    return result;
                }

                // Saving processing file
                bool methodFileSaveAsRequested;
                // The save call takes a list of methods, and only the parent's single method is
                // passed. The ProcFileObject sets methodFileSaveAsRequested, which decides how the
                // method is written afterwards.
                List<MethodObject> methodObjList = new List<MethodObject>() { _parent._methodObj };
                result = _parent._procFileObj.IO.SaveProcFile(
                    processingFilePath, methodObjList, _parent.DataCollection, baInsightDataBinary, out methodFileSaveAsRequested, auditTrailContentsList, fileNameToLogicalFilePathMapping);

                if (Tool.Failed(result))
                {
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.SaveProcFile()=>(" + result + ")");
                    return result;
                }

                // On a save-as request the method goes to a new hidden temporary file. Otherwise
                // the method file is rewritten in place only if it was modified. If neither
                // applies, result keeps the processing-file save result.
                if (_parent._methodObj != null)
                {
                    // Saving method file as temporary file

                    if (methodFileSaveAsRequested)
                    {
                        // The method file saved is not the original, owned by this object.
                        // So just assume save as temporary.
                        result = SaveAsTemporaryMethodFile();
                    }
                    else if (_parent._methodObj.IsModified)
                    {
                        result = _parent._methodObj.IO.SaveMethod();
                    }
                }

                // Modified flags and audit trails are cleared only after the processing file and
                // the method have both saved successfully. After a failure they stay set.
                if (Tool.Succeeded(result))
                {
                    if (_parent._insightObj != null)
                    {
                        _parent._insightObj.ClearModifiedFlagAndAuditTrail();
                    }
                }

                if (Tool.Succeeded(result))
                {
                    // Clear the modified flag of the DataObject belonging to this object
                    foreach (DataObject objDataObject in _parent.DataCollection)
                    {
                        // For each data object the flags are cleared and the object is reconnected
                        // as an audit-trail source. The first failure ends the loop, its code is
                        // returned, and the remaining objects are left as they were.
                        result = objDataObject.ClearModifiedFlagAndAuditTrailContents();

                        if (Tool.Failed(result))
                        {
                            break;
                        }

                        result = _parent._procFileObj.ConnectAudittrailSourceObject(objDataObject);

                        if (Tool.Failed(result))
                        {
                            break;
                        }
                    }
                }

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SaveProcFile()=>(" + result + ")");
                return result;
            }

            /// <summary>
            /// Saves the parent method to a new temporary file that carries the extension for its
            /// mass type. The file is marked hidden, and its path is stored in _tempMethodFilePath
            /// only when the save succeeds, so that Close with MethodObject deletes it later.
            /// </summary>
            private IoModuleResult SaveAsTemporaryMethodFile()
            {
                // The field is cleared first, so a failed save leaves it empty instead of pointing
                // at the new file.
                _tempMethodFilePath = string.Empty;

                // To create a temp file
                string tempFilePath = Path.GetTempFileName();
                // Path.GetTempFileName creates an empty .tmp file. It is renamed to the mass-type
                // extension, for example ...\tmp1A2.tmp becomes ...\tmp1A2 plus the returned
                // extension. An exception from File.Move propagates to the caller.
                string extension = Tool.GetMethodFileExtensionForMassType(_parent._methodObj.GetMassType());
                string tempMethodFilePath = Path.ChangeExtension(tempFilePath, extension);
                File.Move(tempFilePath, tempMethodFilePath);
                tempFilePath = tempMethodFilePath;

                // To save
                IoModuleResult result = _parent._methodObj.IO.SaveAsMethod(tempFilePath);

                if (Tool.Succeeded(result))
                {
                    // to save the temporary file path
                    _tempMethodFilePath = tempFilePath;

                    // The file is hidden only after a successful save; a failed save leaves the
                    // renamed file visible.
                    FileInfo fileInfo = new FileInfo(tempFilePath);
                    fileInfo.Attributes |= FileAttributes.Hidden;
                }

                return result;
            }

            /// <summary>
            /// Close the opened processing file.
            /// </summary>
            public void CloseProcFile()
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.CloseProcFile Start");

                // With no processing file loaded, this only logs and returns. Unlike Close, it
                // leaves the data, method, batch and insight objects in place.
                if (_parent._procFileObj == null)
                {
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.CloseProcFile() Not ProcFileObject");
                    return;
                }

                _parent._procFileObj.IO.CloseProcFile();
                _parent._procFileObj = null;

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.CloseProcFile() End");
                return;
            }

            /// <summary>
            /// To load the path of quantification shown in the opened processing file, and set the content in the <see cref="DataObject"/>.
            /// </summary>
            /// <param name="filename">The path of the quantification file to set the content.</param>
            /// <returns>Returns execution results.</returns>
            public IoModuleResult LoadAndDeployData(string filename, bool usePassedFilePath = false)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadAndDeployData(" + filename + ")");

                IoModuleResult result = IoModuleResult.S_OK;

                if (string.IsNullOrEmpty(filename))
                {
                    result = IoModuleResult.E_INVALIDARG;
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadAndDeployData()=>" + result + ")");
                    return result;
                }

                // Deployment needs a processing file already loaded, with its file name set.
                if (_parent._procFileObj == null || string.IsNullOrEmpty(_parent._procFileObj.FileName))
                {
                    result = IoModuleResult.E_FAIL;
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadAndDeployData()=>" + result + ")");
                    return result;
                }

               
                // A path whose parent directory opens as a zip archive is treated as a data entry
                // inside that archive and handed to the archive variant.
                if (IsLrdzFile(filename))
                {
                    return LoadAndDeployDataInLrdz(filename, usePassedFilePath);
                }

                ProcFileObject procfileObj = _parent._procFileObj;
                // A trailing backslash is trimmed so that a folder-style path still yields its
                // last name. For example, C:\runs\sample01\ gives sample01, which is then looked
                // up by data name in the processing file.
                string filenameSmapleResult = Path.GetFileName(filename.TrimEnd('\\'));

                // Find in the processing file
                int iIndex = procfileObj.ProcFileDataCollection.IndexOfSameDataName(filenameSmapleResult);
                if (0 > iIndex)
                {
                    result = IoModuleResult.E_FAIL;
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadAndDeployData()=>" + result + ")");
                    return result;
                }

                string strQuantFilePath = string.Empty;

                // With usePassedFilePath the caller's path is used as given. Otherwise a path is
                // generated from the data file path stored in the processing file and the
                // processing file's own path.
                if (usePassedFilePath)
                {
                    strQuantFilePath = filename;
                }
                else
                {
                    string strPrevQuantFilePath = procfileObj.ProcFileDataCollection.GetAt(iIndex).DatafilePath;
                    GenerateFileName(out strQuantFilePath,
                       strPrevQuantFilePath, procfileObj.FileName);
                }

                // Check if file exists
                if (!File.Exists(strQuantFilePath))
                {
                    result = IoModuleResult.E_CANNOTOPENFILE;
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadAndDeployData()=>" + result + ")");
                    return result;
                }

                // The qualitative side is given the new sample result path before the matching
                // DataObject is looked up by that same path.
                _parent.Qualitative.UpdateSampleResultPath(strQuantFilePath);

                // The DataObject must already be in the parent collection under that path; this
                // method does not add one.
                int iIndex2 = _parent.DataCollection.IndexOfSameDataName(strQuantFilePath);

                if (0 > iIndex2)
                {
                    result = IoModuleResult.E_FAIL;
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadAndDeployData()=>" + result + ")");
                    return result;
                }

                DataObject dataObj = _parent.DataCollection.GetAt(iIndex2);
                // The DataObject's level number is saved so that the stored entry is connected to
                // its storage objects at the same level.
                short appLevel = dataObj.LevelNo;

                // Handle DataObject
                if (dataObj.IsConnectedProcFile)
                {
                    // A DataObject still connected to the processing file is detached from
                    // processing and from the ProcFileObject, and handed back to it, before being
                    // connected again.
                    dataObj.Quantitative.MS.DisconnectDataProc();
                    dataObj.Qualitative.MS.DisconnectDataProc();

                    dataObj.DisconnectProcFileObject();

                    procfileObj.ReturnResultsDataObject();
                }

                // The stored data entry is connected to its storage objects at the saved level
                // before the DataObject is closed and reloaded from disk.
                procfileObj.ProcFileDataCollection.GetAt(iIndex).ProcFileDataObject.ConnectFileObjectToStorageObjects(procfileObj, appLevel);

                // Processing is disconnected and the IO closed again even after the branch above,
                // so the reload starts from a closed object in both cases.
                dataObj.Quantitative.MS.DisconnectDataProc();
                dataObj.Qualitative.MS.DisconnectDataProc();
                dataObj.IO.Close();
                dataObj.IO.CloseInnerObjectRef();


                // A load problem is not returned here. The NODATA status bit decides whether
                // method processing and the notify handler are attached, and deployment runs
                // either way.
                dataObj.IO.LoadData(strQuantFilePath);

                // Load Error
                if (((uint)Status.NODATA & dataObj.IO.GetStatus()) == 0)
                {
                    dataObj.Quantitative.MS.ConnectDataProc(_parent._methodObj);
                    dataObj.Quantitative.LSS.ConnectDataProc(_parent._methodObj);
                    dataObj.Qualitative.MS.ConnectDataProc(_parent._methodObj);
                    dataObj.NotifyEvent += new DataObject.NotifyEventHandler(dataObj_NotifyEvent);
                }

                // The data is deployed under the short data name, not the full path.
                result = procfileObj.IO.DeployData(filenameSmapleResult, dataObj);
                if (Tool.Failed(result))
                {
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadAndDeployData()=>" + result + ")");
                    return result;
                }

                // When no results objects remain lent out, the processing-file data is reloaded
                // from its own path. Each DataObject is then reconnected as an audit-trail source
                // until the first failure.
                if (0 >= procfileObj.LendResultsDataObjectCount)
                {
                    string sppFilePath = procfileObj.FileName;
                    result = procfileObj.LoadProcFileData(sppFilePath);
                    if (Tool.Succeeded(result))
                    {
                        // Connect the source object of timestamp
                        foreach (DataObject dataObject in _parent.DataCollection)
                        {
                            result = procfileObj.ConnectAudittrailSourceObject(dataObject);
                            if (Tool.Failed(result))
                            {
                                break;
                            }
                        }
                    }
                }

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadAndDeployData()=>" + result + ")");
                return result;
            }


            /// <summary>
            /// Archive variant of LoadAndDeployData, where the data is an entry inside a zip
            /// archive whose path appears as the parent directory. For example,
            /// C:\runs\set.lrdz\sample01 gives the archive name set.lrdz and the data name
            /// sample01. The steps mirror the plain-file path, but existence is checked against
            /// archive entries and the data is loaded through a ZipStorage over an archive kept
            /// open in _zipArchives.
            /// </summary>
            private IoModuleResult LoadAndDeployDataInLrdz(string filename, bool usePassedFilePath)
            {
                if (string.IsNullOrEmpty(filename))
                {
                    return IoModuleResult.E_INVALIDARG;
                }

                ProcFileObject procfileObj = _parent._procFileObj;

                if (procfileObj == null || string.IsNullOrEmpty(procfileObj.FileName))
                {
                    return IoModuleResult.E_FAIL;
                }

                // The processing-file lookup uses both the data name and the archive name, so
                // equal data names in different archives are told apart.
                string lrdzName = Path.GetFileName(Path.GetDirectoryName(filename).TrimEnd('\\'));
                string filenameSmapleResult = Path.GetFileName(filename.TrimEnd('\\'));

                // Find in the processing file
                int iIndex = procfileObj.ProcFileDataCollection.IndexOfLrdzName(filenameSmapleResult, lrdzName);
                if (iIndex < 0)
                {
                    return IoModuleResult.E_FAIL;
                }

                string strQuantFilePath;

                // Without usePassedFilePath, the path is generated from the stored data path and
                // the processing file path, this time returned directly rather than through an out
                // parameter.
                if (usePassedFilePath)
                {
                    strQuantFilePath = filename;
                }
                else
                {
                    string strPrevQuantFilePath = procfileObj.ProcFileDataCollection.GetAt(iIndex).DatafilePath;
                    strQuantFilePath = GenerateFileNameForLrdz(strPrevQuantFilePath, procfileObj.FileName);
                }

                // Check if file exists
                string lrdzDirName = Path.GetDirectoryName(strQuantFilePath).TrimEnd(Path.DirectorySeparatorChar);
                string dataName = Path.GetFileName(strQuantFilePath);

                // This archive is opened only for the check and is disposed by the using block. An
                // entry counts as present when its full name starts with the data name, so data
                // stored as entries under sample01/ matches. An archive that cannot be opened
                // throws out of this method instead of returning E_CANNOTOPENFILE.
                using (var archive = ZipFile.OpenRead(lrdzDirName))
                {
                    if (!archive.Entries.Any(entry => entry.FullName.StartsWith(dataName)))
                    {
                        return IoModuleResult.E_CANNOTOPENFILE;
                    }
                }

                // The DataObject is matched by both the resolved path and the archive name.
                int iIndex2 = _parent.DataCollection.IndexOfLrdzName(strQuantFilePath, lrdzName);
                if (iIndex2 < 0)
                {
                    return IoModuleResult.E_FAIL;
                }

                DataObject dataObj = _parent.DataCollection.GetAt(iIndex2);
                short appLevel = dataObj.LevelNo;

                // Handle DataObject
                if (dataObj.IsConnectedProcFile)
                {
                    dataObj.Quantitative.MS.DisconnectDataProc();
                    dataObj.Qualitative.MS.DisconnectDataProc();

                    dataObj.DisconnectProcFileObject();

                    procfileObj.ReturnResultsDataObject();
                }

                procfileObj.ProcFileDataCollection.GetAt(iIndex).ProcFileDataObject.ConnectFileObjectToStorageObjects(procfileObj, appLevel);

                dataObj.Quantitative.MS.DisconnectDataProc();
                dataObj.Qualitative.MS.DisconnectDataProc();
                dataObj.IO.Close();
                dataObj.IO.CloseInnerObjectRef();

                // This archive is opened separately from the check above and is added to
                // _zipArchives, so Close with LrdzFile disposes it.
                var zipArchive = ZipFile.OpenRead(lrdzDirName);
                _zipArchives.Add(zipArchive);
                ZipStorage zipStorage = new ZipStorage(zipArchive);
                IStorage productDataStorage;
                zipStorage.OpenStorage(dataName, null, 0, IntPtr.Zero, 0, out productDataStorage);
                // Unlike the plain-file path, success is judged by the load result being exactly
                // S_OK rather than by the NODATA status bit. Only then is method processing
                // attached.
                var result = dataObj.IO.LoadDataFromLrdzFile(productDataStorage, lrdzDirName, dataName);

                // Load Error
                if (result == IoModuleResult.S_OK)
                {
                    dataObj.Quantitative.MS.ConnectDataProc(_parent._methodObj);
                    dataObj.Quantitative.LSS.ConnectDataProc(_parent._methodObj);
                    dataObj.Qualitative.MS.ConnectDataProc(_parent._methodObj);
                    dataObj.NotifyEvent += new DataObject.NotifyEventHandler(dataObj_NotifyEvent);
                }

                // A failed load still reaches deployment. The deployment result overwrites the
                // load result and alone decides whether to return early.
                result = procfileObj.IO.DeployData(filenameSmapleResult, dataObj);
                if (Tool.Failed(result))
                {
                    return result;
                }

                // As in the plain-file path, once no results objects remain lent out, the
                // processing-file data is reloaded and the audit-trail sources are reconnected
                // until the first failure.
                if (procfileObj.LendResultsDataObjectCount <= 0)
                {
                    result = procfileObj.LoadProcFileData(procfileObj.FileName);
                    if (Tool.Succeeded(result))
                    {
                        // Connect the source object of timestamp
                        foreach (DataObject dataObject in _parent.DataCollection)
                        {
                            result = procfileObj.ConnectAudittrailSourceObject(dataObject);
                            if (Tool.Failed(result))
                            {
                                break;
                            }
                        }
                    }
                }

                return result;
            }

            /// <summary>
            /// Reports whether the parent directory of filename opens as a zip archive; the archive
            /// is disposed at once. Any exception yields false, for example from a path that does
            /// not exist, a real folder, a file that is not a zip, or a root path whose directory
            /// name is null.
            /// </summary>
            private static bool IsLrdzFile(string filename)
            {
                string directoryName = Path.GetDirectoryName(filename);
                try
                {
                    using (var archive = ZipFile.OpenRead(directoryName))
                    {
                        return true;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }

            /// <summary>
            /// To acquire the ProcFileObject, refer to the section about PostProc.
            /// </summary>
            /// <returns>Returns the ProcFileObject pointer.</returns>
            public ProcFileObject GetProcFile()
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GetProcFile()");
                // Returns the current reference without creating one. It is null before
                // LoadProcFile or SaveProcFile and after the processing file is closed.
                ProcFileObject objRef = _parent._procFileObj;
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GetProcFile()=> " + objRef);
                return objRef;
            }

            /// <summary>
            /// To get the implementation software type of the opened processing file.
            /// </summary>
            /// <param name="filePath">The path of the processing file to retrieve.</param>
            /// <returns>Returns the type of the specified processing file.</returns>
            public SolutionType GetProcFileSolutionType(string filePath)
            {
                IoModuleResult result = IoModuleResult.S_OK;

                SolutionType solutionType = SolutionType.Unknown;

                // Only the .iproc extension, compared case-insensitively, goes on to be read. A
                // rejected extension or an exception makes the method return Unknown.
                try
                {
                    string extension = Path.GetExtension(filePath);
                    if (string.Compare(extension, ".iproc", true) != 0)
                    {
                        result = IoModuleResult.E_UNSUPPORTEDFILE;
                    }
                }
                catch (System.Exception)
                {
                    result = IoModuleResult.E_FAIL;
                }
                if (Tool.Succeeded(result))
                {
                    // A separate ProcFileObject reads only the creator information from the file,
                    // so the parent's loaded processing file is not touched.
                    ProcFileObject procFileObject = new ProcFileObject();
                    result = procFileObject.GetProcFileCreatedSolutionInfo(filePath, out solutionType);
                }

                return ((Tool.Failed(result)) ?
                    SolutionType.Unknown : solutionType);
            }

            /// <summary>
            /// To get the implementation software type of the opened processing method.
            /// </summary>
            /// <param name="filePath">The path of the processing method to retrieve.</param>
            /// <returns>Returns the type of the specified processing method.</returns>
            public SolutionType GetProcMethodSolutionType(string filePath)
            {
                IoModuleResult result = IoModuleResult.S_OK;
                SolutionType solutionType = SolutionType.Unknown;
                try
                {
                    string extension = Path.GetExtension(filePath);
                    // Here only the .iprom extension is accepted, compared case-insensitively.
                    if (string.Compare(extension, ".iprom", true) != 0)
                    {
                        result = IoModuleResult.E_UNSUPPORTEDFILE;
                    }
                }
                catch (System.Exception)
                {
                    result = IoModuleResult.E_FAIL;
                }

                if (Tool.Failed(result))
                {
                    return SolutionType.Unknown;
                }

                // A new MethodObject is loaded just to read its mass type; it is not stored on the
                // parent.
                MethodObject objMethodObject = new MethodObject();

                result = objMethodObject.IO.LoadProcMethod(filePath);
                if (Tool.Succeeded(result))
                {
                    // A method that loads but reports NODATA maps to Unknown, as does a failed
                    // load, because solutionType keeps its initial value.
                    if (((uint)Status.NODATA & objMethodObject.IO.GetStatus()) == 0)
                    {
                        // Mass types fall into three solution types: five LC mass types share one,
                        // a single GC type has its own, and three further GC types share a third.
                        // Any other mass type gives Unknown.
                        switch (objMethodObject.GetMassType())
                        {
                            case MassType.LCMS2020:
                            case MassType.LCMS80XX:
                            case MassType.LCMS8080:
                            case MassType.LCMSQTOF:
                            case MassType.LCMSCompact:
                                solutionType = SolutionType.LabSolutionsLCMS;
                                break;

                            case MassType.GCMS:
                                solutionType = SolutionType.GCMSsolution;
                                break;

                            case MassType.LabSolGCMSSQ:
                            case MassType.LabSolGCMSTQ:
                            case MassType.LabSolGCMSNTSQ:
                                solutionType = SolutionType.LabSolutionsGCMS;
                                break;
                            default:
                                solutionType = SolutionType.Unknown;
                                break;
                        }
                    }
                    else
                    {
                        result = IoModuleResult.E_UNSUPPORTEDFILE;
                    }
                }

                return solutionType;
            }

            /// <summary>
            /// To access the object of processing data collected with multiple multi-sample analyses.
            /// </summary>
            /// <returns>Returns the InsightObject instance.</returns>
            public InsightObject GetInsightObject()
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GetInsightObjectRef()");
                // The insight object is created on first access, so unlike GetProcFile this never
                // returns null. LoadProcFile and SaveProcFile then use this same instance.
                if (_parent._insightObj == null)
                {
                    _parent._insightObj = new InsightObject();
                }

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GetInsightObjectRef()=> " + _parent._insightObj);
                return _parent._insightObj;
            }
        }
    }
}
