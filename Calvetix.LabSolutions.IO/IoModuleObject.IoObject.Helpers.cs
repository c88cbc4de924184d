using System;
using System.Collections.Generic;
using System.IO;
using Calvetix.LabSolutions.IO.Data;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.MassDataProc;
using Calvetix.LabSolutions.IO.Method;

namespace Calvetix.LabSolutions.IO
{
    public partial class IoModuleObject
    {
        /// <summary>
        /// Private steps of the IO object that its loaders and savers in IoModuleObject*.cs call.
        /// </summary>
        public partial class IoObject
        {
            /// <summary>Bits of a file object's GetStatus() that the IO object tests.</summary>
            [Flags]
            internal enum Status : uint
            {
                /// <summary>The file holds no usable data (the bit FileObject.GetStatus sets).</summary>
                NODATA = 2u,
            }

            /// <summary>The reason written to the audit trails of what is saved next.</summary>
            private void SetChangeReason(string changeReason)
            {
                UserObject.GetInstance().ChangeReason = changeReason;
            }

            /// <summary>
            /// Loads one data file and connects it to the current method as AddData does, without adding it to the
            /// collection.
            /// </summary>
            private DataObject LoadUnknownData(string filePath)
            {
                var dataObj = new DataObject();
                dataObj.IO.LoadData(filePath).IfFailedLogWarning($"Failed to load data: {filePath}");
                if (((uint)Status.NODATA & dataObj.IO.GetStatus()) == 0)
                {
                    if (_parent._methodObj != null)
                    {
                        ConnectDataProcToMethod(dataObj);
                    }
                    dataObj.NotifyEvent += dataObj_NotifyEvent;
                }
                return dataObj;
            }

            /// <summary>Connects the MS and LC/GC quantitative and the MS qualitative processing of dataObj to the current method.</summary>
            private void ConnectDataProcToMethod(DataObject dataObj)
            {
                dataObj.Quantitative.MS.ConnectDataProc(_parent._methodObj).IfFailedLogWarning("Failed to MS.ConnectDataProc. Data: " + dataObj.FileName);
                dataObj.Quantitative.LSS.ConnectDataProc(_parent._methodObj).IfFailedLogWarning("Failed to LSS.ConnectDataProc. Data: " + dataObj.FileName);
                dataObj.Qualitative.MS.ConnectDataProc(_parent._methodObj).IfFailedLogWarning("Failed to Qualitative.MS.ConnectDataProc. Data: " + dataObj.FileName);
            }

