/*
 * Holds two nested parts of an InsightObject that read and write their own sections of the project
 * XML. SampleTypesObject keeps the blank and control ID policies and the maps from data file to
 * blank ID. ScreeningParametersObject keeps six screening settings. In both, OnLoadData rebuilds
 * state from the parent's XML through GetNode, and OnGetData writes it back through the parent's
 * ProjectWriter. Loading with createAuditData, or calling OnClearModifiedFlagAndAuditTrail, stores
 * a "Loaded" snapshot of the current values. OnGetCurrentAuditTrailList compares live values with
 * that snapshot and reports each difference through AddAuditTrailItem, but only while the snapshot
 * is set; OnClose and reloads set it back to null.
 */
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;

namespace Calvetix.LabSolutions.IO.Insight {
    public partial class InsightObject : InsightStorage
    {
        /// <summary>
        /// Owns the live blank and control policies and data file maps, plus a snapshot of each
        /// taken at load or clear time. The audit trail is built by diffing the live maps against
        /// that snapshot.
        /// </summary>
        public class SampleTypesObject : InsightObjectComponent
        {
            /// <summary>
            /// Name of the section element in the parent XML. The version attribute on it is
            /// compared with SampleTypesVersion when loading.
            /// </summary>
            private const string SampleTypesTag = "sample_types";
            private const string SampleTypesVersionTag = "version";

            /// <summary>
            /// Child element names for the two policies. Both are read by LoadSampleTypes and
            /// written by WriteSampleTypes in the same layout.
            /// </summary>
            private const string BlankIdPolicyTag = "blankidpolicy";
            private const string ControlIdPolicyTag = "controlidpolicy";

            /// <summary>
            /// Each of the last three strings is both an accepted value of the Source element and
            /// the text written for the matching BlankIdSource.
            /// </summary>
            private const string SourceTag = "Source";
            private const string SampleIDTag = "SampleID";
            private const string SampleNameTag = "SampleName";
            private const string DatafileTag = "Datafile";

            /// <summary>
            /// A policy's entries sit under Blanks/Blank, and each entry has Name and Value child
            /// elements.
            /// </summary>
            private const string BlanksTag = "Blanks";
            private const string BlankTag = "Blank";
            private const string NameTag = "Name";
            private const string ValueTag = "Value";

            /// <summary>
            /// Each data file is written as a datafile_name element whose text is the file name,
            /// with the blank ID in its blank_type attribute. These elements are grouped under a
            /// blank or a control_blank element.
            /// </summary>
            private const string DataFileNameTag = "datafile_name";
            private const string DataFilesBlankType = "blank_type";
            private const string DataFilesBlankTag = "blank";
            private const string DataFilesControlBlankTag = "control_blank";

            /// <summary>
            /// OnLoadData rejects any stored version greater than this value, so older readers stop
            /// instead of misreading newer XML.
            /// </summary>
            private const int SampleTypesVersion = 1; // Increment if changing XML

            /// <summary>
            /// Parent InsightObject, which supplies GetNode for reading, ProjectWriter for writing
            /// and AddAuditTrailItem for audit output.
            /// </summary>
            private InsightObject _parentInsightObj;

            /// <summary>
            /// Passing true leaves all four snapshots null, so no audit entries come out until a
            /// load with createAuditData or a clear sets a baseline.
            /// </summary>
            internal SampleTypesObject(InsightObject insightObj)
            {
                InitializeBlankIdPolicy(true);
                InitializeControlIdPolicy(true);
                _parentInsightObj = insightObj;

                // Built only here; neither Initialize method nor OnClose empties it, so it keeps
                // its entries across policy changes and reloads.
                BlankPolicyMatchedDataFiles = new System.Collections.Generic.List<string>();
            }

            public int BlankIdPolicyCount { get { return BlankIdPolicy.Count; } }

            public int ControlIdPolicyCount { get { return ControlIdPolicy.Count; } }

            //
            // Copies of collections used instead of collections
            // Also no setters available for collections to prevent accidental changes
            //
            public System.Collections.Generic.IEnumerable<InsightParam.QuantBlankItem> BlankIdPolicyList { 
                // BlankIdPolicy is read when enumeration starts, not when this property is read. A
                // sequence taken before SetBlankIdPolicy therefore yields the new policy if it is
                // enumerated afterwards.
                get {
                    foreach (InsightParam.QuantBlankItem item in BlankIdPolicy) {
                        yield return item;
                    }
                }
            }
            public System.Collections.Generic.IEnumerable<InsightParam.QuantBlankItem> ControlIdPolicyList
            {
                get
                {
                    foreach (InsightParam.QuantBlankItem item in ControlIdPolicy)
                    {
                        yield return item;
                    }
                }
            }
            
            /// <summary>
            /// Number of data files currently mapped to a blank ID, not the number of policy
            /// entries.
            /// </summary>
            public int BlankDataFileCount { get { return BlankDataFiles.Count; } }

            public int ControlBlankDataFileCount { get { return ControlBlankDataFiles.Count; } }

            /// <summary>
            /// Keyed by data file name, with the assigned blank ID as the value. A fresh empty map
            /// replaces it each time InitializeBlankIdPolicy runs.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, string> BlankDataFiles { get; set; }

            private System.Collections.Generic.Dictionary<string, string> ControlBlankDataFiles { get; set; }

            #region Private

            /// <summary>
            /// Stored as a set, so an item equal to one already present is kept once, by whatever
            /// equality QuantBlankItem defines.
            /// </summary>
            private System.Collections.Generic.HashSet<InsightParam.QuantBlankItem> BlankIdPolicy { get; set; }

            private System.Collections.Generic.HashSet<InsightParam.QuantBlankItem> ControlIdPolicy { get; set; }

