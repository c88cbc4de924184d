/*
 * Stores the per-sample results of an Insight project, keyed by rooted sample file path, and reads
 * and writes them as XML through the parent InsightObject. SampleResultsObject keeps a dictionary
 * from path to SampleResultObject. It loads the sample_result children of the sample_results node
 * when the project version is above 2, and writes them back in the same shape through
 * ProjectWriter. Each SampleResultObject holds a result type, status flags, an attached data
 * object and a one-based list of qualitative results, of which only GCMS ones can be created,
 * loaded or saved. Both classes reset their state through Initialize on construction, load and
 * close, and both throw when asked for audit-trail data.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject : InsightStorage
    {
        /// <summary>
        /// Holds one result per sample, keyed by the rooted file path exactly as given; lookups are
        /// case-sensitive on the key.
        /// </summary>
        internal class SampleResultsObject : InsightObjectComponent
        {
            #region Internal Methods

            /// <summary>
            /// Initialize runs first so the dictionary exists before any add or lookup. The parent
            /// is kept for its version number, its node lookup and its ProjectWriter.
            /// </summary>
            internal SampleResultsObject(InsightObject insightObj)
            {
                Initialize();
                _parentInsightObj = insightObj;
            }

            /// <summary>
            /// Counts entries in the dictionary, so paths that differ only in letter case count as
            /// separate results.
            /// </summary>
            internal int Count
            {
                get { return SampleResultList.Count; }
            }

            /// <summary>
            /// Checks run in order: relative path, then logical path (both ArgumentException), then
            /// an exact duplicate key (InvalidOperationException). So C:\a\S1.qgd can be added
            /// beside C:\a\s1.qgd, since the key comparison is case-sensitive.
            /// </summary>
            internal SampleResultObject AddSampleResult(string sampleFilePath, SampleResultObject.ResultType sampleResultType = SampleResultObject.ResultType.GCMS, IO.Data.DataObject dataObj = null)
            {
                // Keys must be rooted physical paths so that UpdateSampleResultPath can match them
                // by file name and re-key them.
                if (!System.IO.Path.IsPathRooted(sampleFilePath))
                {
                    throw new System.ArgumentException(string.Format("A simple sample filename has been passed in ({0}). A rooted filename is required.", sampleFilePath));
                }

                if (Tool.IsLogicalPath(sampleFilePath))
                {
                    throw new System.ArgumentException(string.Format("A logical sample file path has been passed in ({0}). A simple filename is required.", sampleFilePath));
                }

                if (SampleResultList.ContainsKey(sampleFilePath))
                {
                    throw new System.InvalidOperationException(string.Format("The sample filename: {0} matches an existing item in SampleResultList.", sampleFilePath));
                }

                // The chained constructor first resets the object, so the new result starts with
                // NoFlags and an empty qualitative list.
                var newSampleResult = new SampleResultObject(_parentInsightObj, sampleFilePath, sampleResultType);
                SampleResultList.Add(sampleFilePath, newSampleResult);

                // The new entry is read back from the list so the returned object is the one
                // stored under that key.
                var result = SampleResultList[sampleFilePath];
                // A null dataObj clears any data object, since SetDataObject always overwrites it.
                result.SetDataObject(dataObj);

                return result;
            }

            /// <summary>
            /// Uses the same path checks as AddSampleResult. A path that is not stored exactly as
            /// given throws ObjectNotFoundException, so nothing is removed silently.
            /// </summary>
            internal void DeleteSampleResult(string sampleFilePath)
            {
                if (!System.IO.Path.IsPathRooted(sampleFilePath))
                {
                    throw new System.ArgumentException(string.Format("A simple sample filename has been passed in ({0}). A rooted filename is required.", sampleFilePath));
                }

                if (Tool.IsLogicalPath(sampleFilePath))
                {
                    throw new System.ArgumentException(string.Format("A logical sample file path has been passed in ({0}). A simple filename is required.", sampleFilePath));
                }

                // On success FindSampleResult returns the same string it was given, so the removal
                // below uses the caller's path as the key.
                string foundSampleFilePath = string.Empty;
                var foundSampleResult = FindSampleResult(
                    sampleFilePath,
                    out foundSampleFilePath);
                if (!foundSampleResult)
                {
                    throw new System.Data.ObjectNotFoundException(string.Format("The sample file : {0} does not match any items in SampleResultList.", sampleFilePath));
                }

                SampleResultList.Remove(foundSampleFilePath);
            }

            /// <summary>
            /// Only the in-memory dictionary is emptied. The saved XML changes only when OnGetData
            /// writes again.
            /// </summary>
            internal void ClearSampleResults()
            {
                SampleResultList.Clear();
            }

            /// <summary>
            /// Looking a result up also replaces its data object, and passing none sets it to null.
            /// </summary>
            internal SampleResultObject GetSampleResult(string sampleFilePath, IO.Data.DataObject dataObj = null)
            {
                if (!System.IO.Path.IsPathRooted(sampleFilePath))
                {
                    throw new System.ArgumentException(string.Format("A simple sample filename has been passed in ({0}). A rooted filename is required.", sampleFilePath));
                }

                if (Tool.IsLogicalPath(sampleFilePath))
                {
                    throw new System.ArgumentException(string.Format("A logical sample file path has been passed in ({0}). A simple filename is required.", sampleFilePath));
                }

                // The lookup is exact and case-sensitive, unlike the file-name match in
                // UpdateSampleResultPath.
                string foundSampleFilePath = string.Empty;
                var foundSampleResult = FindSampleResult(
                    sampleFilePath,
                    out foundSampleFilePath);
                if (!foundSampleResult)
                {
                    throw new System.Data.ObjectNotFoundException(string.Format("The sample file : {0} does not match any items in SampleResultList.", sampleFilePath));
                }

                var sampleResult = SampleResultList[foundSampleFilePath];
                // This overwrites whatever data object an earlier caller attached.
                sampleResult.SetDataObject(dataObj);
                return sampleResult;
            }
            #endregion

            #region Private methods

            /// <summary>
            /// Looks only for an exact dictionary key. On a miss it returns false and sets the out
            /// value to an empty string, and callers turn that into ObjectNotFoundException.
            /// </summary>
            private bool FindSampleResult(string sampleFilePath, out string foundSampleFilePath)
            {
                foundSampleFilePath = string.Empty;

                if (SampleResultList.ContainsKey(sampleFilePath))
                {
                    foundSampleFilePath = sampleFilePath;
                    return true;
                }

                return false;
            }

            #endregion

            #region Private Members

            /// <summary>
            /// The owning project, used for its version, its XML nodes and its writer. It is never
            /// reassigned after construction.
            /// </summary>
            private readonly InsightObject _parentInsightObj = null;
            /// <summary>
            /// Name of the container element written by OnGetData and looked up again on load.
            /// </summary>
            private const string SampleResultsTag = "sample_results";
            #endregion

            #region Internal/Protected Methods

            /// <summary>
            /// Sample results are stored only when the project version is above 2; older projects
            /// load with an empty list.
            /// </summary>
            internal override void OnLoadData( bool createAuditData )
            {
                // Replaces the dictionary before reading, so a reload never merges with results
                // already in memory.
                Initialize();

                if (_parentInsightObj.InsightObjectVersion > 2)
                {
                    // When the project has no sample_results node, the list stays empty and no
                    // error is raised.
                    var sampleResultsNode = _parentInsightObj.GetNode(SampleResultsTag);
                    if (sampleResultsNode != null)
                    {
                        // The relative name selects only direct sample_result children of the
                        // container node.
                        var nodeList = sampleResultsNode.SelectNodes(SampleResultObject.SampleResultTag);
                        foreach (System.Xml.XmlNode node in nodeList)
                        {
                            if (node != null)
                            {
                                // OnLoadData resets the new object, then LoadDataFromNode fills
                                // it. The dictionary key comes from the path read from the node,
                                // not from the node's position.
                                var newSampleResult = new SampleResultObject(_parentInsightObj);
                                newSampleResult.OnLoadData(createAuditData);
                                newSampleResult.LoadDataFromNode(node);
                                // A duplicate sample_file_path in the file makes Add throw and
                                // stops the load.
                                SampleResultList.Add(newSampleResult.SampleFilePath, newSampleResult);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Writes a sample_results element with one child per stored result, in the order the
            /// dictionary enumerates them. An empty dictionary still produces an empty container
            /// element.
            /// </summary>
            internal override void OnGetData()
            {
                if (!string.IsNullOrEmpty(SampleResultsTag))
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(SampleResultsTag);

                    foreach (var sampleResult in SampleResultList)
                    {
                        sampleResult.Value.OnGetData();
                    }

                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            /// <summary>
            /// Any caller that invokes this gets NotImplementedException, because these results
            /// carry no audit data.
            /// </summary>
            internal override void OnGetCurrentAuditTrailList()
            {
                throw new System.NotImplementedException("Sample results information is not included in the audit trail.");
            }

            /// <summary>
            /// Throws for the same reason as OnGetCurrentAuditTrailList.
            /// </summary>
            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                throw new System.NotImplementedException("Sample results information is not included in the audit trail.");
            }

            /// <summary>
            /// Closing discards every stored result by giving the object a fresh dictionary.
            /// </summary>
            internal override void OnClose()
            {
                Initialize();
            }

            #endregion

            #region Private Methods

            /// <summary>
            /// Assigns a new dictionary rather than clearing the old one, so the previous entries
            /// are simply dropped.
            /// </summary>
            private void Initialize()
            {
                SampleResultList = new Dictionary<string, SampleResultObject>();
            }

            /// <summary>
            /// Private, so every change goes through the add, delete, clear, re-key and load
            /// methods above.
            /// </summary>
            private Dictionary<string, SampleResultObject> SampleResultList { get; set; }

            #endregion

            /// <summary>
            /// Re-keys a result when its data file is found at another folder, matching by file
            /// name without case. For stored C:\a\s1.qgd and new D:\b\S1.qgd, one match moves the
            /// entry to the new key.
            /// </summary>
            internal void UpdateSampleResultPath(string dataFileFullPath)
            {
                // Compares only the file-name parts and ignores case. The query is deferred and
                // runs again for Count and First. Example: with C:\a\s1.qgd and C:\c\S1.QGD
                // stored, D:\b\s1.qgd finds two matches and throws.
                var matchesSimpleFilename = from x in SampleResultList where String.Compare(Path.GetFileName(x.Key), Path.GetFileName(dataFileFullPath), true) == 0 select x;
                var numMatches = matchesSimpleFilename.Count();
                if (1 == numMatches)
                {
                    var matchingResult = matchesSimpleFilename.First();
                    // This comparison is case-sensitive, so a path differing only in case is also
                    // re-keyed.
                    if (String.Compare(matchingResult.Key, dataFileFullPath) != 0)
                    {
                        // The result is kept in a local before Remove, so the same object is
                        // re-added under the new key and its qualitative results and flags
                        // survive.
                        var sampleResult = matchingResult.Value;
                        SampleResultList.Remove(matchingResult.Key);
                        // Updating the stored path keeps the object in step with its new key, and
                        // the next OnGetData writes the new path.
                        sampleResult.SampleFilePath = dataFileFullPath;
                        SampleResultList.Add(dataFileFullPath, sampleResult);
                    }
                }

                // More than one stored result with the same file name is ambiguous and throws;
                // zero matches does nothing.
                if (1 < numMatches)
                {
                    throw new System.InvalidOperationException(string.Format("The sample filename : {0} matches more than one item in SampleResultList.", Path.GetFileName(dataFileFullPath)));
                }
            }
        }

        /// <summary>
        /// One sample's result. The class is public, but its members are internal apart from the
        /// flags enum.
        /// </summary>
        public class SampleResultObject : InsightObjectComponent
        {
            #region Internal Methods

            /// <summary>
            /// Saved as its integer value, which by enum default is 0 for GCMS and 1 for LCMS.
            /// </summary>
            internal enum ResultType
            {
                GCMS,
                LCMS
            }

            /// <summary>
            /// Bit values are written to the file as an integer, so existing values must not be
            /// renumbered.
            /// </summary>
            [Flags]
            public enum SampleStatusFlags
            {
                /// <summary>
                /// Flags combine bitwise. For example, Selected | OutOfDate is 0x05 and is saved as
                /// the text 5.
                /// </summary>
                NoFlags = 0x00,
                Selected = 0x01,
                Hidden = 0x02,
                OutOfDate = 0x04,
                DeconvolutionPerformed = 0x08,
                IntegrationPerformed = 0x10,
                HideUncheckedResults = 0x20
            }

            /// <summary>
            /// Used by the loader. The path stays empty and the type stays GCMS until
            /// LoadDataFromNode fills them.
            /// </summary>
            internal SampleResultObject(InsightObject insightObj)
            {
                Initialize();
                _parentInsightObj = insightObj;
            }

            /// <summary>
            /// this(insightObj) runs Initialize first, so the path and type set here are not
            /// overwritten. The flags start as NoFlags.
            /// </summary>
            internal SampleResultObject(InsightObject insightObj, string sampleFilePath, ResultType sampleResultType) : this(insightObj)
            {
                SampleFilePath = sampleFilePath;
                SampleResultType = sampleResultType;
            }

            /// <summary>
            /// Changing this directly does not re-key the owning dictionary. UpdateSampleResultPath
            /// removes the entry and re-adds it around this assignment.
            /// </summary>
            internal string SampleFilePath { get; set; }

            internal ResultType SampleResultType
            {
                get; private set;
            }

            /// <summary>
            /// Can be changed only through SetStatusFlags or by loading from XML.
            /// </summary>
            internal SampleStatusFlags StatusFlags
            {
                get; private set;
            }

            /// <summary>
            /// Also the highest valid one-based index for GetQualitativeResult and
            /// DeleteQualitativeResult.
            /// </summary>
            internal int QualitativeResultCount
            {
                get
                {
                    return QualitativeResultList.Count;
                }
            }

            /// <summary>
            /// Only GCMS results can be added; an LCMS sample always throws here.
            /// </summary>
            internal QualitativeResultObject AddQualitativeResult(
                GCMSQualitativeResultObject.PeakType peaksType,
                float retentionIndex,
                double area,
                double height,
                int basePeakMz,
                int basePeakInt,
                int rt,
                int peakStart,
                int peakEnd,
                double startHeight,
                double endHeight,
                short segment,
                short eventNo)
            {
                // The type is checked before anything is built, so an LCMS or unknown type throws
                // and leaves the list unchanged.
                QualitativeResultObject newQualitativeResult;
                switch (SampleResultType)
                {
                    case ResultType.GCMS:
                        newQualitativeResult = new GCMSQualitativeResultObject(_parentInsightObj, this, peaksType, retentionIndex, area, height, basePeakMz, basePeakInt, rt, peakStart, peakEnd, startHeight, endHeight, segment, eventNo);
                        break;
                    case ResultType.LCMS:
                        throw new System.NotImplementedException("LCMS qualitative results are not supported in InsightObject.SampleResultObject.");
                    default:
                        throw new System.NotImplementedException("Unsupported result type.");
                }

                // New results are appended, so each one's one-based index equals the count after
                // the add.
                QualitativeResultList.Add(newQualitativeResult);
                // Last() returns the object just appended, as List.Add always appends at the end.
                return QualitativeResultList.Last();
            }

            /// <summary>
            /// Same type dispatch as the first overload. This one builds the GCMS result from a
            /// retention index, a retention time, a list of m/z values, peak bounds, a segment and
            /// an event number.
            /// </summary>
            internal QualitativeResultObject AddQualitativeResult(
                float retentionIndex,
                int rt,
                List<int> mz,
                int peakStart,
                int peakEnd,
                short segment,
                short eventNo)
            {
                QualitativeResultObject newQualitativeResult;
                switch (SampleResultType)
                {
                    case ResultType.GCMS:
                        newQualitativeResult = new GCMSQualitativeResultObject(_parentInsightObj, this, retentionIndex, rt, mz, peakStart, peakEnd, segment, eventNo);
                        break;
                    case ResultType.LCMS:
                        throw new System.NotImplementedException("LCMS qualitative results are not supported in InsightObject.SampleResultObject.");
                    default:
                        throw new System.NotImplementedException("Unsupported result type.");
                }

                // Appends, so the result's index becomes the new QualitativeResultCount.
                QualitativeResultList.Add(newQualitativeResult);
                return QualitativeResultList.Last();
            }

            /// <summary>
            /// Third overload, building the GCMS result from a retention index, spectrum
            /// information text, a MassSpectrumObject and a retention time.
            /// </summary>
            internal QualitativeResultObject AddQualitativeResult(
                float retentionIndex,
                string spectrumInformation,
                MassSpectrumObject spectrum,
                int rt)
            {
                QualitativeResultObject newQualitativeResult;
                switch (SampleResultType)
                {
                    case ResultType.GCMS:
                        newQualitativeResult = new GCMSQualitativeResultObject(_parentInsightObj, this, retentionIndex, spectrumInformation, spectrum, rt);
                        break;
                    case ResultType.LCMS:
                        throw new System.NotImplementedException("LCMS qualitative results are not supported in InsightObject.SampleResultObject.");
                    default:
                        throw new System.NotImplementedException("Unsupported result type.");
                }

                QualitativeResultList.Add(newQualitativeResult);
                return QualitativeResultList.Last();
            }

            /// <summary>
            /// Indexes are one-based: valid values run from 1 to QualitativeResultCount, and an
            /// empty list rejects every index.
            /// </summary>
            internal QualitativeResultObject GetQualitativeResult(int index)
            {
                // For example, with three results index 3 returns element 2 of the list, while 0
                // or 4 throws ArgumentOutOfRangeException.
                if (index < 1 || index > QualitativeResultCount)
                {
                    throw new System.ArgumentOutOfRangeException(string.Format("The index : {0} is outside of the valid index range ({1}, {2}).", index, 1, QualitativeResultCount));
                }

                return QualitativeResultList[index - 1];
            }

            /// <summary>
            /// Passing true empties the whole list, including manual and spectrum-only peaks.
            /// </summary>
            internal void ClearQualitativeResults(bool includeManuallyAdded)
            {
                if (includeManuallyAdded)
                {
                    QualitativeResultList.Clear();
                    return;
                }

                // These two peak types are the ones kept when includeManuallyAdded is false.
                var toRemoveList = new List<GCMSQualitativeResultObject.PeakType>()
                {
                    GCMSQualitativeResultObject.PeakType.AddedManual,
                    GCMSQualitativeResultObject.PeakType.AddedSpectrumOnly
                };
                // Keeps only GCMS results of the manual or spectrum-only peak types and removes
                // everything else, including results of other types.
                QualitativeResultList.RemoveAll(x => x as GCMSQualitativeResultObject == null
                    || !toRemoveList.Contains((x as GCMSQualitativeResultObject).PeaksType));
            }

            /// <summary>
            /// Uses the same one-based range check as GetQualitativeResult. Deleting index 2 of 4
            /// shifts the old 3 and 4 down to 2 and 3.
            /// </summary>
            internal void DeleteQualitativeResult(int index)
            {
                if (index < 1 || index > QualitativeResultCount)
                {
                    throw new System.ArgumentOutOfRangeException(string.Format("The index : {0} is outside of the valid index range ({1}, {2}).", index, 1, QualitativeResultCount));
                }

                QualitativeResultList.RemoveAt(index - 1);
            }
            #endregion

            #region Private Members
            /// <summary>
            /// Internal so the container can select sample_result nodes with it.
            /// </summary>
            internal const string SampleResultTag = "sample_result";
            private const string SampleResultTypeTag = "sample_result_type";
            private const string SampleFilePathTag = "sample_file_path";
            private const string QualitativeResultListTag = "qualitative_result_list";
            private const string StatusFlagsTag = "status_flags";
            /// <summary>
            /// The defaults that Initialize restores on construction, load and close.
            /// </summary>
            private const ResultType DefaultSampleResultType = ResultType.GCMS;
            private const SampleStatusFlags DefaultStatusFlags = SampleStatusFlags.NoFlags;
            private readonly InsightObject _parentInsightObj = null;
            /// <summary>
            /// Set only through SetDataObject here and never written to XML, so it is lost after a
            /// save and reload.
            /// </summary>
            internal IO.Data.DataObject _dataObj;
            private List<QualitativeResultObject> QualitativeResultList { get; set; }

            /// <summary>
            /// Reads the path, type and flags in that order and stops at the first failure. A
            /// missing qualitative_result_list leaves the list empty, so an LCMS sample without
            /// that element loads, but one with it throws.
            /// </summary>
            internal void LoadDataFromNode(
                System.Xml.XmlNode node)
            {
                // Resets all fields first, so a missing element below leaves defaults rather than
                // values from a previous load.
                Initialize();

                if (!LoadSampleFilePath(node))
                {
                    throw new System.FormatException("SampleResultObject:LoadDataFromNode() LoadSampleFilePath failed.");
                }

                if (!LoadSampleResultType(node))
                {
                    throw new System.FormatException("SampleResultObject:LoadDataFromNode() LoadSampleResultType failed.");
                }

                if (!LoadStatusFlags(node))
                {
                    // Each of these three elements is required; a missing or non-integer value
                    // fails the whole sample result.
                    throw new System.FormatException("GCMSQualitativeResultObject:LoadDataFromNode() LoadStatusFlags failed.");
                }

                // Children are looked up by element name, so the order in which OnGetData writes
                // them does not matter to this reader.
                var qualitativeResultListNode = node.SelectSingleNode(QualitativeResultListTag);
                if (qualitativeResultListNode != null)
                {
                    switch (SampleResultType)
                    {
                        case ResultType.GCMS:
                            // Only gcms_qualitative_result child nodes are read; other children of
                            // the list are ignored.
                            var gcmsQualitativeResultNodeList = qualitativeResultListNode.SelectNodes("gcms_qualitative_result");
                            foreach (System.Xml.XmlNode qualitativeResultNode in gcmsQualitativeResultNodeList)
                            {
                                if (qualitativeResultNode != null)
                                {
                                    // Each loaded result is given this sample as its owner,
                                    // matching results built by AddQualitativeResult.
                                    var newQualitativeResult = new GCMSQualitativeResultObject(_parentInsightObj, this);
                                    newQualitativeResult.LoadDataFromNode(qualitativeResultNode);
                                    QualitativeResultList.Add(newQualitativeResult);
                                }
                            }
                            break;
                        case ResultType.LCMS:
                            throw new System.NotImplementedException("LCMS qualitative results are not supported in InsightObject.SampleResultObject.");
                        default:
                            throw new System.NotImplementedException("Unsupported result type.");
                    }
                }
            }

            /// <summary>
            /// A missing element returns false, and LoadDataFromNode turns that into
            /// FormatException. A present but relative path throws NotSupportedException here
            /// instead.
            /// </summary>
            private bool LoadSampleFilePath( System.Xml.XmlNode node )
            {
                bool ret = false;

                var sampleFilePathNode = node.SelectSingleNode(SampleFilePathTag);
                if (sampleFilePathNode != null)
                {
                    // Paired with the EscapeTextForXML call that OnGetData applies when writing
                    // this element.
                    SampleFilePath = sampleFilePathNode.InnerText.UnescapeTextForXML();
                    if (!System.IO.Path.IsPathRooted(SampleFilePath))
                    {
                        // A bare file name is refused outright, since keys must be rooted paths.
                        throw new System.NotSupportedException(string.Format("In-development GCMS Explore IPROC files containing qualitative sample results managed by filename are not supported. ({0}). A rooted filename is required.", SampleFilePath));
                    }
                    ret = true;
                }

                return ret;
            }

            private bool LoadSampleResultType(System.Xml.XmlNode node)
            {
                bool ret = false;

                var sampleResultTypeNode = node.SelectSingleNode(SampleResultTypeTag);
                int tempInt;
                // Parses the inner XML as an integer, so empty text or non-numeric text makes the
                // method return false.
                if ((sampleResultTypeNode != null) && int.TryParse(sampleResultTypeNode.InnerXml, out tempInt))
                {
                    // Any integer is accepted and cast, so an undefined number becomes an
                    // out-of-range ResultType that later hits the default branch.
                    SampleResultType = (ResultType)tempInt;
                    ret = true;
                }

                return ret;
            }

            private bool LoadStatusFlags(System.Xml.XmlNode node)
            {
                bool ret = false;

                var statusFlagsNode = node.SelectSingleNode(StatusFlagsTag);
                int tempInt;
                if ((statusFlagsNode != null) && int.TryParse(statusFlagsNode.InnerXml, out tempInt))
                {
                    // Any integer is stored as it is. This path does not apply SetStatusFlags'
                    // check, so a saved 0x18 loads with both integration and deconvolution set.
                    StatusFlags = (SampleStatusFlags)tempInt;
                    ret = true;
                }

                return ret;
            }

            /// <summary>
            /// Overwrites any earlier data object, including with null.
            /// </summary>
            internal void SetDataObject(IO.Data.DataObject dataObj)
            {
                _dataObj = dataObj;
            }

            /// <summary>
            /// For example, 0x18 (IntegrationPerformed and DeconvolutionPerformed) throws, while
            /// 0x11 (Selected and IntegrationPerformed) is stored.
            /// </summary>
            internal void SetStatusFlags(SampleStatusFlags statusFlags)
            {
                var integrationFlag = (statusFlags & SampleStatusFlags.IntegrationPerformed) == SampleStatusFlags.IntegrationPerformed;
                var deconvolutionFlag = (statusFlags & SampleStatusFlags.DeconvolutionPerformed) == SampleStatusFlags.DeconvolutionPerformed;
                // Integration and deconvolution are mutually exclusive; setting both throws and
                // leaves the current flags unchanged.
                if (integrationFlag && deconvolutionFlag)
                {
                    throw new ArgumentException("An invalid SampleStatusFlags state cannot be set: DeconvolutedPerformed and IntegrationPerformed are both true.");
                }

                StatusFlags = statusFlags;
            }
            #endregion

            #region Internal/Protected Methods

            /// <summary>
            /// Only resets the object. The data itself arrives through LoadDataFromNode, which the
            /// container calls right after this.
            /// </summary>
            internal override void OnLoadData( bool createAuditData )
            {
                Initialize();
            }

            internal override void OnGetData()
            {
                // Refuses to write LCMS results so no sample is saved that LoadDataFromNode would
                // later reject.
                if (SampleResultType == ResultType.LCMS)
                {
                    throw new System.NotImplementedException("LCMS qualitative results are not supported in InsightObject.SampleResultObject.");
                }

                // Writes a sample_result element with path, type and flags as child elements,
                // followed by the qualitative result list.
                if (!string.IsNullOrEmpty(SampleResultTag))
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(SampleResultTag);

                    _parentInsightObj.ProjectWriter.WriteElementString(SampleFilePathTag, SampleFilePath.EscapeTextForXML());
                    // Written with the invariant culture so the integer parses the same on load
                    // regardless of locale.
                    _parentInsightObj.ProjectWriter.WriteElementString(SampleResultTypeTag, ((Int32)SampleResultType).ToString(CultureInfo.InvariantCulture));
                    // Flags are written as the plain integer of the combined bits, which
                    // LoadStatusFlags casts back.
                    _parentInsightObj.ProjectWriter.WriteElementString(StatusFlagsTag, ((Int32)StatusFlags).ToString(CultureInfo.InvariantCulture));

                    // The list element is written even when there are no results, giving an empty
                    // qualitative_result_list on load.
                    if (!string.IsNullOrEmpty(QualitativeResultListTag))
                    {
                        _parentInsightObj.ProjectWriter.WriteStartElement(QualitativeResultListTag);

                        foreach (var qualitativeResult in QualitativeResultList)
                        {
                            // Only GCMS results are written; any other kind is dropped on save.
                            var gcmsQualitativeResult = qualitativeResult as GCMSQualitativeResultObject;
                            if (gcmsQualitativeResult != null)
                            {
                                // Each GCMS result writes its own gcms_qualitative_result element
                                // inside the list element that is open at this point.
                                gcmsQualitativeResult.OnGetData();
                            }
                        }

                        _parentInsightObj.ProjectWriter.WriteEndElement();
                    }

                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            /// <summary>
            /// Any caller that invokes this gets NotImplementedException.
            /// </summary>
            internal override void OnGetCurrentAuditTrailList()
            {
                throw new System.NotImplementedException("Sample result information is not included in the audit trail.");
            }

            /// <summary>
            /// Throws for the same reason as OnGetCurrentAuditTrailList.
            /// </summary>
            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                throw new System.NotImplementedException("Sample result information is not included in the audit trail.");
            }

            /// <summary>
            /// Closing resets the path, type, flags and qualitative list to their defaults, but
            /// leaves the data object in place.
            /// </summary>
            internal override void OnClose()
            {
                Initialize();
            }

            #endregion

            #region Private Methods


            /// <summary>
            /// Also used by OnLoadData and OnClose, so the file path becomes empty and the result
            /// list starts empty.
            /// </summary>
            private void Initialize()
            {
                // The data object is not cleared here, so it survives load and close resets until
                // SetDataObject replaces it.
                SampleFilePath = string.Empty;
                SampleResultType = DefaultSampleResultType;
                StatusFlags = DefaultStatusFlags;
                QualitativeResultList = new List<QualitativeResultObject>();
            }

            #endregion
        }
    }
}