            /// <summary>
            /// Loads the standard data files that the method's calibration points name and that are not loaded yet,
            /// as standards of their level. A relative path is taken in the folder of basePath (the method, batch or
            /// processing file); files that do not exist are skipped.
            /// </summary>
            private IoModuleResult LoadStandardDatasInCalibData(string basePath)
            {
                if (_parent._methodObj == null)
                {
                    return IoModuleResult.E_FAIL;
                }
                var massProc = (MassDataProcObject)_parent._methodObj.GetLssStgObject(MassDataProcObject.ClassName);
                if (massProc == null)
                {
                    return IoModuleResult.S_OK;
                }

                string baseFolder = string.IsNullOrEmpty(basePath) ? null : Path.GetDirectoryName(basePath);
                short compNum = massProc.GetCompoundCount();
                for (short compId = 1; compId <= compNum; compId++)
                {
                    if (massProc.GetCalibPoint(out Dictionary<short, CalibPointInfo> calibPointInfoDic, compId).Failed())
                    {
                        continue;
                    }
                    foreach (var level in calibPointInfoDic)
                    {
                        foreach (var calibPoint in level.Value.CalibPointList)
                        {
                            if (string.IsNullOrEmpty(calibPoint.DataPath))
                            {
                                continue;
                            }
                            string dataPath = calibPoint.DataPath.TrimEnd('\\');
                            if (baseFolder != null)
                            {
                                Tool.MakeFullPathNameFromDefPathAndFileName(out dataPath, baseFolder, dataPath);
                            }
                            if (!File.Exists(dataPath) || _parent.DataCollection.IndexOf(dataPath) >= 0)
                            {
                                continue;
                            }
                            var dataObj = LoadUnknownData(dataPath);
                            dataObj.Quantitative.MS.SetSampleTypeAndLevel(SampleTypeKind.Standard, level.Key);
                            _parent.DataCollection.Add(dataObj);
                        }
                    }
                }
                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Closes and removes the standards that were loaded from calibration data (not held by the processing
            /// file) and every later copy of a data file already in the collection.
            /// </summary>
            private void RemoveStandardDataObjectAndDuplicatedDataObjectInDataCollection()
            {
                var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < _parent.DataCollection.Count;)
                {
                    var dataObj = _parent.DataCollection.GetAt(i);
                    bool isStandard = dataObj.SampleType == SampleTypeKind.Standard && !dataObj.IsConnectedProcFile;
                    if (isStandard || !seen.Add(dataObj.FileName ?? string.Empty))
                    {
                        dataObj.Quantitative.MS.DisconnectDataProc();
                        dataObj.Qualitative.MS.DisconnectDataProc();
                        dataObj.IO.Close();
                        _parent.DataCollection.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
            }

            /// <summary>Drops the cached compound chromatograms of the loaded data after the method changed.</summary>
            private IoModuleResult ClearAllCache()
            {
                foreach (var dataObj in _parent.DataCollection)
                {
                    (dataObj.GetLssStgObject(MassDataProcObject.ClassName) as MassDataProcObject)?.ClearAllCompChromatogramCache();
                }
                return IoModuleResult.S_OK;
            }

            /// <summary>Copies every parameter of methodObj into the current method.</summary>
            private IoModuleResult CopyMethodInfoFullyToMethodObject(MethodObject methodObj)
            {
                if (_parent._methodObj == null || methodObj == null)
                {
                    return IoModuleResult.E_FAIL;
                }
                return _parent._methodObj.CopyALLParam(methodObj);
            }

            /// <summary>Takes the settings (not the results) of a saved Insight project into the Insight object.</summary>
            private IoModuleResult CopyProcFileInsightObjectSettingsToInsightObject(byte[] insightInfo)
            {
                var insight = GetInsightObject().IO;
                var result = insight.DeSerializeInsightProjectFlagConditionsOnly(insightInfo);
                if (result.Succeeded()) result = insight.DeSerializeInsightProjectHiddenCompoundsOnly(insightInfo);
                if (result.Succeeded()) result = insight.DeSerializeInsightProjectLibrarySearchParametersOnly(insightInfo);
                if (result.Succeeded()) result = insight.DeSerializeInsightProjectScreeningParametersOnly(insightInfo);
                if (result.Succeeded()) result = insight.DeSerializeInsightProjectQualitativeSettingsOnly(insightInfo);
                if (result.Succeeded()) result = insight.DeSerializeInsightProjectDeconvolutionParametersOnly(insightInfo);
                return result;
            }

            /// <summary>Takes the flag conditions (and, when asked, the hidden compounds) of a saved Insight project.</summary>
            private IoModuleResult SetInsightObjectSettingsFromInsightInfo(byte[] insightInfo, bool includeHiddenCompounds)
            {
                if (insightInfo == null)
                {
                    return IoModuleResult.E_FAIL;
                }
                var insight = GetInsightObject().IO;
                var result = insight.DeSerializeInsightProjectFlagConditionsOnly(insightInfo);
                if (result.Succeeded() && includeHiddenCompounds)
                {
                    result = insight.DeSerializeInsightProjectHiddenCompoundsOnly(insightInfo);
                }
                return result;
            }

            /// <summary>The data file named in a processing file, taken in the folder of the processing file.</summary>
            private void GenerateFileName(out string newFilePath, string prevFilePath, string procFilePath)
            {
                string fileName = Path.GetFileName(prevFilePath.TrimEnd('\\', Path.DirectorySeparatorChar));
                newFilePath = Path.Combine(Path.GetDirectoryName(procFilePath) ?? string.Empty, fileName);
            }

            /// <summary>
            /// The data inside a zipped data set named in a processing file ("set.lrdz\sample"), taken in the folder
            /// of the processing file.
            /// </summary>
            private string GenerateFileNameForLrdz(string prevFilePath, string procFilePath)
            {
                string trimmed = prevFilePath.TrimEnd('\\', Path.DirectorySeparatorChar);
                string dataName = Path.GetFileName(trimmed);
                string lrdzName = Path.GetFileName((Path.GetDirectoryName(trimmed) ?? string.Empty).TrimEnd('\\', Path.DirectorySeparatorChar));
                return Path.Combine(Path.GetDirectoryName(procFilePath) ?? string.Empty, lrdzName, dataName);
            }
        }
    }
}