            /// <summary>
            /// Snapshots from InitializeAuditTrailData. While any of the four is null,
            /// OnGetCurrentAuditTrailList emits nothing.
            /// </summary>
            private InsightParam.QuantBlankItem[] BlankIdPolicyLoaded { get; set; }
                
            private InsightParam.QuantBlankItem[] ControlIdPolicyLoaded { get; set; }

            /// <summary>
            /// Baseline data file maps that the audit trail compares against the live maps for
            /// deletions, additions and changed blank IDs.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, string> BlankDataFilesLoaded { get; set; }

            private System.Collections.Generic.Dictionary<string, string> ControlBlankDataFilesLoaded { get; set; }

            //
            // Used to track which datafiles where assigned by policy load to blank type
            // This is needed for auditing to check what behavior does not match with policy
            private System.Collections.Generic.List<string> BlankPolicyMatchedDataFiles { get; set; }
            #endregion


            #region Public Methods

            /// <summary>
            /// Update blank policy list
            /// </summary>
            public void SetBlankIdPolicy(System.Collections.Generic.IEnumerable<InsightParam.QuantBlankItem> blankIdPolicy) {

                // Initializing with false also replaces BlankDataFiles with an empty map while
                // keeping the snapshots. Callers must therefore set the policy before adding blank
                // data files, or those mappings are lost.
                InitializeBlankIdPolicy(false);
                
                // A null argument leaves the policy empty, since the reset above has already run.
                if(null == blankIdPolicy) { return; }
                foreach (InsightParam.QuantBlankItem item in blankIdPolicy)
                {
                    // Entries equal to one already added are skipped, so repeated items in the
                    // input collapse to one.
                    if(!BlankIdPolicy.Contains(item))
                    {
                        BlankIdPolicy.Add(item);
                    }
                }
                
            }

            /// <summary>
            /// Update control policy list
            /// </summary>
            public void SetControlIdPolicy(System.Collections.Generic.IEnumerable<InsightParam.QuantBlankItem> controlIdPolicy)
            {
                // As with the blank policy, this also empties ControlBlankDataFiles and keeps the
                // audit snapshots.
                InitializeControlIdPolicy(false);

                if (null == controlIdPolicy) { return; }
                foreach (InsightParam.QuantBlankItem item in controlIdPolicy)
                {
                    if (!ControlIdPolicy.Contains(item))
                    {
                        ControlIdPolicy.Add(item);
                    }
                }
            }

            /// <summary>
            /// Set which blank a datafile belongs to, to prevent policy change behind the scenes
            /// Pass true to fromPolicy if this blank was set as a result of the policy
            /// When the policy is used, files that do not match remain as samples, but will be flagged
            /// so user can see that files that would typically be blanks are not in their policy
            /// </summary>
            public void AddBlankDataFile(string dataFile, string blankId, bool fromPolicy)
            {
                // Delegates with the blank map; the private overload below holds the validation
                // and the tracking of policy matches.
                AddBlankDataFile(dataFile, blankId, fromPolicy, BlankDataFiles);
            }

            public void AddControlBlankDataFile(string dataFile, string blankId, bool fromPolicy)
            {
                // Same as AddBlankDataFile but writes to the control map. It records policy
                // matches in the same shared list.
                AddBlankDataFile(dataFile, blankId, fromPolicy, ControlBlankDataFiles);
            }

            /// <summary>
            /// Get the map of datafile to blank
            /// </summary>
            public System.Collections.Generic.Dictionary<string, string> GetBlankDataFiles()
            {
                // Returns the live dictionary itself, so changes the caller makes to it change
                // this object's state and the next audit diff.
                return BlankDataFiles;
            }

            public System.Collections.Generic.Dictionary<string, string> GetControlBlankDataFiles()
            {
                return ControlBlankDataFiles;
            }
            #endregion

            #region internal

            /// <summary>
            /// Resets policies, maps and snapshots, then fills them from the sample_types section.
            /// When the section is missing or blank, everything stays empty and no snapshot is
            /// taken.
            /// </summary>
            internal override void OnLoadData(bool createAuditData)
            {

                // Passing true nulls the old snapshots, so a failed or empty load cannot leave a
                // baseline from an earlier project.
                InitializeBlankIdPolicy(true);
                InitializeControlIdPolicy(true);

                // The section is looked up by its tag through the parent, so the result depends on
                // how GetNode resolves paths from the document root.
                System.Xml.XmlNode sampleTypesNode = _parentInsightObj.GetNode(SampleTypesTag);
                // A missing node, or one with only whitespace inside, is treated as "no settings"
                // rather than as an error.
                if (null != sampleTypesNode && !string.IsNullOrWhiteSpace(sampleTypesNode.InnerXml)) {
                    // int.MaxValue is the fallback handed to the helper. Whenever that fallback is
                    // used it exceeds SampleTypesVersion and the check below throws.
                    var sampleTypesVersion = Utilities.XmlHelper.GetAttributeIntValue((System.Xml.XmlAttribute)sampleTypesNode.Attributes.GetNamedItem(SampleTypesVersionTag), int.MaxValue);
                    // With SampleTypesVersion at 1, a stored version of 2 throws here, while 0 or
                    // 1 loads.
                    if (sampleTypesVersion > SampleTypesVersion) {
                        throw new System.NotImplementedException(string.Format("SampleTypes XML is version {0}, only supported up to version {1}", sampleTypesVersion, SampleTypesVersion));
                    }

                    //
                    // Load Blank ID policy and Control ID policy
                    //
                    LoadSampleTypes(sampleTypesNode, BlankIdPolicy, SampleTypesObject.BlankIdPolicyTag);
                    LoadSampleTypes(sampleTypesNode, ControlIdPolicy, SampleTypesObject.ControlIdPolicyTag);

                    // 
                    // Load datafilesettings
                    //
                    LoadDataFilesSettings(sampleTypesNode, DataFilesBlankTag, BlankDataFiles);
                    // Control data files load after blank ones into a separate map. Within one
                    // map, a repeated file name throws from Dictionary.Add.
                    LoadDataFilesSettings(sampleTypesNode, DataFilesControlBlankTag, ControlBlankDataFiles);


                    // The snapshot is taken only after both policies and both maps are filled, so
                    // the baseline matches what was read from the file.
                    if (createAuditData)
                    {
                        InitializeAuditTrailData();
                    }
                }
            }

