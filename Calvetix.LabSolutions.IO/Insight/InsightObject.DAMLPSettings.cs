/*
 * Reads and writes the DAMLP section of an Insight project. That section holds the application
 * components, the batch file, the method file and eleven categorized collections of raw data
 * files, and the file also holds deconvolution parameters expressed as Low/Medium/High levels.
 * Loading goes through OnLoadData, which resets all state and then reads each XML section in a
 * fixed order, throwing FormatException at the first required section that is missing. Saving goes
 * through OnGetData, which emits the same sections in the same order through the parent's
 * ProjectWriter. Data file names are tied to the parent's AdjustedFilePaths dictionary, which maps
 * each stored name to a resolved path. GetLoadedDataFiles rematches that map against
 * caller-supplied standard names and lists files in their recorded run order, which comes from the
 * _rawFileOrdering and _fileNameOrdering dictionaries filled together during load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic;
using Gen = Calvetix.LabSolutions.IO.Generic;
using IC = Calvetix.LabSolutions.IO.Insight;
using Calvetix.LabSolutions.IO.Insight.Data;
using Calvetix.LabSolutions.IO.Insight.Utilities;

namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>
    /// This is the main Insight (DAMLP) file class that handles the reading, writing of the Insight files and the external data access to DAMLP data.
    /// </summary>
    public partial class InsightObject : InsightStorage
    {
        #region InsightObjectComponent subclass

        #region DAMLPObject subclass

        public partial class DAMLPObject : InsightObjectComponent
        {
            /// <summary>
            /// Returns every data file that either matched one of standardFileNames or exists on
            /// disk, in run order when an ordering was loaded and otherwise in category order. The
            /// out list receives only the unmatched files that exist. Each standard name claims at
            /// most one entry of AdjustedFilePaths, and that entry's value is rewritten to the
            /// standard name before the list is built.
            /// </summary>
            public IList<string> GetLoadedDataFiles(IList<string> standardFileNames, out IList<string> nonStandardDataFileNames)
            {
                nonStandardDataFileNames = null;

                List<string> dataFilesNew = new List<string>();

                // Indexes into the two parallel lists below that a standard name has already
                // claimed. They are excluded from later searches so no two standards map to the
                // same entry, and they are used again at the end to tell matched files from
                // unmatched ones.
                HashSet<int> indexesOfStandardsUsed = new HashSet<int>();

                // First create a list of file names not paths for our matching
                List<string> allFilesLocalFileNames = new List<string>(_parentInsightObj.AdjustedFilePaths.Keys);
                // Update the adjusted file paths with any additional file path.  I.e. if one of the standard file names is different
                // we want the file path to be associated with the new standard file name.
                // I.e. if the raw data in the project is named "blah" but the standard file names contains "bleh" then it maps
                // the module itself will read in the raw data with "blah" (the raw data file name).  Otherwise it will throw in
                // "not found.fsv".  So there should be a better way to do this, but the other option is to re-save the dataset.
                List<string> allAdjustedFilePaths = new List<string>(_parentInsightObj.AdjustedFilePaths.Values);

                // With a null or empty list no matching happens, AdjustedFilePaths is left
                // untouched and every listed file goes through the existence check below.
                if (standardFileNames != null && standardFileNames.Count > 0)
                {
                    bool anyImportantFilePathMapInDictionaryChanged = false;
                    foreach (string standardFileName in standardFileNames)
                    {
                        // Three passes, from strictest to loosest: the full standard path against
                        // the adjusted paths (the dictionary values), then against the stored
                        // names (the keys), then file name only against the keys. Both lists were
                        // copied from the same Dictionary, whose Keys and Values enumerate in
                        // matching order, so index i names one entry in both.
                        int index = IndexOfBestMatchingFile(standardFileName, allAdjustedFilePaths, indexesOfStandardsUsed);
                        if (index == -1)
                        {
                            index = IndexOfBestMatchingFile(standardFileName, allFilesLocalFileNames, indexesOfStandardsUsed);
                        }
                        // If we still couldn't find it, then perhaps we could relax the search for the filename only,
                        // and ignore the directory parts.  This would at least give us a better guess. In some cases,
                        // the data file may list an older directory whereas the newer one may be in what's listed in the project file.
                        if (index == -1)
                        {
                            // Example: standard "D:\new\std1.fsv", key and value both
                            // "C:\old\std1.fsv". The first two passes fail on the directory, but
                            // this pass compares "std1.fsv" with "std1.fsv" and returns index 0.
                            index = IndexOfBestMatchingFile(standardFileName, allFilesLocalFileNames, indexesOfStandardsUsed, true);
                        }
                        if (index != -1)
                        {
                            // Claiming the index keeps later standards with the same file name
                            // from landing on this entry.
                            indexesOfStandardsUsed.Add(index);
                            // The local copy is updated too, because the final loop looks data
                            // files up in this list by value.
                            allAdjustedFilePaths[index] = standardFileName;
                            // The dictionary key stays the stored name and only its value changes,
                            // so later lookups by the stored name resolve to the standard's path.
                            _parentInsightObj.AdjustedFilePaths[allFilesLocalFileNames[index]] = standardFileName;
                            anyImportantFilePathMapInDictionaryChanged = true;
                        }
                    }
                    if (anyImportantFilePathMapInDictionaryChanged)
                    {
                        // Only the standard category is reprocessed, because only standard names
                        // were remapped here.
                        AdjustDataFiles(true);
                    }
                }

                // Now, adjust the data files list to be sorted as well (should be)

                // Make sure the file counts match up between _allFilesUsed and _rawFileOrdering
                // Then assign them but index them all file lists.
                if (_rawFileOrdering != null && _rawFileOrdering.Count > 0)
                {
                    // The ordering dictionary must cover every file in all eleven collections
                    // exactly once. A mismatch means the attribute was missing on some files or
                    // present on extra ones, and the project is rejected rather than listed partly
                    // ordered.
                    int dataFilesCount = StandardDataFiles.Count
                                    + UnknownDataFiles.Count
                                    + ControlDataFiles.Count
                                    + SpikedDataFiles.Count
                                    + UnspikedDataFiles.Count
                                    + CCDataFiles.Count
                                    + MatrixSpikeDataFiles.Count
                                    + MatrixSpikeDupDataFiles.Count
                                    + MatrixBlankDataFiles.Count
                                    + BlankDataFiles.Count
                                    + ControlBlankDataFiles.Count;
                    if (dataFilesCount != _rawFileOrdering.Count)
                    {
                        throw new InvalidDataException(string.Format("The file ordering dictionary has {0} items in it but there are {1} raw data files defined in the project", _rawFileOrdering.Count, dataFilesCount));
                    }
                    dataFilesNew = new List<string>(_rawFileOrdering.Count);
                    // Order keys must run without gaps from 1 to the count. For example, orders
                    // {1, 2, 4} with three files pass the count check but fail here at key 3.
                    for (int i = 1; i <= _rawFileOrdering.Count; i++)
                    {
                        string dataFileName;
                        if (!_rawFileOrdering.TryGetValue(i, out dataFileName))
                        {
                            throw new InvalidDataException(string.Format("The file ordering dictionary doesn't contain a filename for the key: {0}", i));
                        }

                        string dummyFileName, fullPath;
                        // When the parent can resolve the stored name, its full path is listed;
                        // otherwise the stored name itself is listed as is.
                        if (_parentInsightObj.TryGetFilePathsForFile(dataFileName, out dummyFileName, out fullPath))
                        {
                            dataFilesNew.Add(fullPath);
                        }
                        else
                        {
                            dataFilesNew.Add(dataFileName);
                        }
                    }
                }
                else
                {
                    // Then just arrange them sequentially, the way they received.
                    dataFilesNew = new List<string>(StandardDataFiles);
                    // The fallback order is the same category order used for loading and for path
                    // adjustment.
                    dataFilesNew.AddRange(UnknownDataFiles);
                    dataFilesNew.AddRange(ControlDataFiles);
                    dataFilesNew.AddRange(SpikedDataFiles);
                    dataFilesNew.AddRange(UnspikedDataFiles);
                    dataFilesNew.AddRange(CCDataFiles);
                    dataFilesNew.AddRange(MatrixSpikeDataFiles);
                    dataFilesNew.AddRange(MatrixSpikeDupDataFiles);
                    dataFilesNew.AddRange(MatrixBlankDataFiles);
                    // For the blank categories only the keys, which are the file names, are
                    // listed; the blank-type values are not.
                    dataFilesNew.AddRange(BlankDataFiles.Keys);
                    dataFilesNew.AddRange(ControlBlankDataFiles.Keys);
                }

                // Now that we've put the file paths where we think they ought to be, if the file count still doesn't match up, then the standardsFileNameList was possibly larger (more items/files) than the original data file list.
                // We need to go through this list one more time and match up any remaining standard file paths that didn't get re-hashed already, and then check to see if their corresponding dataFiles are there

                List<string> dataFilesExclusionList = new List<string>(dataFilesNew.Count);
                // Math.Max keeps the capacity from going negative when more standards matched than
                // there are listed files, since List rejects a negative capacity.
                nonStandardDataFileNames = new List<string>(Math.Max(0, dataFilesNew.Count - indexesOfStandardsUsed.Count));
                for (int i = 0; i < dataFilesNew.Count; i++)
                {
                    string dataFileName = dataFilesNew[i];
                    // IndexOf returns -1 for a file with no adjusted path, and -1 is never in the
                    // set, so such a file always goes to the existence check.
                    if (!indexesOfStandardsUsed.Contains(allAdjustedFilePaths.IndexOf(dataFileName)))
                    {
                        // Unmatched files that are not on disk are dropped from both results.
                        if (!File.Exists(dataFileName))
                        {
                            continue;
                        }
                        // Files reaching this line are unmatched but present, so they are reported
                        // separately as well as returned.
                        nonStandardDataFileNames.Add(dataFileName);
                    }
                    dataFilesExclusionList.Add(dataFileName);
                }
                return dataFilesExclusionList;
            }

            /// <summary>
            /// Initialize runs first so a reload never appends to lists or ordering dictionaries
            /// from a previous load; the ordering maps throw on duplicate keys. The four sections
            /// are then read in a fixed order, and the first one reporting failure aborts the load.
            /// </summary>
            internal override void OnLoadData(bool createAuditData)
            {
                Initialize();
                if (!LoadAppSpecificSettings())
                {
                    throw new FormatException("DAMLPObject:OnLoadData() LoadAppSpecificSettings failed.");
                }

                if (!LoadBatchSettings())
                {
                    throw new FormatException("DAMLPObject:OnLoadData() LoadBatchSettings failed.");
                }

                if (!LoadMethodSettings())
                {
                    throw new FormatException("DAMLPObject:OnLoadData() LoadMethodSettings failed.");
                }

                if (!LoadAllDataFilesSettings())
                {
                    throw new FormatException("DAMLPObject:OnLoadData() LoadAllDataFilesSettings failed.");
                }
            }


            /// <summary>
            /// Writes the sections in the same order OnLoadData reads them. Each writer opens and
            /// closes its own element, so the caller's element nesting stays balanced.
            /// </summary>
            internal override void OnGetData()
            {
                WriteAppSpecificSettings();
                WriteBatchSettings();
                WriteMethodSettings();
                WriteAllDataFilesSettings();
            }

            /// <summary>
            /// DAMLP data takes no part in the audit trail, so both audit operations throw
            /// NotImplementedException instead of returning an empty result.
            /// </summary>
            internal override void OnGetCurrentAuditTrailList()
            {
                throw new System.NotImplementedException("DAMLP information is not included in the audit trail.");
            }

            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                throw new System.NotImplementedException("DAMLP information is not included in the audit trail.");
            }

            /// <summary>
            /// Closing resets all state to the same empty values used before a load.
            /// </summary>
            internal override void OnClose()
            {
                Initialize();
            }
            /// <summary>
            /// Empty collections rather than null mean the counting, concatenation and ordering
            /// lookups elsewhere can run before or without a load.
            /// </summary>
            private void Initialize()
            {
                _rawFileOrdering = new Dictionary<int, string>();
                _fileNameOrdering = new Dictionary<string, int>();
                _binaryComponents = new List<BinaryComponent>();
                ApplicationName = string.Empty;
                MethodFileName = string.Empty;
                BatchFileName = string.Empty;
                StandardDataFiles = new List<string>();
                UnknownDataFiles = new List<string>();
                ControlDataFiles = new List<string>();
                SpikedDataFiles = new List<string>();
                UnspikedDataFiles = new List<string>();
                CCDataFiles = new List<string>();
                MatrixSpikeDataFiles = new List<string>();
                MatrixSpikeDupDataFiles = new List<string>();
                MatrixBlankDataFiles = new List<string>();
                BlankDataFiles = new Dictionary<string, string>();
                ControlBlankDataFiles = new Dictionary<string, string>();
            }
            /// <summary>
            /// Fails only when the app-settings node is absent. An empty component list leaves
            /// _binaryComponents as Initialize left it.
            /// </summary>
            private bool LoadAppSpecificSettings()
            {
                bool result = false;

                XmlNode appSettingsNode = _parentInsightObj.GetNode(AppSettingsTag);
                if (appSettingsNode != null)
                {
                    ApplicationName = XmlHelper.GetNodeStringValue(appSettingsNode.SelectSingleNode(ApplicationNameTag));
                    XmlNodeList componentNodeList = appSettingsNode.SelectNodes(BinaryComponentTag);
                    // The list is cleared only when at least one component node exists.
                    if (componentNodeList.Count > 0) _binaryComponents.Clear();
                    for (int i = 0; i < componentNodeList.Count; i++)
                    {
                        XmlNode compNode = componentNodeList[i];
                        BinaryComponent comp = new BinaryComponent();
                        // When the type node is missing or unreadable, the component's own default
                        // CompType is passed as the fallback.
                        comp.CompType = (BinaryComponent.ComponentType)XmlHelper.GetNodeIntValue(compNode.SelectSingleNode(ComponentTypeTag), (int)comp.CompType);
                        comp.CompName = XmlHelper.GetNodeStringValue(compNode.SelectSingleNode(ComponentNameTag));
                        comp.CompVersion = XmlHelper.GetNodeStringValue(compNode.SelectSingleNode(ComponentVersionTag));
                        comp.CompLocation = XmlHelper.GetNodeStringValue(compNode.SelectSingleNode(ComponentLocationTag));

                        _binaryComponents.Add(comp);
                    }
                    result = true;
                }

                return result;
            }

            /// <summary>
            /// The list is cleared and rebuilt on every call, so the written components describe
            /// the current process rather than those read from the file.
            /// </summary>
            private void WriteAppSpecificSettings()
            {
                // For now, we don't need to call multiple times and create the list more than once, but if we are going to permit that
                // then we will need to clear the list first.
                _binaryComponents.Clear();

                foreach (BinaryComponent entryComp in BinaryComponent.EntryProcessAndShimISSLib)
                {
                    _binaryComponents.Add(entryComp);
                }

                // Finally, get the current assembly for this function that's executing (non pinvoke) - that's the io.insight.dll (or calling executable/dll).
                Assembly thisAssembly = Assembly.GetCallingAssembly();
                if (thisAssembly != null)
                {
                    _binaryComponents.Add(new BinaryComponent(BinaryComponent.ComponentType.Library, thisAssembly));
                }

                // Each component is written as a child element carrying its type as an integer,
                // then name, version and location. This is the layout LoadAppSpecificSettings
                // reads back.
                _parentInsightObj.ProjectWriter.WriteStartElement(AppSettingsTag);  // start appsettingstree
                _parentInsightObj.ProjectWriter.WriteStartElement(ApplicationNameTag);
                _parentInsightObj.ProjectWriter.WriteEndElement();
                foreach (BinaryComponent comp in _binaryComponents)
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(BinaryComponentTag);
                    _parentInsightObj.ProjectWriter.WriteElementString(ComponentTypeTag, ((int)comp.CompType).ToString());
                    _parentInsightObj.ProjectWriter.WriteElementString(ComponentNameTag, comp.CompName.ToString());
                    _parentInsightObj.ProjectWriter.WriteElementString(ComponentVersionTag, comp.CompVersion.ToString());
                    _parentInsightObj.ProjectWriter.WriteElementString(ComponentLocationTag, comp.CompLocation.ToString());
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }

                _parentInsightObj.ProjectWriter.WriteEndElement(); // end AppSettingsTag
            }

            /// <summary>
            /// Project versions 6 and below have no batch section, so for them this succeeds
            /// without reading anything and BatchFileName stays empty. Above version 6 the batch
            /// node is required.
            /// </summary>
            private bool LoadBatchSettings()
            {
                bool result = false;
                if (_parentInsightObj.DamlProjectFileVersion > 6)
                {
                    XmlNode batchNode = _parentInsightObj.GetNode(BatchTag);
                    if (batchNode != null)
                    {
                        // The stored path is passed through the parent's project-file adjustment
                        // before use, the same as the method path.
                        BatchFileName = _parentInsightObj.AdjustPathForProjectFile(XmlHelper.GetNodeStringValue(batchNode.SelectSingleNode(BatchFileNameTag)));
                        result = true;
                    }
                }
                else
                {
                    result = true;
                }
                return result;
            }

            private void WriteBatchSettings()
            {
                _parentInsightObj.ProjectWriter.WriteStartElement(BatchTag);  // start BatchTag
                _parentInsightObj.ProjectWriter.WriteElementString(BatchFileNameTag, BatchFileName);
                _parentInsightObj.ProjectWriter.WriteEndElement(); // end BatchTag
            }

            /// <summary>
            /// The method node is required in every project version; its absence fails the whole
            /// load.
            /// </summary>
            private bool LoadMethodSettings()
            {
                bool result = false;

                XmlNode methodNode = _parentInsightObj.GetNode(MethodTag);
                if (methodNode != null)
                {
                    MethodFileName = _parentInsightObj.AdjustPathForProjectFile(XmlHelper.GetNodeStringValue(methodNode.SelectSingleNode(MethodFileNameTag)));
                    result = true;
                }

                return result;
            }

            private void WriteMethodSettings()
            {
                _parentInsightObj.ProjectWriter.WriteStartElement(MethodTag);  // start MethodTag
                _parentInsightObj.ProjectWriter.WriteElementString(MethodFileNameTag, MethodFileName);
                _parentInsightObj.ProjectWriter.WriteEndElement(); // end MethodTag
            }

            /// <summary>
            /// Fills each category from its child element of the data-files node; a missing
            /// category element just leaves that collection empty. Control blanks exist only above
            /// version 3. When the project has a file path, every data file's path is then adjusted
            /// and recorded in AdjustedFilePaths.
            /// </summary>
            private bool LoadAllDataFilesSettings()
            {
                bool result = false;

                XmlNode allDataFilesNode = _parentInsightObj.GetNode(DataFilesTag);
                if (allDataFilesNode != null)
                {
                    LoadDataFilesSettings(allDataFilesNode, DataFilesStandardTag, StandardDataFiles);
                    LoadDataFilesSettings(allDataFilesNode, DataFilesUnknownTag, UnknownDataFiles);
                    LoadDataFilesSettings(allDataFilesNode, DataFilesControlTag, ControlDataFiles);
                    LoadDataFilesSettings(allDataFilesNode, DataFilesSpikedTag, SpikedDataFiles);
                    LoadDataFilesSettings(allDataFilesNode, DataFilesUnspikedTag, UnspikedDataFiles);
                    LoadDataFilesSettings(allDataFilesNode, DataFilesCCTag, CCDataFiles);
                    LoadDataFilesSettings(allDataFilesNode, DataFilesMatrixSpikeTag, MatrixSpikeDataFiles);
                    LoadDataFilesSettings(allDataFilesNode, DataFilesMatrixSpikeDupTag, MatrixSpikeDupDataFiles);
                    LoadDataFilesSettings(allDataFilesNode, DataFilesMatrixBlankTag, MatrixBlankDataFiles);
                    LoadDataFilesSettings(allDataFilesNode, DataFilesBlankTag, BlankDataFiles);
                    if (_parentInsightObj.DamlProjectFileVersion > 3)
                    {
                        LoadDataFilesSettings(allDataFilesNode, DataFilesControlBlankTag, ControlBlankDataFiles);
                    }

                    if (!string.IsNullOrWhiteSpace(_parentInsightObj.ProjectFilePath))
                    {
                        // The concatenation order must match across the stored names and the
                        // adjusted results, because adjustedPaths is paired with dataFileList by
                        // index.
                        List<string> dataFileList = new List<string>(StandardDataFiles);
                        dataFileList.AddRange(UnknownDataFiles);
                        dataFileList.AddRange(ControlDataFiles);
                        dataFileList.AddRange(SpikedDataFiles);
                        dataFileList.AddRange(UnspikedDataFiles);
                        dataFileList.AddRange(CCDataFiles);
                        dataFileList.AddRange(MatrixSpikeDataFiles);
                        dataFileList.AddRange(MatrixSpikeDupDataFiles);
                        dataFileList.AddRange(MatrixBlankDataFiles);
                        dataFileList.AddRange(BlankDataFiles.Keys);
                        dataFileList.AddRange(ControlBlankDataFiles.Keys);

                        List<string> adjustedPaths = _parentInsightObj.AdjustPathsForProjectFile(dataFileList);

                        // Now, update the dictionary with the new datafile paths
                        for (int i = 0; i < dataFileList.Count; i++)
                        {
                            // Each stored name becomes a key in AdjustedFilePaths. AdjustDataFiles
                            // and GetLoadedDataFiles both depend on this, and
                            // UpdateDataFilesSettings throws for any file without an entry.
                            _parentInsightObj.SetAdjustedFilePath(dataFileList[i], adjustedPaths[i]);
                        }

                        AdjustDataFiles(false);
                    }

                    result = true;
                }
                return result;
            }

            /// <summary>
            /// Every file in each processed collection must already have an AdjustedFilePaths
            /// entry. With standardsOnly, just the standard list is processed, as when only
            /// standards were remapped.
            /// </summary>
            private void AdjustDataFiles(bool standardsOnly)
            {
                UpdateDataFilesSettings(_parentInsightObj.AdjustedFilePaths, StandardDataFiles);

                if (!standardsOnly)
                {
                    UpdateDataFilesSettings(_parentInsightObj.AdjustedFilePaths, UnknownDataFiles);
                    UpdateDataFilesSettings(_parentInsightObj.AdjustedFilePaths, ControlDataFiles);
                    UpdateDataFilesSettings(_parentInsightObj.AdjustedFilePaths, SpikedDataFiles);
                    UpdateDataFilesSettings(_parentInsightObj.AdjustedFilePaths, UnspikedDataFiles);
                    UpdateDataFilesSettings(_parentInsightObj.AdjustedFilePaths, CCDataFiles);
                    UpdateDataFilesSettings(_parentInsightObj.AdjustedFilePaths, MatrixSpikeDataFiles);
                    UpdateDataFilesSettings(_parentInsightObj.AdjustedFilePaths, MatrixSpikeDupDataFiles);
                    UpdateDataFilesSettings(_parentInsightObj.AdjustedFilePaths, MatrixBlankDataFiles);
                    UpdateDataFilesSettings(_parentInsightObj.AdjustedFilePaths, BlankDataFiles);
                    UpdateDataFilesSettings(_parentInsightObj.AdjustedFilePaths, ControlBlankDataFiles);
                }
            }

            /// <summary>
            /// Maps each entry through the adjusted-path dictionary, keeping the list's order, and
            /// stops with KeyNotFoundException at the first name that has no entry.
            /// </summary>
            private void UpdateDataFilesSettings(Dictionary<string, string> allDataFilesAdjusted, List<string> dataFiles)
            {
                List<string> tempDataFiles = new List<string>(dataFiles.Count);
                foreach (string value in dataFiles)
                {
                    if (allDataFilesAdjusted.TryGetValue(value, out string adjustedFile))
                    {
                        tempDataFiles.Add(adjustedFile);
                    }
                    else
                    {
                        throw new KeyNotFoundException(string.Format("The key '{0}' was not found in allDataFilesAdjusted.", value));
                    }
                }
                dataFiles = tempDataFiles;
            }

            /// <summary>
            /// Builds a dictionary keyed by the adjusted path with the original blank-type values.
            /// Two files that adjust to the same path make Add throw ArgumentException.
            /// </summary>
            private void UpdateDataFilesSettings(Dictionary<string, string> allDataFilesAdjusted, Dictionary<string, string> dataFilesDictionary)
            {
                // Have to dance around here because our filenames are the keys we want to map to a new value, and we can't ref out a new dictionary
                // In the case of the project being open, this doesn't quite work, because we need to reload the data files as well...
                // but maybe the consumer of the Module will take care of this and close the project and re-open it, or even call LoadExperimentItem in 
                // LOAD_ALWAYS mode.
                Dictionary<string, string> tempDataFilesDictionary = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string> kvp in dataFilesDictionary)
                {
                    if (allDataFilesAdjusted.TryGetValue(kvp.Key, out string adjustedKey))
                    {
                        tempDataFilesDictionary.Add(adjustedKey, kvp.Value);
                    }
                    else
                    {
                        throw new KeyNotFoundException(string.Format("The key '{0}' was not found in allDataFilesAdjusted.", kvp.Key));
                    }
                }
                dataFilesDictionary = tempDataFilesDictionary;
            }
            /// <summary>
            /// dataFiles is either a List&lt;string&gt; of names or a Dictionary&lt;string,
            /// string&gt; from name to blank type; the same XML walk fills either kind.
            /// </summary>
            private void LoadDataFilesSettings(XmlNode parentNode, string xmlTag, object dataFiles)
            {
                XmlNode dataFilesNode = parentNode.SelectSingleNode(xmlTag);
                if (dataFilesNode != null)
                {
                    XmlNodeList fileNodes = dataFilesNode.SelectNodes(DataFileNameTag);
                    if (fileNodes != null)
                    {
                        foreach (XmlNode fileNode in fileNodes)
                        {
                            string dataFileName = fileNode.InnerText;
                            // Order attributes exist only above version 4. A missing, non-numeric,
                            // zero or negative order is skipped, while a repeated order or file
                            // name makes Dictionary.Add throw.
                            if (_parentInsightObj.DamlProjectFileVersion > 4)
                            {
                                XmlNode orderingNode = fileNode.Attributes.GetNamedItem(DataFileOrderTag);
                                if (orderingNode != null && int.TryParse(orderingNode.Value, out int order) && order > 0)
                                {
                                    _rawFileOrdering.Add(order, dataFileName);
                                    _fileNameOrdering.Add(dataFileName, order);
                                }
                            }

                            // Dictionary targets also read the blank-type attribute from the same
                            // element and store it as the value.
                            if (dataFiles is List<string>)
                            {
                                (dataFiles as List<string>).Add(dataFileName);
                            }
                            else
                            {
                                (dataFiles as Dictionary<string, string>).Add(dataFileName, fileNode.Attributes.GetNamedItem(DataFilesBlankType).Value);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Writes every category element even when it is empty, in the same order they are
            /// loaded. The two blank categories go through their own writer to keep the blank-type
            /// attribute.
            /// </summary>
            private void WriteAllDataFilesSettings()
            {
                _parentInsightObj.ProjectWriter.WriteStartElement(DataFilesTag);  // Start DataFilesTag

                _parentInsightObj.ProjectWriter.WriteStartElement(DataFilesStandardTag);  // Start StandardFilesTag

                foreach (string standardDataFile in StandardDataFiles)
                {
                    WriteFilename(standardDataFile);
                }

                _parentInsightObj.ProjectWriter.WriteEndElement(); // end StandardFilesTag

                _parentInsightObj.ProjectWriter.WriteStartElement(DataFilesUnknownTag);  // Start UnknownFilesTag

                foreach (string unknownDataFile in UnknownDataFiles)
                {
                    WriteFilename(unknownDataFile);
                }

                _parentInsightObj.ProjectWriter.WriteEndElement(); // end UnknownFilesTag

                _parentInsightObj.ProjectWriter.WriteStartElement(DataFilesControlTag);  // Start ControlFilesTag

                foreach (string controlDataFile in ControlDataFiles)
                {
                    WriteFilename(controlDataFile);
                }

                _parentInsightObj.ProjectWriter.WriteEndElement(); // end ControlFilesTag

                _parentInsightObj.ProjectWriter.WriteStartElement(DataFilesSpikedTag);  // Start SpikedFilesTag

                foreach (string spikedDataFile in SpikedDataFiles)
                {
                    WriteFilename(spikedDataFile);
                }

                _parentInsightObj.ProjectWriter.WriteEndElement(); // end SpikedFilesTag

                _parentInsightObj.ProjectWriter.WriteStartElement(DataFilesUnspikedTag);  // Start UnspikedFilesTag

                foreach (string unspikedDataFile in UnspikedDataFiles)
                {
                    WriteFilename(unspikedDataFile);
                }

                _parentInsightObj.ProjectWriter.WriteEndElement(); // end UnspikedFilesTag

                _parentInsightObj.ProjectWriter.WriteStartElement(DataFilesCCTag);  // Start CCFilesTag

                foreach (string ccDataFile in CCDataFiles)
                {
                    WriteFilename(ccDataFile);
                }

                _parentInsightObj.ProjectWriter.WriteEndElement(); // end CCFilesTag

                _parentInsightObj.ProjectWriter.WriteStartElement(DataFilesMatrixSpikeTag);  // Start MatrixSpikeFilesTag

                foreach (string matrixSpikeDataFile in MatrixSpikeDataFiles)
                {
                    WriteFilename(matrixSpikeDataFile);
                }

                _parentInsightObj.ProjectWriter.WriteEndElement(); // end MatrixSpikeFilesTag

                _parentInsightObj.ProjectWriter.WriteStartElement(DataFilesMatrixSpikeDupTag);  // Start MatrixSpikeDupFilesTag

                foreach (string matrixSpikeDupDataFile in MatrixSpikeDupDataFiles)
                {
                    WriteFilename(matrixSpikeDupDataFile);
                }

                _parentInsightObj.ProjectWriter.WriteEndElement(); // end MatrixSpikeDupFilesTag

                _parentInsightObj.ProjectWriter.WriteStartElement(DataFilesMatrixBlankTag);  // Start MatrixBlankFilesTag

                foreach (string matrixBlankDataFile in MatrixBlankDataFiles)
                {
                    WriteFilename(matrixBlankDataFile);
                }

                _parentInsightObj.ProjectWriter.WriteEndElement(); // end MatrixBlankFilesTag

                WriteBlankDataFilesSettings(DataFilesBlankTag, BlankDataFiles);
                WriteBlankDataFilesSettings(DataFilesControlBlankTag, ControlBlankDataFiles);

                _parentInsightObj.ProjectWriter.WriteEndElement(); // end DataFilesTag
            }

            /// <summary>
            /// Without loaded ordering, a plain name element is written. Once any ordering exists,
            /// each written name must have an entry in _fileNameOrdering, or the indexer throws
            /// KeyNotFoundException.
            /// </summary>
            private void WriteFilename(string filename)
            {
                if (_fileNameOrdering.Count == 0)
                {
                    _parentInsightObj.ProjectWriter.WriteElementString(DataFileNameTag, filename);
                    return;
                }

                _parentInsightObj.ProjectWriter.WriteStartElement(DataFileNameTag);
                _parentInsightObj.ProjectWriter.WriteAttributeString(DataFileOrderTag, _fileNameOrdering[filename].ToString());
                _parentInsightObj.ProjectWriter.WriteString(filename);
                _parentInsightObj.ProjectWriter.WriteEndElement();
            }
            /// <summary>
            /// Each entry is written with its blank type as an attribute, plus the order attribute
            /// under the same rule as WriteFilename, and the file name as the element text.
            /// </summary>
            private void WriteBlankDataFilesSettings(string blankDataFilesTag, Dictionary<string, string> blankDataFiles)
            {
                _parentInsightObj.ProjectWriter.WriteStartElement(blankDataFilesTag);  // Start BlankFilesTag

                foreach (KeyValuePair<string, string> blankDataFile in blankDataFiles)
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(DataFileNameTag);
                    _parentInsightObj.ProjectWriter.WriteAttributeString(DataFilesBlankType, blankDataFile.Value);
                    if (_fileNameOrdering.Count > 0)
                    {
                        _parentInsightObj.ProjectWriter.WriteAttributeString(DataFileOrderTag, _fileNameOrdering[blankDataFile.Key].ToString());
                    }
                    _parentInsightObj.ProjectWriter.WriteString(blankDataFile.Key);
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }

                _parentInsightObj.ProjectWriter.WriteEndElement(); // end BlankFilesTag
            }

            /// <summary>
            /// Returns the first index not in excludedIndexes whose entry equals filePath under
            /// ordinal, case-insensitive comparison, or -1 when none does. A null or whitespace
            /// filePath throws ArgumentException.
            /// </summary>
            private int IndexOfBestMatchingFile(string filePath, IList<string> filePaths, ICollection<int> excludedIndexes, bool compareFileNameOnly = false)
            {
                if (string.IsNullOrWhiteSpace(filePath))
                {
                    throw new ArgumentException("filePath is not valid argument");
                }
                if (compareFileNameOnly)
                {
                    // In file-name-only mode both sides are reduced to the last path segment. For
                    // example, "D:\A\x.FSV" and "c:\b\x.fsv" compare equal as "x.FSV" and "x.fsv".
                    filePath = Path.GetFileName(filePath);
                }
                for (int i = 0; i < filePaths.Count; i++)
                {
                    if (!excludedIndexes.Contains(i))
                    {
                        string filePathToCheck = compareFileNameOnly ? Path.GetFileName(filePaths[i]) : filePaths[i];

                        if (string.Compare(filePath, filePathToCheck, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            return i;
                        }
                    }
                }
                return -1;
            }
        }

        #endregion
        #region DeconvolutionParametersObject subclass

        public partial class DeconvolutionParametersObject : Generic.Param.MS.DeconvolutionParameters
        {
            /// <summary>
            /// The base is built with DefaultDeconvType, and then Initialize(true) sets every level
            /// and flag to its default and clears all loaded values.
            /// </summary>
            internal DeconvolutionParametersObject(InsightObject insightObj)
               : base(DefaultDeconvType)
            {
                Initialize(true);
                _parentInsightObj = insightObj;
            }

            /// <summary>
            /// A null source leaves this object unchanged. The DAMLP-specific properties are copied
            /// first, then the base-typed Copy overload runs for the inherited parameters.
            /// </summary>
            private void Copy(DeconvolutionParametersObject rhs, bool copyAuditData)
            {
                if (rhs == null)
                {
                    return;
                }

                EnableDeconvolution = rhs.EnableDeconvolution;
                InitialSelectedModelPeakIndex = rhs.InitialSelectedModelPeakIndex;
                ResolutionLevel = rhs.ResolutionLevel;
                SensitivityLevel = rhs.SensitivityLevel;
                ShapeRequirementsLevel = rhs.ShapeRequirementsLevel;

                Copy(rhs);

                // Audit data is initialized only when the caller requests copying it.
                if (copyAuditData)
                {
                    InitializeAuditTrailData();
                }
            }

            /// <summary>
            /// Resets to defaults by setting the levels and then copying a freshly built
            /// base-parameter object of DefaultDeconvType. With clearAuditData, every nullable
            /// Loaded value is set back to null.
            /// </summary>
            private void Initialize(bool clearAuditData)
            {
                EnableDeconvolution = DefaultEnableDeconvolution;
                InitialSelectedModelPeakIndex = DefaultInitialSelectedModelPeakIndex;
                ResolutionLevel = DefaultResolutionLevel;
                SensitivityLevel = DefaultSensitivityLevel;
                ShapeRequirementsLevel = DefaultShapeRequirementsLevel;
                Generic.Param.MS.DeconvolutionParameters defaultDeconv = new Generic.Param.MS.DeconvolutionParameters(DefaultDeconvType);
                Copy(defaultDeconv);

                if (clearAuditData)
                {
                    EnableDeconvolutionLoaded = null;
                    DeconvTypeLoaded = null;
                    ComponentWidthLoaded = null;
                    OmitMzLoaded = null;
                    AdjacentPeakNumLoaded = null;
                    ResolutionLevelLoaded = null;
                    SensitivityLevelLoaded = null;
                    ShapeRequirementsLevelLoaded = null;
                    DeconvSpecScoreThresholdLoaded = null;
                    ResponseThresholdLoaded = null;
                    SnFilterLoaded = null;
                    StartMassLoaded = null;
                    EndMassLoaded = null;
                    StartRTLoaded = null;
                    EndRTLoaded = null;
                    WidthIntensityThresholdLoaded = null;
                    PeakWidthThresholdLoaded = null;
                    SharpnessThresholdLoaded = null;
                    MinModelPeaksLoaded = null;
                    ModelPeakSharpnessThresholdLoaded = null;
                    OtherComponentThresholdLoaded = null;
                    InitialSelectedModelPeakIndexLoaded = null;
                }
            }

            public bool EnableDeconvolution { get; set; }

            /// <summary>
            /// The error flag makes any use of this hidden member a compile error, which steers
            /// callers to the level property below.
            /// </summary>
            [Obsolete("Don't use this. Use the ResolutionLevel property.", true)]
            public new double Resolution { get; set; }

            [Obsolete("Don't use this. Use the SensitivityLevel property.", true)]
            public new double Sensitivity { get; set; }

            [Obsolete("Don't use this. Use the ShapeRequirementsLevel property.", true)]
            public new double ShapeRequirements { get; set; }

            /// <summary>
            /// Has no storage of its own: it converts base.Resolution to a level on read and writes
            /// the converted number on set, so the level and the base value cannot disagree.
            /// </summary>
            public LevelType ResolutionLevel
            {
                get
                {
                    return ResolutionToResolutionLevel(base.Resolution);
                }
                set
                {
                    base.Resolution = ResolutionLevelToResolution(value);
                }
            }

            /// <summary>
            /// Like ResolutionLevel, this is a view over base.Sensitivity through the two
            /// conversion helpers.
            /// </summary>
            public LevelType SensitivityLevel
            {
                get
                {
                    return SensitivityToSensitivityLevel(base.Sensitivity);
                }
                set
                {
                    base.Sensitivity = SensitivityLevelToSensitivity(value);
                }
            }

            /// <summary>
            /// Like ResolutionLevel, this is a view over base.ShapeRequirements through the two
            /// conversion helpers.
            /// </summary>
            public LevelType ShapeRequirementsLevel
            {
                get
                {
                    return ShapeRequirementsToShapeRequirementsLevel(base.ShapeRequirements);
                }
                set
                {
                    base.ShapeRequirements = ShapeRequirementsLevelToShapeRequirements(value);
                }
            }
            /// <summary>
            /// Hides the inherited member with a short-typed auto-property, so reads through this
            /// type and through the base type do not share storage.
            /// </summary>
            public new short InitialSelectedModelPeakIndex { get; set; }

            /// <summary>
            /// XML element names for the deconvolution-parameter section.
            /// </summary>
            const string DeconvolutionParametersTag = "deconvolution_parameters";
            const string EnableDeconvolutionTag = "enable_deconvolution";
            const string DeconvTypeTag = "deconv_type";
            const string ComponentWidthTag = "component_width";
            const string OmitMzTag = "omit_mz";
            const string MzItemTag = "mzitem";
            const string AdjacentPeakNumTag = "adjacent_peak_num";
            const string ResolutionLevelTag = "resolution_level";
            const string SensitivityLevelTag = "sensitivity_level";
            const string ShapeRequirementsLevelTag = "shape_requirements_level";
            const string DeconvSpecScoreThresholdTag = "deconv_spec_score";
            const string ResponseThresholdTag = "response_threshold";
            const string SnFilterTag = "sn_filter";
            const string StartMassTag = "start_mass";
            const string EndMassTag = "end_mass";
            const string StartRTTag = "start_rt";
            const string EndRTTag = "end_rt";
            const string WidthIntensityThresholdTag = "width_intensity_threshold";
            const string PeakWidthThresholdTag = "peak_width_threshold";
            const string SharpnessThresholdTag = "sharpness_threshold";
            const string MinModelPeaksTag = "min_model_peaks";
            const string ModelPeakSharpnessThresholdTag = "model_peak_sharpness_threshold";
            const string OtherComponentThresholdTag = "other_component_threshold";
            const string InitialSelectedModelPeakIndexTag = "initial_selected_model_peak_index";

            /// <summary>
            /// Defaults applied by Initialize: deconvolution off, all three levels Medium, and
            /// PeakIDEA as the type passed to the base.
            /// </summary>
            const bool DefaultEnableDeconvolution = false;
            internal const short DefaultInitialSelectedModelPeakIndex = -2;
            const LevelType DefaultResolutionLevel = LevelType.Medium;
            const LevelType DefaultSensitivityLevel = LevelType.Medium;
            const LevelType DefaultShapeRequirementsLevel = LevelType.Medium;
            const Gen.DeconvolutionType DefaultDeconvType = Gen.DeconvolutionType.PeakIDEA;

            /// <summary>
            /// Numeric values for the three resolution levels; the number falls as the level rises.
            /// </summary>
            readonly double ResolutionLowValue = 100;
            readonly double ResolutionMediumValue = 50;
            readonly double ResolutionHighValue = 25;

            /// <summary>
            /// Numeric values for the three sensitivity levels, falling as the level rises.
            /// </summary>
            readonly double SensitivityLowValue = 8;
            readonly double SensitivityMediumValue = 4;
            readonly double SensitivityHighValue = 2;

            /// <summary>
            /// Numeric values for the three shape-requirement levels, falling as the level rises.
            /// </summary>
            readonly double ShapeRequirementsLowValue = 0.4;
            readonly double ShapeRequirementsMediumValue = 0.3;
            readonly double ShapeRequirementsHighValue = 0.2;

            readonly InsightObject _parentInsightObj;

            /// <summary>
            /// A null value means the setting was not read from a file; Initialize(true) resets it
            /// to null.
            /// </summary>
            private bool? EnableDeconvolutionLoaded { get; set; }
            private DeconvolutionType? DeconvTypeLoaded { get; set; }
        }

        #endregion

        #endregion
    }
}
