/*
 * Loads, saves and closes the batch, method and data objects that the owning module keeps in
 * `_parent._batchObj`, `_parent._methodObj` and `_parent.DataCollection`. `LoadBatch` first closes
 * everything and then reads the batch table. From the table it chooses one method row, resolves
 * the method and data paths, loads the method, adds that method's data files to the collection and
 * can build calibration curves from the batch's standard rows. `dataObj_NotifyEvent` handles peak
 * edits on a data object by rebuilding the affected calibration curves and concentrations, so it
 * depends on a loaded method whose compound table it reads. The save methods set a change reason
 * and write only the objects they own. The static `GetBatchObject` helpers read a batch without
 * touching the module state.
 */
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.FileProperty;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Method;
using Calvetix.LabSolutions.IO.Batch;
using Calvetix.LabSolutions.IO.MassDataProc;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;

namespace Calvetix.LabSolutions.IO
{
    /// <summary>
    /// Ioモジュールの制御クラス
    /// </summary>
    public partial class IoModuleObject : IDisposable
    {
        public partial class IoObject
        {
            // データオブジェクトから通知される事象を受け取る．
            private void dataObj_NotifyEvent(object sender, NotifyEventArgs e)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.dataObj_NotifyEvent(" + sender + "," + e + ")");

                // Any sender that is not a DataObject is ignored, and nothing is recalculated.
                var dataObj = sender as DataObject;
                if (dataObj == null) return;

                // The compound table comes from the storage object of the currently loaded method,
                // so `_parent._methodObj` must be set. The table is zero-based while compound IDs
                // are one-based; for example, CompoundId 3 reads `compoundTables[2]`.
                var massDataProcObj = (MassDataProcObject)_parent._methodObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
                var numOfCompounds = massDataProcObj.GetCompoundCount();
                List<MassCompoundTable> compoundTables;
                massDataProcObj.GetCompoundTable(out compoundTables, 1, numOfCompounds, false);