            /// <summary>
            /// Writes sample_types with its version attribute, then each non-empty policy, then
            /// blank and control groups of datafile_name elements. This is the layout OnLoadData
            /// reads back.
            /// </summary>
            internal override void OnGetData()
            {
                _parentInsightObj.ProjectWriter.WriteStartElement(SampleTypesTag);
                _parentInsightObj.ProjectWriter.WriteAttributeString(SampleTypesVersionTag, SampleTypesVersion.ToString(System.Globalization.CultureInfo.InvariantCulture));

                // An empty policy writes no element at all, and loading then finds no node and
                // leaves that policy empty.
                WriteSampleTypes(BlankIdPolicy, BlankIdPolicyTag);
                WriteSampleTypes(ControlIdPolicy, ControlIdPolicyTag);

                // The data file groups are always written, even when empty, unlike the policy
                // elements.
                WriteBlankDataFilesSettings(DataFilesBlankTag, BlankDataFiles);
                WriteBlankDataFilesSettings(DataFilesControlBlankTag, ControlBlankDataFiles);

                _parentInsightObj.ProjectWriter.WriteEndElement();
            }

            /// <summary>
            /// Collects messages per data file in a dictionary of sets, so an identical message for
            /// one file is added once. Each message is then posted as a sample type audit item.
            /// </summary>
            internal override void OnGetCurrentAuditTrailList() {

                // All four snapshots must exist. They are set together by InitializeAuditTrailData
                // and cleared in pairs by the Initialize methods.
                if (
                    null != BlankIdPolicyLoaded && 
                    null != ControlIdPolicyLoaded && 
                    null != BlankDataFilesLoaded && 
                    null != ControlBlankDataFilesLoaded)
                {
                    // Keyed by data file name; each set holds "from -> to" texts for that file
                    // from both the blank and the control maps.
                    var auditTrailLogs = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.HashSet<string> >();
                    // The two true passes report files that were in the baseline and are now gone,
                    // using the unknown or control resource string as the new type.
                    CreateAuditTrailLogs(BlankDataFiles, 
                        BlankDataFilesLoaded, 
                        InsightParam.InsightResource.SampleTypeUnknownContentString, 
                        true, 
                        auditTrailLogs);

                    CreateAuditTrailLogs(ControlBlankDataFiles,
                        ControlBlankDataFilesLoaded,
                        InsightParam.InsightResource.SampleTypeControlContentString,
                        true,
                        auditTrailLogs);

                    // The two false passes report newly added files, except those set from policy,
                    // and files whose blank ID changed.
                    CreateAuditTrailLogs(BlankDataFiles,
                        BlankDataFilesLoaded,
                        InsightParam.InsightResource.SampleTypeUnknownContentString,
                        false,
                        auditTrailLogs);

                    CreateAuditTrailLogs(ControlBlankDataFiles,
                        ControlBlankDataFilesLoaded,
                        InsightParam.InsightResource.SampleTypeControlContentString,
                        false,
                        auditTrailLogs);
                    
                    // Each entry becomes "file: from -> to". For example, file A moved from blank
                    // B1 to B2 gives "A: B1 -> B2".
                    foreach(var pair in auditTrailLogs)
                    {
                        foreach(var log in pair.Value)
                        {
                            _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.PropertiesGroupId,
                                InsightParam.InsightResource.SampleInformationSectionId,
                                InsightParam.InsightResource.SampleTypeParamId,
                                string.Format("{0}: {1}", pair.Key, log)
                                );
                        }
                    }
                }
            }

            /// <summary>
            /// Takes the current state as the new baseline, so later diffs only show changes made
            /// after this call.
            /// </summary>
            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                InitializeAuditTrailData();
            }

            /// <summary>
            /// Empties both policies and maps and nulls the snapshots. BlankPolicyMatchedDataFiles
            /// is left as it is.
            /// </summary>
            internal override void OnClose()
            {
                InitializeBlankIdPolicy(true);
                InitializeControlIdPolicy(true);
            }
            #endregion

            #region Private Methods

            /// <summary>
            /// Builds an array with one new QuantBlankItem made from each set item, in the set's
            /// enumeration order.
            /// </summary>
            private static InsightParam.QuantBlankItem[] CopySampleTypes(System.Collections.Generic.HashSet<InsightParam.QuantBlankItem> sampleTypes)
            {
                var copy = new InsightParam.QuantBlankItem[sampleTypes.Count];
                int index = 0;
                foreach (InsightParam.QuantBlankItem item in sampleTypes)
                {
                    copy[index++] = new InsightParam.QuantBlankItem(item);
                }
                return copy;
            }

            /// <summary>
            /// A new dictionary, so later Add or replace calls on the live map do not change the
            /// baseline.
            /// </summary>
            private static System.Collections.Generic.Dictionary<string, string> CopyDataFiles(System.Collections.Generic.Dictionary<string, string> dataFiles)
            {
                var copy = new System.Collections.Generic.Dictionary<string, string>(dataFiles.Count);
                foreach(var pair in dataFiles)
                {
                    copy.Add(pair.Key, pair.Value);
                }
                return copy;
            }

