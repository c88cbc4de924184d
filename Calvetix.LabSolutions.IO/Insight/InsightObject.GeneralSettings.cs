/*
 * Keeps the set of selected sample data files for a project, reads and writes it as the
 * general_settings XML element, and reports changes to the audit trail. An entry may be a rooted
 * path or a logical path recognised by Tool.IsLogicalPath. Logical paths are deduplicated and
 * matched through Tool.DoLogicalFilePathsReferToSameFile instead of by string equality. A copy of
 * the set, taken at load or when the audit trail is cleared, is the baseline that
 * OnGetCurrentAuditTrailList compares against. SetSelectedSamples and SetDefaults replace the set
 * but keep that baseline.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Insight.Utilities;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject
    {
        public class GeneralSettingsObject : InsightObjectComponent
        {
            private const string GeneralSettingsTag = "general_settings";
            private const string SelectedSampleTag  = "selected_sample";

            private readonly InsightObject _parentInsightObj;

            internal GeneralSettingsObject(InsightObject insightObj)
            {
                Initialize(true);
                _parentInsightObj = insightObj;
            }

            public int SelectedSamplesCount
            {
                get
                {
                    return SelectedSamples.Count;
                }
            }

            /// <summary>
            /// Yields from the set object that is current when enumeration starts. Since
            /// SetSelectedSamples assigns a new set, an enumeration already under way keeps
            /// returning the old entries.
            /// </summary>
            public IEnumerable<string> SelectedSamplesList
            {
                get
                {
                    foreach (string selectedSample in SelectedSamples)
                    {
                        yield return selectedSample;
                    }
                }
            }

            private HashSet<string> SelectedSamples { get; set; }
            /// <summary>
            /// Baseline for the audit trail. When it is null, no change is reported.
            /// </summary>
            private string[] SelectedSamplesLoaded { get; set; }

            /// <summary>
            /// Matches a plain file name against the file-name part of each entry; rooted and
            /// logical paths are rejected. The comparison is case-sensitive. Two entries in
            /// different folders that share a name, such as sample1.dat, make the answer ambiguous
            /// and throw.
            /// </summary>
            public bool IsDataFileSelected(string dataFileName)
            {
                if (Path.IsPathRooted(dataFileName))
                {
                    throw new ArgumentException(
                        String.Format
                        ("A rooted data filename has been passed in ({0}). " +
                            "A simple filename is required.", dataFileName));
                }

                if (Tool.IsLogicalPath(dataFileName))
                {
                    throw new ArgumentException(
                        String.Format
                        ("A logical data file path has been passed in ({0}). " +
                            "A simple filename is required.", dataFileName));
                }

                int matchCount =
                    SelectedSamples.Where<string>(x => (Tool.GetFileName(x) == dataFileName)).Count<string>();

                if (matchCount > 1)
                {
                    throw new InvalidOperationException
                    (String.Format
                     ("The data filename: {0} matches " +
                            "more than 1 item in SelectedSamples. Use IsDataFullFilePathSelected " +
                            "instead to search for the data file's full path or logical file path.", dataFileName));
                }

                return (1 == matchCount);
            }

            /// <summary>
            /// A logical path matches any logical entry that refers to the same file; a rooted path
            /// needs an exact, case-sensitive string match in the set.
            /// </summary>
            public bool IsDataFileFullPathSelected(string dataFileFullPath)
            {
                if (!Path.IsPathRooted(dataFileFullPath)
                    && !Tool.IsLogicalPath(dataFileFullPath))
                {
                    throw new ArgumentException(
                        String.Format
                        ("A simple filename has been passed in ({0}). " +
                         "A full path or logical file path is required.", dataFileFullPath));
                }

                if (Tool.IsLogicalPath(dataFileFullPath))
                {
                    return
                       SelectedSamplesContainsEquivalentLogicalFilePath(dataFileFullPath);
                }
                else
                {
                    return SelectedSamples.Contains(dataFileFullPath);
                }
            }

            /// <summary>
            /// Replaces the selection while keeping the audit baseline, so the change is reported
            /// later; null leaves the selection empty. A logical path is skipped when an equivalent
            /// logical entry already exists, even if its text differs.
            /// </summary>
            public void SetSelectedSamples(IEnumerable<string> selectedSamples)
            {
                Initialize(false);
                if (null == selectedSamples)
                {
                    return;
                }

                foreach (string selectedSample in selectedSamples)
                {
                    if ((Tool.IsLogicalPath(selectedSample) &&
                           false == SelectedSamplesContainsEquivalentLogicalFilePath(selectedSample))
                        || (false == Tool.IsLogicalPath(selectedSample) &&
                               false == SelectedSamples.Contains(selectedSample)))
                    {
                            SelectedSamples.Add(selectedSample);
                    }
                }
            }

            /// <summary>
            /// Empties the selection but keeps the baseline, so the clearing shows up as an audit
            /// change.
            /// </summary>
            public void SetDefaults()
            {
                Initialize(false);
            }

            internal override void OnLoadData(bool createAuditData)
            {
                Initialize(true);

                // Project files of version 10 or below carry no selected samples, so the set stays
                // empty for them.
                if (_parentInsightObj.DamlProjectFileVersion > 10)
                {
                    XmlNode settingsNode = _parentInsightObj.GetNode(GeneralSettingsTag);

                    if (null != settingsNode)
                    {
                        foreach (XmlNode childNode in settingsNode.SelectNodes(SelectedSampleTag))
                        {
                            SelectedSamples.Add(XmlHelper.GetNodeStringValue(childNode));
                        }
                    }
                }

                // The baseline is taken after the set is filled, so loaded entries don't count as
                // changes.
                if (createAuditData)
                {
                    InitializeAuditTrailData();
                }
            }

            internal override void OnGetData()
            {
                if (!String.IsNullOrEmpty(GeneralSettingsTag))
                {
                    // The element is written even when the set is empty, which produces an empty
                    // general_settings element.
                    _parentInsightObj.ProjectWriter.WriteStartElement(GeneralSettingsTag);

                    foreach (string selectedSample in SelectedSamples)
                    {
                        _parentInsightObj.ProjectWriter.WriteElementString
                            (SelectedSampleTag, selectedSample);
                    }

                    _parentInsightObj.ProjectWriter.WriteEndElement(); // GeneralSettingsTag
                }
            }

            /// <summary>
            /// Joins entries with ', ' in the collection's enumeration order. Logical paths are
            /// always reduced to their file name; extractFileNameOnly reduces rooted paths as well.
            /// </summary>
            private String GetSelectedSamplesFormattedList(IEnumerable<string> selectedSamples, bool extractFileNameOnly)
            {
                var sb = new StringBuilder();

                foreach (string sample in selectedSamples)
                {
                    if (!string.IsNullOrEmpty(sb.ToString()))
                    {
                        sb.Append(", ");
                    }

                    sb.Append((extractFileNameOnly || Tool.IsLogicalPath(sample))
                                ? Tool.GetFileName(sample)
                                : sample);
                }

                return sb.ToString();
            }

            internal override void OnGetCurrentAuditTrailList()
            {
                if (null == SelectedSamplesLoaded)
                {
                    return;
                }

                // Change detection compares the full-form strings, so an entry that differs only
                // in its folder counts as a change; the comparison is also order-sensitive. The
                // audit text uses the file-name-only form, for example 'a.dat, b.dat -> a.dat,
                // c.dat'.
                String oldSelectedSamplesList = GetSelectedSamplesFormattedList(SelectedSamplesLoaded, false);
                String newSelectedSamplesList = GetSelectedSamplesFormattedList(SelectedSamples, false);
                if (oldSelectedSamplesList != newSelectedSamplesList)
                {
                    String oldSelectedSamplesListFileNameOnly = GetSelectedSamplesFormattedList(SelectedSamplesLoaded, true);
                    String newSelectedSamplesListFileNameOnly = GetSelectedSamplesFormattedList(SelectedSamples, true);

                    String auditContent =
                        String.Format
                            ("{0} -> {1}", oldSelectedSamplesListFileNameOnly, newSelectedSamplesListFileNameOnly);

                    _parentInsightObj.AddAuditTrailItem
                        (InsightParam.InsightResource.PropertiesGroupId,
                         InsightParam.InsightResource.DataSetSectionId,
                         InsightParam.InsightResource.SelectedSamplesId,
                             auditContent);
                }
            }

            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                InitializeAuditTrailData();
            }

            internal override void OnClose()
            {
                Initialize(true);
            }

            /// <summary>
            /// With clearAuditData false the baseline is kept for later comparison; true also
            /// discards it.
            /// </summary>
            private void Initialize(bool clearAuditData)
            {
                SelectedSamples = new HashSet<string>();
                if (clearAuditData)
                {
                    SelectedSamplesLoaded = null;
                }
            }

            private void InitializeAuditTrailData()
            {
                // Copies the set into an array so later edits to SelectedSamples don't alter the
                // baseline.
                SelectedSamplesLoaded = new string[SelectedSamples.Count];
                SelectedSamples.CopyTo(SelectedSamplesLoaded);
            }

            /// <summary>
            /// Only logical entries are checked, so a rooted entry never matches here.
            /// </summary>
            private bool SelectedSamplesContainsEquivalentLogicalFilePath(string dataFileLogicalFilePath)
            {
                foreach (string selectedSample in SelectedSamples)
                {
                    if (Tool.IsLogicalPath(selectedSample))
                    {
                        if (Tool.DoLogicalFilePathsReferToSameFile(selectedSample, dataFileLogicalFilePath))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }
    }
}