                var ret = IoModuleResult.S_OK;
                // Events in this first group rebuild curves, re-enable the calibration point and
                // recalculate. The second group below does the same work without
                // `EnableCalibPoint`. Any other event ID only produces the two log lines.
                if (e.EventId == EventId.Unknown
                    || e.EventId == EventId.MoveDetectionPointComplete
                    || e.EventId == EventId.ClearManualIntegrationComplete
                    || e.EventId == EventId.InsertPeakComplete)
                {
                    // Only standard samples feed calibration curves. Every other sample type falls
                    // to the else branch and recalculates only this data object's concentration.
                    if (SampleTypeKind.Standard == dataObj.SampleType)
                    {
                        // 成分ピークであれば
                        if (PeakTypes.Is == compoundTables[e.CompoundId - 1].Type)
                        {
                            // When the edited compound is an internal standard, every compound
                            // whose IdNoIs points to it is rebuilt. For example, if compound 2 is
                            // the internal standard and compounds 4 and 5 have IdNoIs 2, curves 4
                            // and 5 are rebuilt. This loop stops at the first failed step.
                            for (short i = 0; (i < numOfCompounds) && (Tool.Succeeded(ret)); i++)
                            {
                                if (compoundTables[i].IdNoIs == e.CompoundId)
                                {
                                    // `i + 1` converts the zero-based table index back to the
                                    // one-based compound number that the quantitative calls
                                    // expect.
                                    ret = _parent.Quantitative.MS.MakeCalibrationCurve((short)(i + 1));
                                    if (Tool.Succeeded(ret))
                                    {
                                        // The calibration point enabled is the edited compound's
                                        // point at this data object's level and average time, not
                                        // the dependent compound's.
                                        ret = _parent.Quantitative.EnableCalibPoint(e.CompoundId, dataObj.LevelNo, dataObj.AveTime, true);
                                    }
                                    if (Tool.Succeeded(ret))
                                    {
                                        // The concentration is recalculated only on this data
                                        // object, for the dependent compound.
                                        ret = dataObj.Quantitative.MS.CalculateConcDataId((short)(i + 1));
                                    }
                                }
                            }
                        }
                        // 主ピークであれば
                        else
                        {
                            // For a non-internal-standard compound, its own curve is rebuilt first
                            // and concentrations are recalculated through the parent's
                            // quantitative object rather than only on this data object.
                            ret = _parent.Quantitative.MS.MakeCalibrationCurve(e.CompoundId);
                            if (Tool.Succeeded(ret))
                            {
                                ret = _parent.Quantitative.EnableCalibPoint(e.CompoundId, dataObj.LevelNo, dataObj.AveTime, true);
                            }
                            if (Tool.Succeeded(ret))
                            {
                                ret = _parent.Quantitative.CalculateConcId(e.CompoundId);
                            }

                            // Compounds whose StdId equals the edited compound are rebuilt as
                            // well. Unlike the internal-standard loop, this loop does not stop on
                            // failure, and each match overwrites `ret`, so the logged result
                            // reflects the last matching compound.
                            for (short i = 0; (i < numOfCompounds); i++)
                            {
                                if (compoundTables[i].StdId == e.CompoundId)   // 成分
                                {
                                    ret = _parent.Quantitative.MS.MakeCalibrationCurve((short)(i + 1));
                                    if (Tool.Succeeded(ret))
                                    {
                                        ret = _parent.Quantitative.EnableCalibPoint(e.CompoundId, dataObj.LevelNo, dataObj.AveTime, true);
                                    }
                                    if (Tool.Succeeded(ret))
                                    {
                                        ret = _parent.Quantitative.CalculateConcId((short)(i + 1));
                                    }
                                }
                            }
                        }
                    }
                    else // UNKNOWNの場合
                    {
                        // No curve is touched here. Only this data object's concentration for the
                        // edited compound is recalculated.
                        ret = dataObj.Quantitative.MS.CalculateConcDataId(e.CompoundId);
                    }
                }
                else if (e.EventId == EventId.ClearIdentifiedPeakComplete
                    || e.EventId == EventId.RejectPeaksComplete)
                {
                    // This branch uses the same dependency rules as the branch above but does not
                    // call `EnableCalibPoint`, so the points' enabled state is left as the edit
                    // left it.
                    if (SampleTypeKind.Standard == dataObj.SampleType)
                    {
                        // 成分ピークであれば

                        if (PeakTypes.Is == compoundTables[e.CompoundId - 1].Type)
                        {
                            for (short i = 0; (i < numOfCompounds) && (Tool.Succeeded(ret)); i++)
                            {
                                if (compoundTables[i].IdNoIs == e.CompoundId)
                                {
                                    ret = _parent.Quantitative.MS.MakeCalibrationCurve((short)(i + 1));
                                    if (Tool.Succeeded(ret))
                                    {
                                        // Each dependent compound is recalculated on this data
                                        // object only, right after its curve is rebuilt.
                                        ret = dataObj.Quantitative.MS.CalculateConcDataId((short)(i + 1));
                                    }
                                }
                            }
                        }
                        else
                        {
                            ret = _parent.Quantitative.MS.MakeCalibrationCurve(e.CompoundId);
                            if (Tool.Succeeded(ret))
                            {
                                // The edited compound's concentrations are recalculated through
                                // the parent before its dependent compounds are processed.
                                ret = _parent.Quantitative.CalculateConcId(e.CompoundId);
                            }
                            for (short i = 0; (i < numOfCompounds); i++)
                            {
                                // As in the first event group, this loop continues past failures,
                                // and each match replaces `ret`.
                                if (compoundTables[i].StdId == e.CompoundId)   // 成分
                                {
                                    ret = _parent.Quantitative.MS.MakeCalibrationCurve((short)(i + 1));
                                    if (Tool.Succeeded(ret))
                                    {
                                        ret = _parent.Quantitative.CalculateConcId((short)(i + 1));
                                    }
                                }
                            }
                        }
                    }
                    else // UNKNOWNの場合
                    {
                        ret = dataObj.Quantitative.MS.CalculateConcDataId(e.CompoundId);
                    }
                }