            /// <summary>
            /// Clears the target set first, so a policy element that is missing or blank leaves the
            /// policy empty rather than keeping older items.
            /// </summary>
            private static void LoadSampleTypes(System.Xml.XmlNode rootNode, System.Collections.Generic.HashSet<InsightParam.QuantBlankItem> policyItems, string policyName) { 
                policyItems.Clear();
                System.Xml.XmlNode policyNode = rootNode.SelectSingleNode(policyName);

                if (null == policyNode || string.IsNullOrWhiteSpace(policyNode.InnerXml)) { return; }

                BlankIdSource source;
                // One Source value applies to every entry in this policy element.
                string sourceString = Utilities.XmlHelper.GetNodeStringValue(policyNode.SelectSingleNode(SourceTag));
                switch (sourceString)
                {
                    case SampleIDTag:
                        source = BlankIdSource.SampleId;
                        break;
                    case SampleNameTag:
                        source = BlankIdSource.SampleName;
                        break;
                    case DatafileTag:
                        source = BlankIdSource.Datafile;
                        break;
                    // Text that is missing or unknown falls back to Datafile, the same as an
                    // explicit Datafile value.
                    default:
                        source = BlankIdSource.Datafile;
                        break;
                }

                // Only Blank elements directly under a Blanks child of the policy node are read.
                System.Xml.XmlNodeList blanksNode = policyNode.SelectNodes(BlanksTag + "/" + BlankTag);
                foreach (System.Xml.XmlNode node in blanksNode)
                {
                    if (null == node) { continue; }
                    System.Xml.XmlNode nameNode = node.SelectSingleNode(NameTag);
                    System.Xml.XmlNode valueNode = node.SelectSingleNode(ValueTag);
                    // Entries where either Name or Value is missing or only whitespace are skipped
                    // without error.
                    if (null != nameNode && !string.IsNullOrWhiteSpace(nameNode.InnerText) &&
                        null != valueNode && !string.IsNullOrWhiteSpace(valueNode.InnerText))
                    {
                        string name = nameNode.InnerText.UnescapeTextForXML();
                        string value = valueNode.InnerText.UnescapeTextForXML();
                        // Name and Value are unescaped before storing. The set keeps one copy of
                        // any entries that compare equal.
                        policyItems.Add(new InsightParam.QuantBlankItem { 
                            Name = name, Value = value, Source = source
                        });
                    }
                }
            }

            /// <summary>
            /// With deletedSamplesOnly true, it logs files present in the baseline but absent now.
            /// With false, it logs added files and files whose blank ID changed. Results are merged
            /// into auditTrailLogs.
            /// </summary>
            private void CreateAuditTrailLogs(System.Collections.Generic.Dictionary<string, string> dataFiles,
                System.Collections.Generic.Dictionary<string, string> dataFilesLoaded,
                string sampleType,
                bool deletedSamplesOnly,
                System.Collections.Generic.Dictionary<string, System.Collections.Generic.HashSet<string>> auditTrailLogs)
            {

                if (deletedSamplesOnly)
                {
                    // Don't consider datafiles not in list anymore
                    System.Collections.Generic.IEnumerable<string> deletedKeys = System.Linq.Enumerable.Except(dataFilesLoaded.Keys, dataFiles.Keys);
                    foreach (var key in deletedKeys)
                    {
                        if (!auditTrailLogs.ContainsKey(key))
                        {
                            auditTrailLogs.Add(key, new System.Collections.Generic.HashSet<string>());
                        }
                        // Example: baseline {A: B1}, current {} with the control resource string
                        // gives A -> "B1 -> <control string>".
                        auditTrailLogs[key].Add(string.Format("{0} -> {1}", dataFilesLoaded[key], sampleType));
                    }
                }
                else
                {
                    // Don't consider datafiles assigned to policy
                    System.Collections.Generic.IEnumerable<string> addedKeys = System.Linq.Enumerable.Except(System.Linq.Enumerable.Except(dataFiles.Keys, dataFilesLoaded.Keys), 
                        BlankPolicyMatchedDataFiles);
                    // Example: baseline {}, current {C: B1}, C not set from policy gives C ->
                    // "<type string> -> B1". If C was added with fromPolicy true, nothing is
                    // logged for it.
                    foreach (var key in addedKeys)
                    {
                        if (!auditTrailLogs.ContainsKey(key))
                        {
                            auditTrailLogs.Add(key, new System.Collections.Generic.HashSet<string>());
                        }
                        auditTrailLogs[key].Add(string.Format("{0} -> {1}", sampleType, dataFiles[key]));
                    }

                    // Files present in both maps are candidates for a change. Only those whose
                    // blank ID text differs are logged.
                    System.Collections.Generic.IEnumerable<string> changedKeys = System.Linq.Enumerable.Intersect(dataFiles.Keys, dataFilesLoaded.Keys);
                    foreach (var key in changedKeys)
                    {
                        // An ordinal string comparison, so a change in letter case alone counts as
                        // a change.
                        if (dataFilesLoaded[key] != dataFiles[key])
                        {
                            if (!auditTrailLogs.ContainsKey(key))
                            {
                                auditTrailLogs.Add(key, new System.Collections.Generic.HashSet<string>());
                            }
                            auditTrailLogs[key].Add(string.Format("{0} -> {1}", dataFilesLoaded[key], dataFiles[key]));
                        }
                    }
                }
            }

            /// <summary>
            /// Replaces the policy set and the data file map with new empty ones. Only when
            /// clearAuditData is true does it also null their snapshots.
            /// </summary>
            private void InitializeBlankIdPolicy(bool clearAuditData) {
                BlankIdPolicy = new System.Collections.Generic.HashSet<InsightParam.QuantBlankItem>();
                BlankDataFiles = new System.Collections.Generic.Dictionary<string, string>();

                if (clearAuditData)
                {
                    BlankIdPolicyLoaded = null;
                    BlankDataFilesLoaded = null;
                }
            }

