/*
 * Loads a processing method into the module's method, data and Insight objects from a processing
 * file, a method file or a processing method file, and forwards settings to the parent's shared
 * ProcFileObject. Each load resets the Insight object first, copies the method content and then
 * records the source path on the shared ProcFileObject. When every step succeeds, each load
 * finishes by clearing the caches. SetProcFileAuditTrailProperties is the only member that creates
 * that shared object. The other setters throw until it has been called, and the loads return
 * E_FAIL without it even though their content has already been applied. A separate routine merges
 * sample-type change entries between the Insight audit trail and the per-data-file audit trails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Insight;
using Calvetix.LabSolutions.IO.Method;
using Calvetix.LabSolutions.IO.ProcFile;

namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject : IDisposable
    {
        public partial class IoObject
        {
            //==============================================
            // SampleType utilities - start

            private SampleTypeKind? GetSampleTypeFromDataObjectSampleTypeString(string sampleType)
            {
                // Maps a data object's sample type text to a SampleTypeKind. The first seven
                // candidates are localized strings fetched from ModuleResourceMng, and the last
                // four are Insight resource strings. The comparison is exact and case-sensitive,
                // the first match wins, and unmatched text, including null, yields null.
                SampleTypeKind? result = null;
                var rc = ModuleResourceMng.GetInstance();
                if (sampleType == rc.GetString(Tool.RCtoID(Properties.Resources.IDS_GLB_SAMPLETYPE_CONTROL)))
                {
                    result = SampleTypeKind.Control;
                }
                else if (sampleType == rc.GetString(Tool.RCtoID(Properties.Resources.IDS_GLB_SAMPLETYPE_RECOVERYSTD)))
                {
                    result = SampleTypeKind.Recoverystd;
                }
                else if (sampleType == rc.GetString(Tool.RCtoID(Properties.Resources.IDS_GLB_SAMPLETYPE_SPIKED)))
                {
                    result = SampleTypeKind.Spiked;
                }
                else if (sampleType == rc.GetString(Tool.RCtoID(Properties.Resources.IDS_GLB_SAMPLETYPE_STANDARD)))
                {
                    result = SampleTypeKind.Standard;
                }
                else if (sampleType == rc.GetString(Tool.RCtoID(Properties.Resources.IDS_GLB_SAMPLETYPE_UNKNOWN)))
                {
                    result = SampleTypeKind.Unknown;
                }
                else if (sampleType == rc.GetString(Tool.RCtoID(Properties.Resources.IDS_GLB_SAMPLETYPE_UNKNOWN_SYSTEM)))
                {
                    result = SampleTypeKind.UnknownSystem;
                }
                else if (sampleType == rc.GetString(Tool.RCtoID(Properties.Resources.IDS_GLB_SAMPLETYPE_UNSPIKED)))
                {
                    result = SampleTypeKind.Unspiked;
                }
                else if (sampleType == InsightParam.InsightResource.SampleTypeCCContentString)
                {
                    result = SampleTypeKind.CC;
                }
                else if (sampleType == InsightParam.InsightResource.SampleTypeMatrixSpikeContentString)
                {
                    result = SampleTypeKind.MatrixSpike;
                }
                else if (sampleType == InsightParam.InsightResource.SampleTypeMatrixSpikeDupContentString)
                {
                    result = SampleTypeKind.MatrixSpikeDup;
                }
                else if (sampleType == InsightParam.InsightResource.SampleTypeMatrixBlankContentString)
                {
                    result = SampleTypeKind.MatrixBlank;
                }
                return result;
            }

            // SampleType utilities - end
            //==============================================

            /// <summary>
            /// This function is called after AuditTrail data structure is loaded from the processing file.
            /// e.g. "Q1.quan\Sample1.lcd: Unknown -> Standard" is found vecause only change of datafile
            /// and itself sampletype, such as "Sample1.lcd: Unknown -> Standard" is removed.
            /// </summary>
            /// <param name="insightObjectAuditTrailList"></param>
            /// <param name="dataCollectionAuditTrailList"></param>
            /// <returns></returns>
            private IoModuleResult PostProcessInsightObjectAndDataCollectionAuditTrailLists(List<AuditTrailContents> insightObjectAuditTrailList, Dictionary<string, List<AuditTrailContents>> dataCollectionAuditTrailList)
            {
                // A failed split or parse sets E_FAIL but does not stop the loop, so the remaining
                // entries are still processed and the failure is reported only at the end.
                IoModuleResult result = IoModuleResult.S_OK;

                // Insight misses sampletype -> sampletype of only datafile name
                for (int i = insightObjectAuditTrailList.Count - 1; i >= 0; i--)
                {
                    // The loop runs from the last index down because entries can be removed with
                    // RemoveAt(i), which only shifts entries at higher indices that have already
                    // been visited.
                    AuditTrailContents insightObjectAuditTrailItem = insightObjectAuditTrailList[i];
                    if (IsSampleTypeChangeAuditTrailItem(insightObjectAuditTrailItem, out var insightObjectAuditTrailContents))
                    {
                        // useFullPath tells whether dataPath is a full key of
                        // dataCollectionAuditTrailList or only a file name, which decides how the
                        // matching data file list is found below.
                        if (SplitAuditTrailContentsIntoDataPathAndChangeString(insightObjectAuditTrailContents, out var dataPath, out var changeString, out var useFullPath))
                        {
                            if (ParseSampleTypeChangeString(changeString, out var sampleTypeOld, out var sampleTypeNew))
                            {
                                var hasSampleTypeInfo = false;
                                // Both sides are mapped with the Insight-side mapping, whereas the
                                // data file entries further down are mapped with
                                // GetSampleTypeFromDataObjectSampleTypeString.
                                SampleTypeKind? sampleTypeBefore = GetSampleTypeFromInsightObjectSampleTypeString(sampleTypeOld);
                                SampleTypeKind? sampleTypeAfter = GetSampleTypeFromInsightObjectSampleTypeString(sampleTypeNew);
                                // Merging is attempted only when exactly one side maps to a value.
                                // When both sides map, or neither does, the entry skips merging
                                // and is only rewritten below.
                                if (sampleTypeBefore.HasValue ^ sampleTypeAfter.HasValue)
                                {
                                    //
                                    // Remove Insight sampletype because Insight does not have sampletype -> sampletype such as Standard -> Unknown
                                    //
                                    var dataCollectionList = useFullPath
                                        ? dataCollectionAuditTrailList.ContainsKey(dataPath)
                                            ? dataCollectionAuditTrailList[dataPath]
                                            : null
                                        : dataCollectionAuditTrailList.Any(o => Path.GetFileName(o.Key) == dataPath)
                                            ? dataCollectionAuditTrailList.First(o => Path.GetFileName(o.Key) == dataPath).Value
                                            : null;
                                    // The list was found by exact key when useFullPath is set,
                                    // otherwise by the first key whose file name equals dataPath;
                                    // it is null when nothing matched, and the Insight entry is
                                    // then only rewritten.
                                    if (dataCollectionList != null)
                                    {
                                        foreach (var dataObjectAuditTrailItem in dataCollectionList)
                                        {
                                            // Only the first sample-type change entry in the data
                                            // file's list is compared, because both branches below
                                            // end the scan with break.
                                            if (IsSampleTypeChangeAuditTrailItem(dataObjectAuditTrailItem, out var dataObjectAuditTrailContents))
                                            {
                                                SampleTypeKind? dataObjectBefore = null;
                                                SampleTypeKind? dataObjectAfter = null;
                                                if (ParseSampleTypeChangeString(dataObjectAuditTrailItem.Contents, out var dobSampleTypeOld, out var dobSampleTypeNew))
                                                {
                                                    dataObjectBefore = GetSampleTypeFromDataObjectSampleTypeString(dobSampleTypeOld);
                                                    dataObjectAfter = GetSampleTypeFromDataObjectSampleTypeString(dobSampleTypeNew);
                                                    // Here only the Insight old side is known. If the
                                                    // data file records A -> B and the Insight entry
                                                    // records B -> C, with both B values mapping to the
                                                    // same kind, the Insight entry is removed and the
                                                    // data entry becomes A -> C. The text of A comes
                                                    // from the data entry and the text of C from the
                                                    // Insight entry.
                                                    if (sampleTypeBefore.HasValue)
                                                    {
                                                        if (dataObjectAfter.HasValue && sampleTypeBefore == dataObjectAfter)
                                                        {
                                                            insightObjectAuditTrailList.RemoveAt(i);
                                                            dataObjectAuditTrailItem.Contents = string.Format("{0} -> {1}", dobSampleTypeOld, sampleTypeNew);
                                                            hasSampleTypeInfo = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Here only the Insight new side is known. If the
                                                        // Insight entry records A -> B and the data file
                                                        // records B -> C, with both B values mapping to the
                                                        // same kind, the Insight entry is removed and the
                                                        // data entry becomes A -> C.
                                                        if (dataObjectBefore.HasValue && sampleTypeAfter == dataObjectBefore)
                                                        {
                                                            insightObjectAuditTrailList.RemoveAt(i);
                                                            dataObjectAuditTrailItem.Contents = string.Format("{0} -> {1}", sampleTypeOld, dobSampleTypeNew);
                                                            hasSampleTypeInfo = true;
                                                        }
                                                    }
                                                    // Whether or not a merge happened, the first
                                                    // sample-type change entry ends the scan of this
                                                    // data file's list.
                                                    break;
                                                }
                                                else
                                                {
                                                    // If the data entry cannot be parsed, the result
                                                    // becomes E_FAIL, the scan stops and the Insight
                                                    // entry stays in the list to be rewritten below.
                                                    result = IoModuleResult.E_FAIL;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                // An entry that was removed never reaches this line, because
                                // hasSampleTypeInfo is set together with RemoveAt, so index i
                                // still refers to the unmerged entry.
                                if (!hasSampleTypeInfo)
                                {
                                    // The kept entry is rewritten to file name only; for example,
                                    // a dataPath of Q1.quan\Sample1.lcd with Unknown -> Standard
                                    // becomes "Sample1.lcd: Unknown -> Standard".
                                    insightObjectAuditTrailList[i].Contents = string.Format("{0}: {1} -> {2}", Path.GetFileName(dataPath), sampleTypeOld, sampleTypeNew);
                                }
                            }
                            else
                            {
                                // An entry whose change text cannot be parsed is left unchanged in
                                // the list.
                                result = IoModuleResult.E_FAIL;
                            }
                        }
                        else
                        {
                            result = IoModuleResult.E_FAIL;
                        }
                    }
                }
                return result;
            }

            ////// <summary>
            /// This function is called before saving Insight object into a processing method.
            /// </summary>
            /// <returns></returns>
            public void SetProcFileBatchDataSetInformation(BatchDataSetInformation batchDataSetInfo)
            {
                // Forwards the batch data set information to the shared ProcFileObject, which must
                // already exist.
                if (_parent._procFileObj == null)
                {
                    throw new System.InvalidOperationException("ProcFileObject does not exist. SetProcFileAuditTrailProperties should be called before this method.");
                }
                _parent._procFileObj.SetBatchDataSetInfo(batchDataSetInfo);
            }

            ////// <summary>
            /// This function is called while executing a sequence that needs software version number,
            /// e.g. "Load analysis results" sequence in the "Execute Batch" batch.
            /// </summary>
            /// <returns></returns>
            public void SetProcFileMethodSourceFileVersionNumber(int versionNumber)
            {
                if (_parent._procFileObj == null)
                {
                    throw new System.InvalidOperationException("ProcFileObject does not exist. SetProcFileAuditTrailProperties should be called before this method.");
                }
                // Forwards the version number unchanged to the shared ProcFileObject.
                _parent._procFileObj.SetMethodSourceFileVersionNumber(versionNumber);
            }

            ////// <summary>
            /// This function is called while executing a sequence before the "Load analysis results" sequence,
            /// e.g. "Load analysis results" sequence in the "Execute Batch" batch.
            /// </summary>
            /// <returns></returns>
            public void SetProcFileAuditTrailProperties(bool isAuditTrailLog, bool isInputReason)
            {
                // The shared ProcFileObject is created on first use. Later calls keep the same
                // instance and only overwrite the two audit trail flags.
                if (_parent._procFileObj == null)
                {
                    _parent._procFileObj = new ProcFileObject();
                }
                _parent._procFileObj.IsAuditTrailLog = isAuditTrailLog;
                _parent._procFileObj.IsInputReason = isInputReason;
            }

            /// <summary>
            /// Loads from a processing file. It resets Insight, reads the file with a local
            /// ProcFileObject, and copies the method and then any Insight settings. It then
            /// rebuilds the standard data, restores standard levels on data objects, and records
            /// the path on the shared object. Any failing step returns its code at once.
            /// </summary>
            public IoModuleResult LoadProcFileMethodFromProcFile(string processingFilePath)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromProcFile()");
                IoModuleResult rc = IoModuleResult.S_OK;
                rc = ClearInsightObject();
                if (Tool.Failed(rc))
                {
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromProcFile()=>" + rc + ")");
                    return rc;
                }

                // This local object is used only for reading and is separate from the parent's
                // shared _procFileObj, which receives only the source path at the end.
                ProcFileObject procFileObj = new ProcFileObject();
                byte[] protoFromObjectBin;
                rc = procFileObj.IO.LoadProcFile(processingFilePath, out protoFromObjectBin);
                if (Tool.Failed(rc))
                {
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromProcFile()=>" + rc + ")");
                    return rc;
                }
                rc = CopyProcFileMethodInfoFullyToMethodObject(procFileObj);
                if (Tool.Failed(rc))
                {
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromProcFile()=>" + rc + ")");
                    return rc;
                }
                // Insight settings are copied only when the load produced a byte array; a null
                // array skips this step without error.
                if (protoFromObjectBin != null)
                {
                    rc = CopyProcFileInsightObjectSettingsToInsightObject(protoFromObjectBin);
                    if (Tool.Failed(rc))
                    {
                        IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromProcFile()=>" + rc + ")");
                        return rc;
                    }
                }
                // This runs after the method copy and before LoadStandardDatasInCalibData, which
                // is given the name of the file just loaded.
                RemoveStandardDataObjectAndDuplicatedDataObjectInDataCollection();

                rc = LoadStandardDatasInCalibData(procFileObj.FileName);
                if (Tool.Failed(rc))
                {
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadStandardDatasInCalibData()=>" + rc + ")");
                    return rc;
                }
                IEnumerable<DataItem> dataItemList;
                rc = procFileObj.IO.GetDataItemList(out dataItemList);
                if (Tool.Failed(rc))
                {
                    IoModuleLogger.Verbose("Info:ProcFileObject.IO.GetDataItemList()=>" + rc + ")");
                    return rc;
                }
                // The count is read once, so the loop covers the data objects present after the
                // standard data were loaded.
                var dataObjectCount = _parent.DataCollection.Count;
                for (int dataObjectIndex = 0; dataObjectIndex < dataObjectCount; dataObjectIndex++)
                {
                    var dataObj = _parent.DataCollection.GetAt(dataObjectIndex);
                    // Only data objects whose status has bit value 2 set are considered.
                    if ((dataObj.IO.GetStatus() & 2u) != 0)
                    {
                        // Matching uses file names only, after trimming trailing backslashes, and
                        // is case-sensitive. For example, C:\a\S1.lcd\ and D:\b\S1.lcd both reduce
                        // to S1.lcd and match. The first matching item wins.
                        var dataItem = dataItemList.FirstOrDefault(item => string.Compare(Path.GetFileName(item.DatafilePath.TrimEnd('\\')), Path.GetFileName(dataObj.FileName.TrimEnd('\\'))) == 0);
                        // Only items marked Standard change the data object, which gets the
                        // Standard type and the item's level number; other items leave the data
                        // object as it is.
                        if (dataItem != null && dataItem.SampleType == SampleTypeKind.Standard)
                        {
                            rc = dataObj.Quantitative.MS.SetSampleTypeAndLevel(SampleTypeKind.Standard, dataItem.LevelNo);
                            if (Tool.Failed(rc))
                            {
                                IoModuleLogger.Verbose("Info:DataObject.Quantitative.MS.SetSampleTypeAndLevel()=>" + rc + ")");
                                return rc;
                            }
                        }
                    }
                }
                // The local file is closed only on this path; the early returns above leave it
                // unclosed.
                procFileObj.IO.CloseProcFile();

                // The path goes to the shared object. When SetProcFileAuditTrailProperties was
                // never called, the result is E_FAIL even though the method and Insight content
                // have already been replaced.
                if (_parent._procFileObj != null)
                {
                    _parent._procFileObj.SetLoadedMethodSourceFilePath(processingFilePath);
                }
                else
                {
                    rc = IoModuleResult.E_FAIL;
                }

                if (Tool.Succeeded(rc))
                {
                    // Caches are cleared only after every step succeeded, and the result of
                    // ClearAllCache becomes the return value.
                    rc = ClearAllCache();
                }

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromProcFile()=>" + rc + ")");
                return rc;
            }

            public void AddProcFileNewVersionSavedAuditTrailLogItem(bool isAddItem)
            {
                if (_parent._procFileObj == null)
                {
                    throw new System.InvalidOperationException("ProcFileObject does not exist. SetProcFileAuditTrailProperties should be called before this method.");
                }
                // Forwards the flag to the shared ProcFileObject, which must already exist.
                _parent._procFileObj.AddProcFileNewVersionSavedAuditTrailLogItem(isAddItem);
            }


            /// <summary>
            /// Loads from a method file through a MethodObject. Unlike the processing file load, it
            /// copies no Insight settings and sets no data object levels.
            /// </summary>
            public IoModuleResult LoadProcFileMethodFromMethodFile(string methodFilePath)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromMethodFile()");
                IoModuleResult rc = IoModuleResult.S_OK;
                rc = ClearInsightObject();
                if (Tool.Failed(rc))
                {
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromMethodFile()=>" + rc + ")");
                    return rc;
                }

                MethodObject methodObj = new MethodObject();
                rc = methodObj.IO.LoadMethod(methodFilePath);
                if (Tool.Failed(rc))
                {
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromMethodFile()=>" + rc + ")");
                    return rc;
                }
                rc = CopyMethodInfoFullyToMethodObject(methodObj);
                // Close runs before the result check, so the method object is closed on both
                // success and failure.
                methodObj.IO.Close();
                if (Tool.Failed(rc))
                {
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromMethodFile()=>" + rc + ")");
                    return rc;
                }
                RemoveStandardDataObjectAndDuplicatedDataObjectInDataCollection();
                // A failure here does not return at once. The source path is still recorded, the
                // cache clearing is skipped and this code is returned.
                rc = LoadStandardDatasInCalibData(methodFilePath);

                if (_parent._procFileObj != null)
                {
                    _parent._procFileObj.SetLoadedMethodSourceFilePath(methodFilePath);
                }
                else
                {
                    rc = IoModuleResult.E_FAIL;
                }

                if (Tool.Succeeded(rc))
                {
                    rc = ClearAllCache();
                }

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromMethodFile()=>" + rc + ")");
                return rc;
            }

            /// <summary>
            /// Loads from a processing method file. Unlike the method file load, it does not remove
            /// or reload the standard data.
            /// </summary>
            public IoModuleResult LoadProcFileMethodFromProcMethod(string processingMethodFilePath)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromProcMethod(" + processingMethodFilePath + ")");
                IoModuleResult rc = IoModuleResult.S_OK;
                rc = ClearInsightObject();
                if (Tool.Failed(rc))
                {
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromProcMethod()=>" + rc);
                    return rc;
                }

                //
                // Check if extension is .iprom
                //
                try
                {
                    string extProcmeth = Path.GetExtension(processingMethodFilePath);
                    // The extension check is case-insensitive. For example, x.IPROM is accepted,
                    // while x.iprom.bak has the extension .bak and gets E_UNSUPPORTEDFILE.
                    if (string.Compare(extProcmeth, ".iprom", true) != 0)
                    {
                        rc = IoModuleResult.E_UNSUPPORTEDFILE;
                    }
                }
                catch (Exception)
                {
                    // Any exception from reading the extension is turned into E_FAIL instead of
                    // being thrown.
                    rc = IoModuleResult.E_FAIL;
                }

                if (Tool.Failed(rc))
                {
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromProcMethod()=>" + rc);
                    return rc;
                }

                MethodObject methodObj = new MethodObject();
                rc = methodObj.IO.LoadProcMethod(processingMethodFilePath);
                if (Tool.Failed(rc))
                {
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromProcMethod()=>" + rc);
                    return rc;
                }
                rc = CopyMethodInfoFullyToMethodObject(methodObj);
                // The method object is closed before the result is checked, as in the method file
                // load.
                methodObj.IO.Close();
                if (Tool.Failed(rc))
                {
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromProcMethod()=>" + rc);
                    return rc;
                }

                // As in the other loads, a missing shared object turns an otherwise successful
                // load into E_FAIL.
                if (_parent._procFileObj != null)
                {
                    _parent._procFileObj.SetLoadedMethodSourceFilePath(processingMethodFilePath);
                }
                else
                {
                    rc = IoModuleResult.E_FAIL;
                }

                if (Tool.Succeeded(rc))
                {
                    rc = ClearAllCache();
                }

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadProcFileMethodFromProcMethod()=>" + rc);
                return rc;
            }

            /// <summary>
            /// Resets the Insight object to defaults. Each load calls it first, so Insight state
            /// from a previous method never survives a load. The default flags are loaded first; if
            /// that fails, E_FAIL is returned and none of the later resets run.
            /// </summary>
            private IoModuleResult ClearInsightObject()
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.ClearInsightObject()");
                IoModuleResult rc = IoModuleResult.S_OK;
                InsightObject insightObject = GetInsightObject();
                if (!insightObject.FlagConditions.LoadDefaultFlags())
                {
                    rc = IoModuleResult.E_FAIL;
                    IoModuleLogger.Verbose("Info:IoModuleObject.IO.ClearInsightObject()=>" + rc + ")");
                    return rc;
                }
                insightObject.FlagResults.RemoveCachedFlags();
                // Passing null clears the hidden compounds; the review status on the next line is
                // cleared the same way.
                insightObject.HiddenCompounds.SetHiddenCompounds(null);
                insightObject.ReviewStatus.SetReviewStatus(null);
                insightObject.LibrarySearchParameters.SetDefaults();
                insightObject.GeneralSettings.SetDefaults();
                insightObject.MatrixSpikeGroupSettings.SetDefaults();
                insightObject.QualitativeSettings.SetDefaults();
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.ClearInsightObject()=>" + rc + ")");
                return rc;
            }
        }

    }
}