                // The handler returns void, so a failed result is only logged and never reaches
                // the object that raised the event.
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.dataObj_NotifyEvent()=>" + ret);
            }

            public MethodObject GetMethod()
            {
                // Returns the instance held by the parent module. Changes made through it affect
                // the module's loaded method.
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GetMethod()");

                var obj = _parent._methodObj;

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GetMethod()=>" + obj);

                return obj;
            }

            public IoModuleResult CreateMethodObject()
            {
                // The current method object is closed before a new one replaces it, so the old
                // object is not left open alongside the new one.
                Close(IoObject.CloseProcActionKind.MethodObject);
                _parent._methodObj = new MethodObject();

                // If initialising the MS content fails, the new object stays assigned to
                // `_parent._methodObj` and the failure is logged and returned.
                var ret = _parent._methodObj.MS.CreateInitialObject();
                if (Tool.Failed(ret))
                {
                    ret.LogError("Failed to create method object.");
                    return ret;
                }

			    return ret;
            }

            public IoModuleResult LoadBatch(string filePath, bool autoConvertDataFileLogicalToPhysicalPaths = true, bool InitFromBatchTable = false, Int32 useLineNo = 1)
            {
                // `useLineNo` picks which row of each pair is read in a two-line batch table, and
                // `InitFromBatchTable` allows calibration curves to be built from the batch's
                // standard rows.
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadBatch(" + filePath + ")");

                // ロードを行うと全てクローズする．
                Close(IoObject.CloseProcActionKind.DataObject |
                             IoObject.CloseProcActionKind.MethodObject |
                             IoObject.CloseProcActionKind.BatchObject |
                             IoObject.CloseProcActionKind.LrdzFile);

                // The close above has already run, so any failure from here on leaves the
                // previously loaded batch, method and data closed.
                var ret = IoModuleResult.S_OK;

                try
                {
                    // The extension comparison ignores case, and only `.lcb`, `.qgb` and `.gcb`
                    // pass. The catch turns any exception raised while reading the extension into
                    // E_FAIL.
                    var extension = Path.GetExtension(filePath);
                    if (String.Compare(extension, ".lcb", true) != 0
                        && String.Compare(extension, ".qgb", true) != 0
                        && String.Compare(extension, ".gcb", true) != 0)
                    {
                        ret = IoModuleResult.E_FAIL;
                    }
                }
                catch (Exception)
                {
                    ret = IoModuleResult.E_FAIL;
                }

                if (Tool.Failed(ret))
                {
                    return ret;
                }

                var bSuccess = true;
                var bCalibFromBatch = false;
                // The new batch object is assigned before loading, so it stays attached to the
                // parent even if a later step fails.
                _parent._batchObj = new BatchObject();
                List<BatchTableLineObject> batchTable = null;
                BatchSettingObject batchSetting = null;
                var methodPath = "";
                var standardDataPathes = new List<string>();
                var standardSampleType = new Dictionary<string, SampleTypeKind>();
                var standardLevel = new Dictionary<string, short>();


                // Each step below runs only if the previous one succeeded, so `batchTable` and
                // `batchSetting` are non-null whenever the block after them runs.
                ret = _parent._batchObj.IO.LoadBatch(filePath, autoConvertDataFileLogicalToPhysicalPaths);

                if (Tool.Succeeded(ret))
                {
                    ret = _parent._batchObj.IO.GetBatchTable(out batchTable);
                }

                if (Tool.Succeeded(ret))
                {
                    ret = _parent._batchObj.IO.GetBatchSetting(out batchSetting);
                }

                if (Tool.Succeeded(ret))
                {
                    // At most BROWS_MAX_DATA_FILE rows are examined; rows past that limit are
                    // neither scanned for standards nor matched to the method.
                    var tableLineNum = batchTable.Count;

                    if (tableLineNum > BROWS_MAX_DATA_FILE)
                    {
                        tableLineNum = BROWS_MAX_DATA_FILE;
                    }

                    var batchPath = filePath;
                    var logicalDataPath = batchSetting.DefDataFolder;
                    var logicalMethodPath = batchSetting.DefMethodFolder;
                    // `batchPath` is reset to the batch file's directory and serves as the
                    // fallback base folder for method and data names.
                    batchPath = Path.GetDirectoryName(filePath);

                    // データファイル、メソッドファイルフォルダ指定モード
                    var useLogicalAsTopPath = ((1 & batchSetting.DefFolderMode) != 0);
                    // Both indices are one-based row numbers, and -1 means no such row was found.
                    int standardDataIndex = -1;
                    int unknownDataIndex = -1;
                    // In a two-line table, row i counts only when its data file name is non-empty
                    // and `useLineNo == i % 2 + 1`. With useLineNo 1, rows 0, 2 and 4 count; with
                    // useLineNo 2, rows 1, 3 and 5 count. In a one-line table every row counts.
                    for (int i = 0; i < tableLineNum; i++)
                    {
                        var dataFileName = batchTable[i].DataFileName;
                        var sampleTypeId = (SampleTypeKind)batchTable[i].SampleTypeID;

                        // 二段表では奇数行または指定した段の行のみ有効
                        if (!batchSetting.IsTwoLine ||
                            (!string.IsNullOrEmpty(dataFileName) && useLineNo == (i % 2 + 1)))
                        {
                            // UNKNOWNかブランクの場合
                            if ((sampleTypeId == SampleTypeKind.Unknown) && unknownDataIndex == -1)
                            {
                                // Only the first unknown row is kept, and it is used only when the
                                // batch has no standard row.
                                unknownDataIndex = i + 1;
                            }

                            if (SampleTypeKind.Standard == sampleTypeId)
                            {
                                if (standardDataIndex == -1)
                                {
                                    standardDataIndex = i + 1;
                                }
                            }

                            if (Tool.Failed(ret))
                            {
                                break;
                            }
                        }
                    }

                    if (Tool.Succeeded(ret))
                    {
                        // Calibration from the batch needs the caller's flag, at least one
                        // standard row, and a CalibMode of 1 on the first standard row.
                        short calibMode = 1;

                        if (InitFromBatchTable && standardDataIndex > 0 && (calibMode == batchTable[standardDataIndex - 1].CalibMode))
                        {
                            // A `.qgb` batch never sets `bCalibFromBatch`, even when the other
                            // conditions hold.
                            if (String.Compare(Path.GetExtension(filePath), ".qgb", true) != 0)
                            {
                                bCalibFromBatch = true;
                            }
                        }
                    }

                    var hasTargetLine = false;

                    // バッチから検量線を作る場合
                    if (Tool.Succeeded(ret))
                    {
                        // The method is taken from the first standard row, or from the first
                        // unknown row if there is no standard. If neither exists, `hasTargetLine`
                        // stays false and the load fails below.
                        if (standardDataIndex > 0 || unknownDataIndex > 0)
                        {
                            hasTargetLine = true;

                            var lineIndex = 0;
                            if (standardDataIndex > 0)
                            {
                                lineIndex = standardDataIndex;
                            }
                            else
                            {
                                lineIndex = unknownDataIndex;
                            }

                            var methodName = batchTable[lineIndex - 1].MethodFileName;

                            if (Tool.Succeeded(ret))
                            {
                                // The method folder from the batch settings is used when it is set
                                // and bit 0 of DefFolderMode is clear. Otherwise the batch
                                // directory is used, and if that is empty the name is used as is.
                                // A logical-path name is first reduced to its file name before it
                                // is joined to the folder.
                                if (!string.IsNullOrEmpty(logicalMethodPath) && !useLogicalAsTopPath)
                                {
                                    if (Tool.IsLogicalPath(methodName))
                                    {
                                        methodName = Path.GetFileName(methodName);
                                    }
                                    MakeFullPathNameFromDefPathAndFileName(out methodPath, logicalMethodPath, methodName);
                                }
                                else if (!string.IsNullOrEmpty(batchPath))
                                {
                                    if (Tool.IsLogicalPath(methodName))
                                    {
                                        methodName = Path.GetFileName(methodName);
                                    }
                                    MakeFullPathNameFromDefPathAndFileName(out methodPath, batchPath, methodName);

                                }
                                else
                                {
                                    methodPath = methodName;
                                }

                                // An empty method name only skips collecting data paths. `ret`
                                // stays successful, so the method load below still runs.
                                if (methodName.Length == 0) bSuccess = false;
                            }

                            if (bSuccess)
                            {
                                // ファイル名と同じメソッド名の行になるデータファイル名を取得
                                var stateNumber = new short[64];
                                // `stateNumber` counts the standard rows recorded per calibration
                                // level, indexed directly by Level. This loop is one-based, unlike
                                // the scan above.
                                for (int i = 1; i <= tableLineNum; i++)
                                {
                                    // 二段表では奇数行または指定した段の行のみ有効
                                    if (batchSetting.IsTwoLine && useLineNo - 1 == i % 2)
                                    {
                                        continue;
                                    }
                                    var name = batchTable[i - 1].MethodFileName;
                                    // Rows are matched case-insensitively against `methodName`,
                                    // which may already be reduced to a bare file name, so a row
                                    // holding the full logical path would not match.
                                    if (name.Length != 0 && String.Compare(methodName, name, true) == 0)
                                    {
                                        var dataName = batchTable[i - 1].DataFileName;
                                        if (dataName.Length != 0)
                                        {
                                            // Data paths follow the same folder precedence as the
                                            // method path, but a logical data path is not reduced
                                            // to its file name, and with no folder at all the name
                                            // is kept unchanged.
                                            if (!string.IsNullOrEmpty(logicalDataPath) && !useLogicalAsTopPath)
                                            {
                                                MakeFullPathNameFromDefPathAndFileName(out dataName, logicalDataPath, dataName);
                                            }
                                            else if (!string.IsNullOrEmpty(batchPath))
                                            {
                                                MakeFullPathNameFromDefPathAndFileName(out dataName, batchPath, dataName);
                                            }
                                            // Every matching data path is queued for loading,
                                            // including standards that are not recorded below.
                                            standardDataPathes.Add(dataName);

                                            try
                                            {
                                                // Non-standard rows are always recorded, but only
                                                // the first 10 standards per level get a type and
                                                // level entry. For example, the 11th standard at
                                                // level 1 is loaded without a recorded type or
                                                // level.
                                                if ((SampleTypeKind.Standard != (SampleTypeKind)batchTable[i - 1].SampleTypeID) || (stateNumber[batchTable[i - 1].Level] < 10))
                                                {
                                                    standardSampleType.Add(dataName, (SampleTypeKind)batchTable[i - 1].SampleTypeID);
                                                    standardLevel.Add(dataName, batchTable[i - 1].Level);

                                                    if (SampleTypeKind.Standard == (SampleTypeKind)batchTable[i - 1].SampleTypeID)
                                                    {
                                                        ++(stateNumber[batchTable[i - 1].Level]);
                                                    }
                                                }
                                            }
                                            catch (ArgumentException)
                                            {
                                                // `Dictionary.Add` throws on a duplicate key, so two
                                                // rows resolving to the same data path end the load
                                                // with E_EXISTSAMEDATA. This return skips the
                                                // closing log line, and the batch object stays
                                                // assigned.
                                                return IoModuleResult.E_EXISTSAMEDATA;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (!hasTargetLine)
                    {
                        ret = IoModuleResult.E_FAIL;
                    }
                }

                if (Tool.Succeeded(ret))
                {
                    // The method is loaded with the same row selector that was used to read the
                    // batch table.
                    _parent._methodObj = new MethodObject();
                    ret = _parent._methodObj.IO.LoadMethod(methodPath, (short)useLineNo);

                    if (Tool.Succeeded(ret))
                    {
                        // If bit 2 of the method status is set, the data is not loaded and the
                        // result is E_UNSUPPORTEDFILE.
                        if ((2u & _parent._methodObj.IO.GetStatus()) == 0u)
                        {
                            if (!bCalibFromBatch)
                            {
                                // When curves are not built from the batch, the standard data
                                // referenced by the method's calibration data is loaded instead.
                                ret = LoadStandardDatasInCalibData(null);
                            }

                            if (Tool.Succeeded(ret))
                            {
                                for (var i = 0; i < standardDataPathes.Count; i++)
                                {
                                    // Files that do not exist are skipped silently, and so are
                                    // paths already present in the collection, so the same data
                                    // file is not added twice.
                                    if (File.Exists(standardDataPathes[i]) && _parent.DataCollection.IndexOf(standardDataPathes[i], null, true) < 0)
                                    {
                                        var dataObj = LoadUnknownData(standardDataPathes[i]);
                                        if (bCalibFromBatch)
                                        {
                                            SampleTypeKind sampleType;
                                            // `TryGetValue` leaves the enum default and level 0
                                            // for a path with no entry, such as a standard beyond
                                            // the per-level limit.
                                            standardSampleType.TryGetValue(standardDataPathes[i], out sampleType);
                                            short level;
                                            standardLevel.TryGetValue(standardDataPathes[i], out level);
                                            dataObj.Quantitative.MS.SetSampleTypeAndLevel(sampleType, level, 0, 0);
                                        }
                                        _parent.DataCollection.Add(dataObj);
                                    }
                                }
                            }

                            // Batch calibration runs only when the loaded method has a non-default
                            // mass type.
                            if (bCalibFromBatch && _parent._methodObj.GetMassType() != default)
                            {
                                QuantitationParam quantParam;
                                ret = _parent._methodObj.MS.GetQuantitativeParameters(out quantParam);
                                if (Tool.Succeeded(ret))
                                {
                                    // LevelMax is only ever raised so that every batch level fits.
                                    // For example, a method LevelMax of 3 with batch levels up to
                                    // 5 is set to 5, while a LevelMax of 6 is left unchanged.
                                    var maxLevel = standardLevel.Values.Max();
                                    if (quantParam.LevelMax < maxLevel)
                                    {
                                        quantParam.LevelMax = maxLevel;
                                        ret = _parent._methodObj.MS.SetQuantitativeParameters(quantParam);
                                    }
                                    if (Tool.Succeeded(ret))
                                    {
                                        // After the sample types and levels are set, all curves
                                        // are rebuilt and then all concentrations are
                                        // recalculated.
                                        ret = _parent.Quantitative.MakeCalibrationCurve();
                                    }
                                    if (Tool.Succeeded(ret))
                                    {
                                        ret = _parent.Quantitative.CalculateConcAll();
                                    }
                                }
                            }
                        }
                        else
                        {
                            ret = IoModuleResult.E_UNSUPPORTEDFILE;
                        }
                    }

                }

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.LoadBatch()=>" + ret);

                return ret;
            }

            public BatchObject GetBatch()
            {
                // Returns the parent's batch instance, which is set by LoadBatch even when that
                // load fails partway.
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GetBatch()");

                var obj = _parent._batchObj;

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.GetBatch()=>" + obj);

                return obj;
            }

            public static IoModuleResult GetBatchObject(string filePath, out BatchObject batchObject, bool autoConvertDataFileLogicalToPhysicalPaths = true)
            {
                // The `out` value is cleared first, so every failure path returns null. This
                // static helper never touches any module's loaded state.
                batchObject = null;

                if (string.IsNullOrWhiteSpace(filePath))
                {
                    IoModuleLogger.Critical($"File path is null or empty. : {filePath}");
                    return IoModuleResult.E_INVALIDARG;
                }

                if (!File.Exists(filePath))
                {
                    IoModuleLogger.Critical($"No file. : {filePath}");
                    return IoModuleResult.E_CANNOTOPENFILE;
                }

                // A nonzero result from `CompoundFile.IsStorageFile` sends the file to the archive
                // reader; zero sends it to the plain batch loader.
                if (CompoundFile.IsStorageFile(filePath) != 0)
                {
                    return GetBatchObjectFromLrdz(filePath, out batchObject);
                }
                else
                {
                    return GetBatchObjectFromLcd(filePath, out batchObject, autoConvertDataFileLogicalToPhysicalPaths);
                }
            }

            private static IoModuleResult GetBatchObjectFromLcd(string filePath, out BatchObject batchObject, bool autoConvertDataFileLogicalToPhysicalPaths = true)
            {
                var tempObj = new BatchObject();

                // The batch is loaded into a temporary object and handed out only on success, so a
                // failed load yields null instead of a half-filled object.
                var ret = tempObj.IO.LoadBatch(filePath, autoConvertDataFileLogicalToPhysicalPaths);

                if (Tool.Failed(ret))
                {
                    batchObject = null;
                    return ret;
                }

                batchObject = tempObj;

                return ret;
            }

            private static IoModuleResult GetBatchObjectFromLrdz(string filePath, out BatchObject batchObject)
            {
                // The archive is opened read-only and disposed when this block ends, so the
                // storages opened from it are valid only inside the block. `LoadBatchFromLrdzFile`
                // must therefore read everything it needs before returning.
                using (var zip = ZipFile.Open(filePath, ZipArchiveMode.Read))
                {
                    // Only the first data file name found in the archive's entries is used, and
                    // any others are ignored.
                    var dataFileName = GetDataFileNamesInLrdz(zip.Entries).FirstOrDefault();

                    if (string.IsNullOrEmpty(dataFileName))
                    {
                        batchObject = null;
                        return IoModuleResult.E_FAIL;
                    }

                    var storage = new ZipStorage(zip);

                    IStorage rootStorage;
                    // The return value of `OpenStorage` is not checked; a failed open is detected
                    // only through a null `rootStorage`.
                    storage.OpenStorage(dataFileName, null, 0, IntPtr.Zero, 0, out rootStorage);

                    if (rootStorage == null)
                    {
                        batchObject = null;
                        return IoModuleResult.E_FAIL;
                    }

                    var tempObj = new BatchObject();
                    var ret = tempObj.IO.LoadBatchFromLrdzFile(rootStorage, dataFileName);

                    // データオブジェクトの生成に失敗したら終了
                    if (Tool.Failed(ret))
                    {
                        batchObject = null;
                        return ret;
                    }

                    batchObject = tempObj;
                }

                return IoModuleResult.S_OK;
            }

            public IoModuleResult SaveData(string changeReason)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SaveData(" + changeReason + ")");

                // The change reason is set once before the loop and applies to every data file
                // saved in this call.
                SetChangeReason(changeReason);

                var n = _parent.DataCollection.Count;

                int cannotWriteFile = 0;
                int failed = 0;

                for (int i = 0; i < n; ++i)
                {
                    var data = _parent.DataCollection.GetAt(i);

                    // Data objects whose status is exactly 2, and unmodified data objects, are not
                    // written.
                    if ((data.GetStatus() != 2u) && data.IsModified)
                    {
                        var ret = data.IO.SaveData();

                        // The loop keeps going after a failure so the remaining files are still
                        // saved. A write failure takes priority over other failures; for example,
                        // one E_CANNOTWRITEFILE and two other failures return E_CANNOTWRITEFILE.
                        if (ret == IoModuleResult.E_CANNOTWRITEFILE)
                        {
                            ++cannotWriteFile;
                        }
                        else if (Tool.Failed(ret))
                        {
                            ++failed;
                        }
                    }
                }

                var res = IoModuleResult.S_OK;

                if (cannotWriteFile > 0)
                {
                    res = IoModuleResult.E_CANNOTWRITEFILE;
                }
                else if (failed > 0)
                {
                    res = IoModuleResult.E_FAIL;
                }

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SaveData()=>" + res + ")");

                return res;
            }

            public IoModuleResult SaveMethod(string changeReason, Dictionary<string, string> fileNameToLogicalFilePathMapping = null)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SaveMethod(" + changeReason + ")");

                // With no method loaded this returns success without setting the change reason or
                // writing anything.
                if (_parent._methodObj == null)
                {
                    return IoModuleResult.S_OK;
                }

                SetChangeReason(changeReason);

                // 物理パスを論理パスに変換: COMMST-2699
                if (fileNameToLogicalFilePathMapping != null)
                {
                    // Calibration file paths are rewritten through the mapping from file names to
                    // logical paths before the method is saved.
                    _parent.Quantitative.ReplaceCalibFilePaths(fileNameToLogicalFilePathMapping);
                }

                if (fileNameToLogicalFilePathMapping != null)
                    _parent.Quantitative.ReplaceCalibFilePaths(fileNameToLogicalFilePathMapping);

                var ret = IoModuleResult.S_OK;

                // The method file is written only when the method object reports a modification;
                // otherwise the result stays S_OK.
                if (_parent._methodObj.IsModified)
                {
                    ret = _parent._methodObj.IO.SaveMethod();
                }

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SaveMethod()=>" + ret + ")");

                return ret;
            }

            public IoModuleResult SaveAsMethod(string filePath, string changeReason)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SaveAsMethod(" + filePath + ", " + changeReason + ")");

                if (_parent._methodObj == null)
                {
                    return IoModuleResult.S_OK;
                }

                SetChangeReason(changeReason);

                // Data objects are updated only after the method has been written under its new
                // path successfully.
                var ret = _parent._methodObj.IO.SaveAsMethod(filePath);

                if (Tool.Succeeded(ret))
                {
                    // Each data object's sample information is pointed at the new method path and
                    // assigned back through the property before the data is saved.
                    foreach (var dataObj in _parent.DataCollection)
                    {
                        var sampleInfo = dataObj.SampleInfoFile;
                        sampleInfo.MethodFile = filePath;
                        dataObj.SampleInfoFile = sampleInfo;
                    }

                    // `SaveData` writes only modified data objects whose status is not 2, and it
                    // returns this method's final result.
                    ret = SaveData(changeReason);
                }

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SaveAsMethod()=>" + ret + ")");

                return ret;
            }

            public IoModuleResult SaveAsMethodwoSaveData(string filePath, Dictionary<string, string> fileNameToLogicalFilePathMapping = null)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SaveAsMethodwoSaveData(" + filePath + ")");

                if (_parent._methodObj == null)
                {
                    return IoModuleResult.S_OK;
                }

                // Unlike SaveAsMethod, this neither sets a change reason nor updates or saves the
                // data objects; only calibration file paths may be remapped first.
                if (fileNameToLogicalFilePathMapping != null)
                {
                    _parent.Quantitative.ReplaceCalibFilePaths(fileNameToLogicalFilePathMapping);
                }


                var ret = _parent._methodObj.IO.SaveAsMethodwoSaveData(filePath);

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SaveAsMethodwoSaveData()=>" + ret + ")");

                return ret;
            }

            public IoModuleResult SaveAsBatch(string filePath, string changeReason)
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.Io.SaveAsBatch(" + filePath + ")");

                // With no batch loaded this returns success and writes nothing.
                if (_parent._batchObj == null)
                {
                    return IoModuleResult.S_OK;
                }

                var ret = _parent._batchObj.IO.SaveAsBatch(filePath);

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.SaveAsBatch()=>" + ret + ")");

                return ret;
            }

            public void Close()
            {
                IoModuleLogger.Verbose("Info:IoModuleObject.IO.Close()");

                // Unlike the close at the start of LoadBatch, this also closes the processing file
                // object.
                Close(IoObject.CloseProcActionKind.DataObject |
                        IoObject.CloseProcActionKind.MethodObject |
                        IoObject.CloseProcActionKind.BatchObject |
                        IoObject.CloseProcActionKind.ProcFileObject |
                        IoObject.CloseProcActionKind.LrdzFile);

                IoModuleLogger.Verbose("Info:IoModuleObject.IO.Close()=>");
            }
        }
    }
}