            /// <summary>
            /// Mirror of InitializeBlankIdPolicy for the control policy, its data file map and
            /// their snapshots.
            /// </summary>
            private void InitializeControlIdPolicy(bool clearAuditData)
            {
                ControlIdPolicy = new System.Collections.Generic.HashSet<InsightParam.QuantBlankItem>();
                ControlBlankDataFiles = new System.Collections.Generic.Dictionary<string, string>();

                if (clearAuditData)
                {
                    ControlIdPolicyLoaded = null;
                    ControlBlankDataFilesLoaded = null;
                }
            }

            /// <summary>
            /// Copies all four live collections at once, which also makes the null guard in
            /// OnGetCurrentAuditTrailList pass from then on.
            /// </summary>
            private void InitializeAuditTrailData()
            {
                BlankIdPolicyLoaded = CopySampleTypes(BlankIdPolicy);
                ControlIdPolicyLoaded = CopySampleTypes(ControlIdPolicy);
                BlankDataFilesLoaded = CopyDataFiles(BlankDataFiles);
                ControlBlankDataFilesLoaded = CopyDataFiles(ControlBlankDataFiles);
            }

            /// <summary>
            /// Writes nothing for an empty set, so no empty policy element ever appears in the
            /// output.
            /// </summary>
            private void WriteSampleTypes(System.Collections.Generic.HashSet<InsightParam.QuantBlankItem> policyItems, string policyName) {
                if (policyItems.Count == 0) { return; }
                _parentInsightObj.ProjectWriter.WriteStartElement(policyName);

                // Only the first item's Source is written. On reload, every entry in the element
                // takes that one source.
                BlankIdSource source = System.Linq.Enumerable.First(policyItems).Source;
                // A Source value outside these three cases writes no Source element, and loading
                // then treats the policy as Datafile.
                switch (source)
                {
                    case BlankIdSource.Datafile:
                        _parentInsightObj.ProjectWriter.WriteElementString(SourceTag, DatafileTag);
                        break;
                    case BlankIdSource.SampleId:
                        _parentInsightObj.ProjectWriter.WriteElementString(SourceTag, SampleIDTag);
                        break;
                    case BlankIdSource.SampleName:
                        _parentInsightObj.ProjectWriter.WriteElementString(SourceTag, SampleNameTag);
                        break;
                }
                _parentInsightObj.ProjectWriter.WriteStartElement(BlanksTag);
                // Each entry is written as Blank with Name and Value children, in set enumeration
                // order.
                foreach (InsightParam.QuantBlankItem pair in policyItems)
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(BlankTag);
                    _parentInsightObj.ProjectWriter.WriteElementString(NameTag, pair.Name);
                    _parentInsightObj.ProjectWriter.WriteElementString(ValueTag, pair.Value);
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
                _parentInsightObj.ProjectWriter.WriteEndElement();

                _parentInsightObj.ProjectWriter.WriteEndElement();
            }

            /// <summary>
            /// Reads each datafile_name element under the given group into the map, with the text
            /// as the key and the blank_type attribute as the value. A missing group adds nothing.
            /// </summary>
            private void LoadDataFilesSettings(System.Xml.XmlNode parentNode, string xmlTag, System.Collections.Generic.Dictionary<string, string> dataFiles) {
                System.Xml.XmlNode node = parentNode.SelectSingleNode(xmlTag);
                if (null != node)
                {
                    System.Xml.XmlNodeList dataFileNodes = node.SelectNodes(DataFileNameTag);
                    foreach(System.Xml.XmlNode dataFileNode in dataFileNodes)
                    {
                        // Adding a file name that is already in the map throws ArgumentException,
                        // which aborts the rest of OnLoadData.
                        dataFiles.Add(
                            dataFileNode.InnerText, 
                            dataFileNode.Attributes.GetNamedItem(DataFilesBlankType).Value);
                    }
                }
            }

            /// <summary>
            /// Writes the group element and one child per map entry. Each blank ID goes in the
            /// attribute and each file name in the element text.
            /// </summary>
            private void WriteBlankDataFilesSettings(string blankDataFilesTag, System.Collections.Generic.Dictionary<string, string> blankDataFiles)
            {
                _parentInsightObj.ProjectWriter.WriteStartElement(blankDataFilesTag);

                foreach (var file in blankDataFiles) {
                    _parentInsightObj.ProjectWriter.WriteStartElement(DataFileNameTag);
                    _parentInsightObj.ProjectWriter.WriteAttributeString(DataFilesBlankType, file.Value);
                    // WriteString lets the writer escape special characters in the file name, and
                    // InnerText on load returns the unescaped text.
                    _parentInsightObj.ProjectWriter.WriteString(file.Key);
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
                _parentInsightObj.ProjectWriter.WriteEndElement();
            }

            /// <summary>
            /// Ignores blank file names, blank IDs and a null map. Otherwise it inserts or
            /// overwrites the mapping and updates the policy-match record.
            /// </summary>
            private void AddBlankDataFile(string dataFile, string blankId, bool fromPolicy, System.Collections.Generic.Dictionary<string, string> fileList)
            {
                // Whitespace-only input is rejected along with null and empty, so no mapping is
                // stored for it.
                if (string.IsNullOrWhiteSpace(dataFile) || string.IsNullOrWhiteSpace(blankId) || null == (fileList))
                {
                    return;
                }

                //
                // Add or update the blank string
                //
                if (!fileList.ContainsKey(dataFile))
                {
                    // A new file name gets its blank ID, and an existing one has its blank ID
                    // replaced; a file never maps to two IDs.
                    fileList.Add(dataFile, blankId);
                }
                else
                {
                    fileList[dataFile] = blankId;
                }

                //
                // Remove by key, in case of duplicates
                // Add for auditing
                // 
                BlankPolicyMatchedDataFiles.Remove(dataFile);
                // Only a mapping made from policy is recorded. A later manual assignment of the
                // same file removes the record, so its addition shows up in the audit trail again.
                if (fromPolicy)
                {
                    BlankPolicyMatchedDataFiles.Add(dataFile);
                }
            }
            #endregion
        }

