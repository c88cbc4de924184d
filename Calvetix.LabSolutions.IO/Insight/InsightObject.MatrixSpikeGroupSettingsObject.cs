using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject
    {
        public partial class MatrixSpikeGroupSettingsObject : InsightObjectComponent
        {
            private const string MatrixSpikeGroupSettingsTag = @"matrix_spike_group_settings";
            private const string MatrixSpikeGroupSettingTag = @"matrix_spike_group_setting";
            private const string DataFileFullPathTag = @"data_file_full_path";
            private const string MatrixSpikeGroupTag = @"matrix_spike_group";
            /// <summary>
            /// Sentinel for a sample with no group assigned. Valid groups are above zero, and load
            /// accepts only -1 or a positive value.
            /// </summary>
            private const short MatrixSpikeGroupNotSet = -1;

            private readonly InsightObject _parentInsightObj;

            internal MatrixSpikeGroupSettingsObject(InsightObject insightObj)
            {
                Initialize(true);
                _parentInsightObj = insightObj;
            }

            public int MatrixSpikeGroupSettingsCount
            {
                get
                {
                    return MatrixSpikeGroupSettings.Count;
                }
            }

            /// <summary>
            /// Builds a new copy on each call so callers cannot change the internal settings
            /// through the returned dictionary.
            /// </summary>
            public IReadOnlyDictionary<string, short> MatrixSpikeGroupSettingsDictionary
            {
                get
                {
                    var matrixSpikeGroupSettingsDictionary = new Dictionary<string, short>();
                    foreach (var matrixSpikeGroupSetting in MatrixSpikeGroupSettings)
                    {
                        matrixSpikeGroupSettingsDictionary.Add(matrixSpikeGroupSetting.Key, matrixSpikeGroupSetting.Value);
                    }
                    return matrixSpikeGroupSettingsDictionary;
                }
            }
            private Dictionary<string, short> MatrixSpikeGroupSettings { get; set; }
            /// <summary>
            /// Snapshot taken for the audit trail comparison. It is null when no audit data exists,
            /// and then OnGetCurrentAuditTrailList writes nothing.
            /// </summary>
            private Dictionary<string, short> MatrixSpikeGroupSettingsLoaded { get; set; }
            #region Methods
            /// <summary>
            /// Get the matrix spike group of a sample matching this data file name.
            /// This method can be used when the data_file_full_path is unknown and there is only one data file with this name.
            /// </summary>
            /// <param name="dataFileName">Simple data filename (no path). For example "sample1.qgd".</param>
            /// <returns>MatrixSpikeGroup integer value of the matching sample.</returns>
            public short GetSampleMatrixSpikeGroup(string dataFileName)
            {
                // Keys are full or logical paths, so this lookup compares only the file name part.
                // A rooted or logical path passed here would never match.
                if (System.IO.Path.IsPathRooted(dataFileName))
                {
                    throw new System.ArgumentException(string.Format(@"A rooted data filename has been passed in ({0}). A simple filename is required.", dataFileName));
                }
                if (Tool.IsLogicalPath(dataFileName))
                {
                    throw new System.ArgumentException(string.Format(@"A logical data file path has been passed in ({0}). A simple filename is required.", dataFileName));
                }
                // Matches are counted first so that a name shared by samples in different folders
                // is rejected and does not pick an arbitrary entry.
                var matches = MatrixSpikeGroupSettings.Count(x => Tool.GetFileName(x.Key) == dataFileName);
                switch (matches)
                {
                    case 0:
                        throw new System.Data.ObjectNotFoundException(string.Format(@"The data filename: {0} does not match any items in MatrixSpikeGroupSettings.", dataFileName));
                    case 1:
                        var matchingSpikeGroupSettingNode = MatrixSpikeGroupSettings.First(x => Tool.GetFileName(x.Key) == dataFileName);
                        return matchingSpikeGroupSettingNode.Value;
                    default:
                        throw new InvalidOperationException(string.Format(@"The data filename: {0} matches more than 1 item in MatrixSpikeGroupSettings. Use GetSampleFullPathMatrixSpikeGroup instead to search for the data file's full path or logical file path.", dataFileName));
                }
            }
            /// <summary>
            /// Get the matrix spike group for the sample with this data file name. The data filename must be unique.
            /// Data file names in LabSolutions raw data files are unique, however LCMS projects may contain duplicated filenames in different sample positions.
            /// </summary>
            /// <param name="dataFileFullPath">Data file full path. For example "D:\Foo\Bar\sample1.qgd".</param>
            /// <returns></returns>
            public short GetSampleFullPathMatrixSpikeGroup(string dataFileFullPath)
            {
                short matrixSpikeGroup = MatrixSpikeGroupNotSet;
                if (!System.IO.Path.IsPathRooted(dataFileFullPath) && !Tool.IsLogicalPath(dataFileFullPath))
                {
                    throw new System.ArgumentException(string.Format(@"A simple filename has been passed in ({0}). A full path or logical file path is required.", dataFileFullPath));
                }
                // Lookup goes through GetKeyOfMatchingSpikeGroupSetting rather than the dictionary
                // indexer, so the stored key that matches may differ from the argument; it is used
                // to read the value.
                var matchingItem = GetKeyOfMatchingSpikeGroupSetting(dataFileFullPath, MatrixSpikeGroupSettings);
                if (matchingItem != null)
                {
                    matrixSpikeGroup = MatrixSpikeGroupSettings[matchingItem];
                }
                else
                {
                    throw new System.Data.ObjectNotFoundException(string.Format(@"The data file full path or logical file path : {0} does not match any items in MatrixSpikeGroupSettings.", dataFileFullPath));
                }
                return matrixSpikeGroup;
            }
            /// <summary>
            /// Set the matrix spike group of a sample matching this data file name.
            /// This method can be used when the data_file_full_path is unknown and there is only one data file with this name.
            /// </summary>
            /// <param name="dataFileName">Simple data filename (no path). For example "sample1.qgd".</param>
            /// <param name="matrixSpikeGroup">MatrixSpikeGroup integer value to be applied to the matching sample.</param>
            public void SetSampleMatrixSpikeGroup(string dataFileName, short matrixSpikeGroup)
            {
                if (System.IO.Path.IsPathRooted(dataFileName))
                {
                    throw new System.ArgumentException(string.Format(@"A rooted data filename has been passed in ({0}). A simple filename is required.", dataFileName));
                }
                if (Tool.IsLogicalPath(dataFileName))
                {
                    throw new System.ArgumentException(string.Format(@"A logical file path has been passed in ({0}). A simple filename is required.", dataFileName));
                }
                int matches = MatrixSpikeGroupSettings.Count(x => Tool.GetFileName(x.Key) == dataFileName);
                switch (matches)
                {
                    case 0:
                        throw new System.Data.ObjectNotFoundException(string.Format(@"The data filename: {0} does not match any items in MatrixSpikeGroupSettings.", dataFileName));
                    case 1:
                        string nodeKey = MatrixSpikeGroupSettings.First(x => Tool.GetFileName(x.Key) == dataFileName).Key;
                        // Only the value of the existing key changes, so the stored path keeps its
                        // original form.
                        MatrixSpikeGroupSettings[nodeKey] = matrixSpikeGroup;
                        break;
                    default:
                        throw new InvalidOperationException(string.Format(@"The data filename: {0} matches more than 1 item in MatrixSpikeGroupSettings. Use SetSampleFullPathMatrixSpikeGroup and use the data file's full path or logical file path.", dataFileName));
                }
            }
            /// <summary>
            /// Set the matrix spike group for the sample with this data file name. The data filename must be unique.
            /// Data file names in LabSolutions raw data files are unique, however LCMS projects may contain duplicated filenames in different sample positions.
            /// </summary>
            /// <param name="dataFileFullPath">Data file full path. For example "D:\Foo\Bar\sample1.qgd".</param>
            /// <param name="matrixSpikeGroup">MatrixSpikeGroup integer value to be applied to the matching sample.</param>
            public void SetSampleFullPathMatrixSpikeGroup(string dataFileFullPath, short matrixSpikeGroup)
            {
                if (!System.IO.Path.IsPathRooted(dataFileFullPath) && !Tool.IsLogicalPath(dataFileFullPath))
                {
                    throw new System.ArgumentException(string.Format(@"A simple filename has been passed in ({0}). A full path or logical file path is required.", dataFileFullPath));
                }
                var matchingItem = GetKeyOfMatchingSpikeGroupSetting(dataFileFullPath, MatrixSpikeGroupSettings);
                if (matchingItem != null)
                {
                    // Uses the matched key so an existing entry is updated in place rather than
                    // added under a second spelling of the same path.
                    MatrixSpikeGroupSettings[matchingItem] = matrixSpikeGroup;
                }
                else
                {
                    throw new System.Data.ObjectNotFoundException(string.Format(@"The data file full path or logical file path : {0} does not match any items in MatrixSpikeGroupSettings.", dataFileFullPath));
                }
            }
            /// <summary>
            /// Add a MatrixSpikeGroupSettings setting.
            /// There must not be an existing data file name matching to this data file name.
            /// LabSolutions raw data file names may be duplicated as qualitative projects don't currently require matrix spike.
            /// </summary>
            /// <param name="dataFileFullPath">Data file full path. For example "D:\Foo\Bar\sample1.qgd".</param>
            /// <param name="matrixSpikeGroup">MatrixSpikeGroup integer value to be applied to the matching sample.</param>
            public void AddSampleFullPathMatrixSpikeGroupSetting(string dataFileFullPath, short matrixSpikeGroup)
            {
                // A simple name is refused because the key has to identify one sample even when
                // file names repeat across folders.
                if (!System.IO.Path.IsPathRooted(dataFileFullPath) && !Tool.IsLogicalPath(dataFileFullPath))
                {
                    throw new System.ArgumentException(string.Format(@"A simple filename has been passed in ({0}). A full path or logical file path is required.", dataFileFullPath));
                }
                // Duplicates are checked with the same matching as lookups, so a path that would
                // match an existing key is refused and not added next to it.
                var matchingItem = GetKeyOfMatchingSpikeGroupSetting(dataFileFullPath, MatrixSpikeGroupSettings);
                if (matchingItem == null)
                {
                    MatrixSpikeGroupSettings.Add(dataFileFullPath, matrixSpikeGroup);
                }
                else
                {
                    throw new System.ArgumentException(string.Format(@"The data file full path or logical file path: {0} matches an existing item in MatrixSpikeGroupSettings.", dataFileFullPath));
                }
            }
            /// <summary>
            /// Delete the matrix spike group of a matching sample.
            /// </summary>
            /// <param name="dataFileName">Simple data filename (no path). For example "sample1.qgd".</param>
            public void DeleteSampleMatrixSpikeGroupSetting(string dataFileName)
            {
                if (System.IO.Path.IsPathRooted(dataFileName))
                {
                    throw new System.ArgumentException(string.Format(@"A rooted data filename has been passed in ({0}). A simple filename is required.", dataFileName));
                }
                if (Tool.IsLogicalPath(dataFileName))
                {
                    throw new System.ArgumentException(string.Format(@"A logical file path has been passed in ({0}). A simple filename is required.", dataFileName));
                }
                int matches = MatrixSpikeGroupSettings.Count(x => Tool.GetFileName(x.Key) == dataFileName);
                switch (matches)
                {
                    case 0:
                        throw new System.Data.ObjectNotFoundException(string.Format(@"The data filename: {0} does not match any items in MatrixSpikeGroupSettings.", dataFileName));
                    case 1:
                        string nodeKey = MatrixSpikeGroupSettings.First(x => Tool.GetFileName(x.Key) == dataFileName).Key;
                        MatrixSpikeGroupSettings.Remove(nodeKey);
                        break;
                    default:
                        throw new InvalidOperationException(string.Format(@"The data filename: {0} matches more than 1 item in MatrixSpikeGroupSettings. Use DeleteSampleFullPathMatrixSpikeGroupSetting instead, specifying the data file's full path or logical file path.", dataFileName));
                }
            }
            /// <summary>
            /// Delete the matrix spike group for the sample with this data file name.
            /// Data file names in LabSolutions raw data files are unique, however LCMS projects may contain duplicated filenames in different sample positions.
            /// </summary>
            /// <param name="dataFileFullPath">Data file full path. For example "D:\Foo\Bar\sample1.qgd".</param>
            public void DeleteSampleFullPathMatrixSpikeGroupSetting(string dataFileFullPath)
            {
                if (!System.IO.Path.IsPathRooted(dataFileFullPath) && !Tool.IsLogicalPath(dataFileFullPath))
                {
                    throw new System.ArgumentException(string.Format(@"A simple filename has been passed in ({0}). A full path or logical file path is required.", dataFileFullPath));
                }
                var matchingItem = GetKeyOfMatchingSpikeGroupSetting(dataFileFullPath, MatrixSpikeGroupSettings);
                if (matchingItem != null)
                {
                    MatrixSpikeGroupSettings.Remove(matchingItem);
                }
                else
                {
                    throw new System.Data.ObjectNotFoundException(string.Format(@"The data file full path or logical file path : {0} does not match any items in MatrixSpikeGroupSettings.", dataFileFullPath));
                }
            }
            /// <summary>
            /// Delete the matrix spike group setting for each sample.
            /// </summary>
            public void ClearMatrixSpikeGroupSettings()
            {
                MatrixSpikeGroupSettings.Clear();
            }
            public void SetDefaults()
            {
                Initialize(false);
            }
            internal override void OnLoadData(bool createAuditData)
            {
                Initialize(true);
                // Project files of version 10 or lower have no matrix spike section, so they load
                // with an empty set.
                if (_parentInsightObj.DamlProjectFileVersion > 10)
                {
                    var matrixSpikeGroupSettingsNode = _parentInsightObj.GetNode(MatrixSpikeGroupSettingsTag);
                    if (matrixSpikeGroupSettingsNode != null)
                    {
                        var spikeGroupSettings = matrixSpikeGroupSettingsNode.SelectNodes(MatrixSpikeGroupSettingTag);
                        foreach (XmlNode spikeGroupSetting in spikeGroupSettings)
                        {
                            if (spikeGroupSetting != null)
                            {
                                var dataFileFullPathNode = spikeGroupSetting.SelectSingleNode(DataFileFullPathTag);
                                var matrixSpikeGroupNode = spikeGroupSetting.SelectSingleNode(MatrixSpikeGroupTag);
                                // A setting with an empty path or empty group is skipped without
                                // error, but a group value that is present and invalid fails the
                                // whole load.
                                if (dataFileFullPathNode != null && !string.IsNullOrWhiteSpace(dataFileFullPathNode.InnerText) &&
                                    matrixSpikeGroupNode != null && !string.IsNullOrWhiteSpace(matrixSpikeGroupNode.InnerText))
                                {
                                    var dataFileFullPath = dataFileFullPathNode.InnerText.UnescapeTextForXML();
                                    // Zero and negative values other than -1 are refused. For
                                    // example "3" and "-1" load, while "0" or "-2" throw.
                                    if (short.TryParse(matrixSpikeGroupNode.InnerText.UnescapeTextForXML(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out short matrixSpikeGroup) && (matrixSpikeGroup == MatrixSpikeGroupNotSet || matrixSpikeGroup > 0))
                                    {
                                        // Add throws on a duplicate path, so a file that lists the
                                        // same path twice fails to load.
                                        MatrixSpikeGroupSettings.Add(dataFileFullPath, matrixSpikeGroup);
                                    }
                                    else
                                    {
                                        throw new FormatException(@"MatrixSpikeGroupSettingsObject:OnLoadData() Reading matrix spike group value failed.");
                                    }
                                }
                            }
                        }
                    }
                }
                // The loaded snapshot is built only when auditing is requested, and only after all
                // settings are read, so it records the state as loaded.
                if (createAuditData)
                {
                    InitializeAuditTrailData();
                }
            }

            internal override void OnGetData()
            {
                if (!string.IsNullOrEmpty(MatrixSpikeGroupSettingsTag))
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(MatrixSpikeGroupSettingsTag);
                    foreach (var item in MatrixSpikeGroupSettings)
                    {
                        _parentInsightObj.ProjectWriter.WriteStartElement(MatrixSpikeGroupSettingTag);
                        _parentInsightObj.ProjectWriter.WriteElementString(DataFileFullPathTag, item.Key);
                        // Short.ToString uses the invariant culture here, as it does in the
                        // library hit writer.
                        _parentInsightObj.ProjectWriter.WriteElementString(MatrixSpikeGroupTag, item.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        _parentInsightObj.ProjectWriter.WriteEndElement();
                    }
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            /// <summary>
            /// Records a change for each path whose group differs from the loaded value, and for
            /// each new path whose group is set. A path that was removed after load produces no
            /// entry.
            /// </summary>
            internal override void OnGetCurrentAuditTrailList()
            {
                if (MatrixSpikeGroupSettingsLoaded == null)
                {
                    return;
                }
                // Compare MatrixSpikeGroupSettings against MatrixSpikeGroupSettingsLoaded to create audit trail for this array.
                // Check for modified list items.
                foreach (var item in MatrixSpikeGroupSettings)
                {
                    var matchingItem = GetKeyOfMatchingSpikeGroupSetting(item.Key, MatrixSpikeGroupSettingsLoaded);
                    if (matchingItem != null)
                    {
                        // DataFileFullPath is present in both arrays.
                        // Check for modified item.
                        var dataFileFullPath = item.Key;
                        var matrixSpikeGroupLoaded = MatrixSpikeGroupSettingsLoaded[matchingItem];
                        var matrixSpikeGroup = item.Value;
                        // For example a loaded -1 changed to 2 gives "name: <not set text> -> 2".
                        if (matrixSpikeGroup != matrixSpikeGroupLoaded) // -1 means not set.
                        {
                            var message = string.Format(@"{0}: {1} -> {2}", Tool.GetFileName(dataFileFullPath), matrixSpikeGroupLoaded == MatrixSpikeGroupNotSet ? InsightParam.InsightResource.NotSetString : matrixSpikeGroupLoaded.ToString(), matrixSpikeGroup == MatrixSpikeGroupNotSet ? InsightParam.InsightResource.NotSetString : matrixSpikeGroup.ToString());
                            _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.PropertiesGroupId, InsightParam.InsightResource.DataSetSectionId, InsightParam.InsightResource.MatrixSpikeGroupId, message);
                        }
                    }
                    else
                    {
                        // DataFileFullPath is present in the current settings, but not in the loaded settings.
                        // Check if the matrix spike group is set.
                        var dataFileFullPath = item.Key;
                        var matrixSpikeGroup = item.Value;
                        // A new sample left at -1 is not a change worth logging, so only an
                        // assigned group is recorded.
                        if (matrixSpikeGroup != MatrixSpikeGroupNotSet) // -1 means not set.
                        {
                            var message = string.Format(@"{0}: {1} -> {2}", Tool.GetFileName(dataFileFullPath), InsightParam.InsightResource.NotSetString, matrixSpikeGroup);
                            _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.PropertiesGroupId, InsightParam.InsightResource.DataSetSectionId, InsightParam.InsightResource.MatrixSpikeGroupId, message);
                        }
                    }
                }
            }

            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                // Takes the current settings as the new baseline, so later audit comparisons count
                // only edits made after this point.
                InitializeAuditTrailData();
            }

            internal override void OnClose()
            {
                Initialize(true);
            }

            /// <summary>
            /// The settings are always replaced. The audit baseline is dropped only when asked, so
            /// SetDefaults clears values but still reports changes against the loaded state.
            /// </summary>
            private void Initialize(bool clearAuditData)
            {
                MatrixSpikeGroupSettings = new Dictionary<string, short>();
                if (clearAuditData)
                {
                    MatrixSpikeGroupSettingsLoaded = null;
                }
            }
            #endregion
        }
    }
}