        public partial class ScreeningParametersObject : InsightObjectComponent
        {
            /// <summary>
            /// Holds six screening settings with defaults, their load-time snapshot for auditing,
            /// and their XML reading and writing under screening_parameters.
            /// </summary>
            const string ScreeningParametersTag = "screening_parameters";

            const string ScreeningFileTag = "screening_file";
            const string UseCompoundTableTag = "use_compound_table";
            const string DefaultMzTolTag = "default_mz_tol";
            const string DefaultRtTolTag = "default_rt_tol";
            const string DefaultRITolTag = "default_ri_tol";
            const string IonsAboveBasePeakPercentTag = "ions_above_base_peak_percent";

            /// <summary>
            /// Values applied by Initialize. They stay in place for projects whose version has no
            /// screening section.
            /// </summary>
            const string DefaultScreeningFile = "";
            const bool DefaultUseCompoundTable = false;
            const double DefaultDefaultMzTol = 0.5;
            const double DefaultDefaultRtTol = 0.5;
            const int DefaultDefaultRITol = 10;
            const int DefaultIonsAboveBasePeakPercent = 10;

            /// <summary>
            /// Parent used for GetNode, ProjectWriter, InsightObjectVersion and AddAuditTrailItem.
            /// </summary>
            private readonly InsightObject _parentInsightObj;

            /// <summary>
            /// Starts with default values and null snapshots, so auditing stays off until load or
            /// clear.
            /// </summary>
            internal ScreeningParametersObject(InsightObject insightObj)
            {
                Initialize(true);
                _parentInsightObj = insightObj;
            }

            /// <summary>
            /// A null source returns at once and leaves the current values as they are.
            /// copyAuditData true then snapshots the copied values as the baseline.
            /// </summary>
            private void Copy(ScreeningParametersObject rhs, bool copyAuditData)
            {
                if (null == rhs) { return; }

                ScreeningFile =                 rhs.ScreeningFile;
                UseCompoundTable =              rhs.UseCompoundTable;
                DefaultMzTol =                  rhs.DefaultMzTol;
                DefaultRtTol =                  rhs.DefaultRtTol;
                DefaultRITol =                  rhs.DefaultRITol;
                IonsAboveBasePeakPercent =      rhs.IonsAboveBasePeakPercent;

                if (copyAuditData)
                {
                    InitializeAuditTrailData();
                }
            }

            /// <summary>
            /// Sets every value to its default. With clearAuditData true it also nulls every
            /// snapshot, which switches auditing off.
            /// </summary>
            private void Initialize(bool clearAuditData)
            {
                ScreeningFile = DefaultScreeningFile;
                UseCompoundTable = DefaultUseCompoundTable;
                DefaultMzTol = DefaultDefaultMzTol;
                DefaultRtTol = DefaultDefaultRtTol;
                DefaultRITol = DefaultDefaultRITol;
                IonsAboveBasePeakPercent = DefaultIonsAboveBasePeakPercent;

                if (clearAuditData)
                {
                    ScreeningFileLoaded = null;
                    UseCompoundTableLoaded = null;
                    DefaultMzTolLoaded = null;
                    DefaultRtTolLoaded = null;
                    DefaultRITolLoaded = null;
                    IonsAboveBasePeakPercentLoaded = null;
                }
            }

            /// <summary>
            /// Private setters, so values change only through the Set methods, Copy, Initialize and
            /// the loaders.
            /// </summary>
            public string ScreeningFile { get; private set; }
            public bool UseCompoundTable { get; private set; }
            public double DefaultMzTol { get; private set; }
            public double DefaultRtTol { get; private set; }
            public int DefaultRITol { get; private set; }
            public int IonsAboveBasePeakPercent { get; private set; }

            /// <summary>
            /// Nullable snapshots; null means no baseline has been taken.
            /// </summary>
            private string ScreeningFileLoaded { get; set; }
            private bool? UseCompoundTableLoaded { get; set; }
            private double? DefaultMzTolLoaded { get; set; }
            private double? DefaultRtTolLoaded { get; set; }
            private int? DefaultRITolLoaded { get; set; }
            private int? IonsAboveBasePeakPercentLoaded { get; set; }

            /// <summary>
            /// Resets to defaults and then copies, keeping the snapshots, so the copied values are
            /// later compared with the loaded ones. A null argument leaves plain defaults.
            /// </summary>
            public void SetScreeningParameters(ScreeningParametersObject screeningparams)
            {
                Initialize(false);
                Copy(screeningparams, false);
            }
            
            /// <summary>
            /// The setters store values as given, with no range or null checking.
            /// </summary>
            public void SetScreeningFile(string screeningFile) {
                ScreeningFile = screeningFile;
            }

            public void SetUseCompoundTable(bool useCompoundTable) {
                UseCompoundTable = useCompoundTable;
            }

            public void SetDefaultMzTol(double defaultMzTol)
            {
                DefaultMzTol = defaultMzTol;
            }

            public void SetDefaultRtTol(double defaultRtTol)
            {
                DefaultRtTol = defaultRtTol;
            }

            public void SetDefaultRiTol(int defaultRiTol)
            {
                DefaultRITol = defaultRiTol;
            }

            public void SetIonsAboveBasePeakPercent(int ionsAboveBasePeakPercent)
            {
                IonsAboveBasePeakPercent = ionsAboveBasePeakPercent;
            }

            /// <summary>
            /// Restores defaults but keeps the snapshot, so each setting that differs from the
            /// loaded value is still audited.
            /// </summary>
            public void SetDefaults()
            {
                Initialize(false);
            }

            /// <summary>
            /// Resets with snapshots cleared, then loads each setting in turn. The first one that
            /// fails stops the load with a FormatException.
            /// </summary>
            internal override void OnLoadData(bool createAuditData)
            {
                Initialize(true);

                // Each loader returns true without reading anything for InsightObjectVersion 2 or
                // below, so older projects keep the defaults.
                if (!LoadScreeningFile()) { throw new System.FormatException("ScreeningParametersObject:OnLoadData() LoadScreeningFile failed."); }
                if (!LoadUseCompoundTable()) { throw new System.FormatException("ScreeningParametersObject:OnLoadData() LoadUseCompoundTable failed."); }
                if (!LoadDefaultMzTol()) { throw new System.FormatException("ScreeningParametersObject:OnLoadData() LoadDefaultMzTol failed."); }
                if (!LoadDefaultRtTol()) { throw new System.FormatException("ScreeningParametersObject:OnLoadData() LoadDefaultRtTol failed."); }
                if (!LoadDefaultRITol()) { throw new System.FormatException("ScreeningParametersObject:OnLoadData() LoadDefaultRITol failed."); }
                if (!LoadIonsAboveBasePeakPercent()) { throw new System.FormatException("ScreeningParametersObject:OnLoadData() LoadIonsAboveBasePeakPercent failed."); }

                // The snapshot is taken after every value loads, so the baseline matches the file.
                if (createAuditData)
                {
                    InitializeAuditTrailData();
                }
            }

            /// <summary>
            /// Copies each live value into its nullable snapshot, which makes all six non-null
            /// together.
            /// </summary>
            private void InitializeAuditTrailData()
            {
                ScreeningFileLoaded = ScreeningFile;
                UseCompoundTableLoaded = UseCompoundTable;
                DefaultMzTolLoaded = DefaultMzTol;
                DefaultRtTolLoaded = DefaultRtTol;
                DefaultRITolLoaded = DefaultRITol;
                IonsAboveBasePeakPercentLoaded = IonsAboveBasePeakPercent;
            }

            /// <summary>
            /// Writes the six settings as child elements, using invariant culture for numbers and
            /// booleans so the loaders can parse them back.
            /// </summary>
            internal override void OnGetData()
            {
                if (!string.IsNullOrEmpty(ScreeningParametersTag))
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(ScreeningParametersTag);
                    // The file name is escaped before writing, and LoadScreeningFile unescapes it
                    // after reading.
                    _parentInsightObj.ProjectWriter.WriteElementString(ScreeningFileTag, ScreeningFile.EscapeTextForXML());

                    // bool.ToString writes "True" or "False", which bool.TryParse in
                    // LoadUseCompoundTable accepts.
                    _parentInsightObj.ProjectWriter.WriteElementString(UseCompoundTableTag, UseCompoundTable.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(DefaultMzTolTag, DefaultMzTol.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(DefaultRtTolTag, DefaultRtTol.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(DefaultRITolTag, DefaultRITol.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(IonsAboveBasePeakPercentTag, IonsAboveBasePeakPercent.ToString(System.Globalization.CultureInfo.InvariantCulture));
                   
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            /// <summary>
            /// Compares each live value with its snapshot and posts one audit item per changed
            /// setting, as "old -&gt; new".
            /// </summary>
            internal override void OnGetCurrentAuditTrailList()
            {
                // All six snapshots must be set, which happens only together in
                // InitializeAuditTrailData.
                if (
                    null != ScreeningFileLoaded &&
                    null != UseCompoundTableLoaded &&
                    null != DefaultMzTolLoaded &&
                    null != DefaultRtTolLoaded &&
                    null != DefaultRITolLoaded &&
                    null != IonsAboveBasePeakPercentLoaded)
                {
                    // An ordinal string comparison of the file names, so a change in letter case
                    // alone is logged.
                    if (ScreeningFileLoaded != ScreeningFile)
                    {
                        string detail = string.Format("{0} -> {1}", ScreeningFileLoaded, ScreeningFile);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId, 
                            InsightParam.InsightResource.ScreeningParametersSectionId, 
                            InsightParam.InsightResource.ScreeningFileId, 
                            detail);
                    }

                    // The flag is shown with the On or Off resource strings rather than True or
                    // False.
                    if (UseCompoundTableLoaded != UseCompoundTable)
                    {
                        string detail = string.Format("{0} -> {1}",
                            UseCompoundTableLoaded.Value ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString,
                            UseCompoundTable ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.ScreeningParametersSectionId,
                            InsightParam.InsightResource.UseCompoundTableId,
                            detail);
                    }

                    // The tolerances go through Generic.Tool.CompareDouble, with 4 as its third
                    // argument, instead of an equality test; any nonzero result is logged as a
                    // change.
                    if (Calvetix.LabSolutions.IO.Generic.Tool.CompareDouble(DefaultMzTolLoaded.Value, DefaultMzTol, 4) != 0)
                    {
                        // The detail text formats the doubles with the current culture, unlike the
                        // invariant culture used in the XML.
                        string detail = string.Format("{0} -> {1}", DefaultMzTolLoaded.Value, DefaultMzTol);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId, 
                            InsightParam.InsightResource.ScreeningParametersSectionId, 
                            InsightParam.InsightResource.DefaultMzTolId, 
                            detail);
                    }

                    if (Calvetix.LabSolutions.IO.Generic.Tool.CompareDouble(DefaultRtTolLoaded.Value, DefaultRtTol, 4) != 0)
                    {
                        string detail = string.Format("{0} -> {1}", DefaultRtTolLoaded.Value, DefaultRtTol);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId, 
                            InsightParam.InsightResource.ScreeningParametersSectionId, 
                            InsightParam.InsightResource.DefaultRtTolId, 
                            detail);
                    }

                    // The snapshot is known to be non-null here, so this compares the two
                    // integers. For example, 10 then 15 logs "10 -> 15".
                    if (DefaultRITolLoaded != DefaultRITol)
                    {
                        string detail = string.Format("{0} -> {1}", DefaultRITolLoaded.Value, DefaultRITol);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId, 
                            InsightParam.InsightResource.ScreeningParametersSectionId, 
                            InsightParam.InsightResource.DefaultRITolId, 
                            detail);
                    }

                    if (IonsAboveBasePeakPercentLoaded != IonsAboveBasePeakPercent)
                    {
                        string detail = string.Format("{0} -> {1}", IonsAboveBasePeakPercentLoaded.Value, IonsAboveBasePeakPercent);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId, 
                            InsightParam.InsightResource.ScreeningParametersSectionId, 
                            InsightParam.InsightResource.IonsAboveBasePeakPercentId, 
                            detail);
                    }
                    
                }
            }

            /// <summary>
            /// Makes the current values the new baseline, so only changes after this call are
            /// audited.
            /// </summary>
            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                InitializeAuditTrailData();
            }

            /// <summary>
            /// Restores defaults and nulls the snapshots, so a closed object reports no audit
            /// changes.
            /// </summary>
            internal override void OnClose()
            {
                Initialize(true);
            }

            /// <summary>
            /// Returns false only when the project version is above 2 and the screening_file node
            /// is missing; that false makes OnLoadData throw.
            /// </summary>
            private bool LoadScreeningFile()
            {
                bool retVal = false;
                // Versions 2 and below have no screening section, so the default value stays.
                if (_parentInsightObj.InsightObjectVersion > 2)
                {
                    System.Xml.XmlNode node = _parentInsightObj.GetNode(ScreeningParametersObject.ScreeningParametersTag + "/" + ScreeningParametersObject.ScreeningFileTag);
                    if (null != node)
                    {
                        // Unescaping undoes the EscapeTextForXML step applied in OnGetData.
                        ScreeningFile = node.InnerText.UnescapeTextForXML();
                        retVal = true;
                    }
                }
                else
                {
                    retVal = true; // Property does not exist in this version
                }
                return retVal;
            }

            /// <summary>
            /// Returns false when the node is missing or its text is not a boolean; "True" or
            /// "False" in any letter case parses.
            /// </summary>
            private bool LoadUseCompoundTable()
            {
                bool retVal = false;
                if (_parentInsightObj.InsightObjectVersion > 2)
                {
                    System.Xml.XmlNode node = _parentInsightObj.GetNode(ScreeningParametersObject.ScreeningParametersTag + "/" + ScreeningParametersObject.UseCompoundTableTag);

                    bool val;
                    if (null != node && bool.TryParse(node.InnerXml, out val))
                    {
                        UseCompoundTable = val;
                        retVal = true;
                    }
                }
                else
                {
                    retVal = true; // Property does not exist in this version
                }
                return retVal;
            }

            /// <summary>
            /// Parses with invariant culture and Float style, so "0.5" reads as 0.5 whatever the
            /// machine locale. A missing or bad value returns false.
            /// </summary>
            private bool LoadDefaultMzTol()
            {
                bool retVal = false;
                if (_parentInsightObj.InsightObjectVersion > 2)
                {
                    System.Xml.XmlNode node = _parentInsightObj.GetNode(ScreeningParametersObject.ScreeningParametersTag + "/" + ScreeningParametersObject.DefaultMzTolTag);

                    double val;
                    if (null != node && double.TryParse(node.InnerXml, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out val))
                    {
                        DefaultMzTol = val;
                        retVal = true;
                    }
                }
                else
                {
                    retVal = true; // Property does not exist in this version
                }
                return retVal;
            }

            /// <summary>
            /// Same parsing rules as the mass tolerance, applied to the retention time tolerance
            /// node.
            /// </summary>
            private bool LoadDefaultRtTol()
            {
                bool retVal = false;
                if (_parentInsightObj.InsightObjectVersion > 2)
                {
                    System.Xml.XmlNode node = _parentInsightObj.GetNode(ScreeningParametersObject.ScreeningParametersTag + "/" + ScreeningParametersObject.DefaultRtTolTag);

                    double val;
                    if (null != node && double.TryParse(node.InnerXml, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out val))
                    {
                        DefaultRtTol = val;
                        retVal = true;
                    }
                }
                else
                {
                    retVal = true; // Property does not exist in this version
                }
                return retVal;
            }

            /// <summary>
            /// Parses the node text as an integer; a missing node or text that is not an integer
            /// returns false, and OnLoadData then throws.
            /// </summary>
            private bool LoadDefaultRITol()
            {
                bool retVal = false;
                if (_parentInsightObj.InsightObjectVersion > 2)
                {
                    System.Xml.XmlNode node = _parentInsightObj.GetNode(ScreeningParametersObject.ScreeningParametersTag + "/" + ScreeningParametersObject.DefaultRITolTag);

                    int val;
                    if (null != node && int.TryParse(node.InnerXml, out val))
                    {
                        DefaultRITol = val;
                        retVal = true;
                    }
                }
                else
                {
                    retVal = true; // Property does not exist in this version
                }
                return retVal;
            }
        }
    }
}
