using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Insight;
using Calvetix.LabSolutions.IO.Insight.Utilities;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject : InsightStorage
    {
        /// <summary>
        /// This class holds the ReviewStatuses information and allows querying and setting
        /// review statuses.
        /// </summary>
        public partial class ReviewStatusObject : InsightObjectComponent
        {
            /// <summary>
            /// Gets a value indicating whether there are any review statuses that have
            /// been sent to an LIS system for the given compound and sample file names.
            /// </summary>
            /// <param name="sampleFilenames">The list of sample file names to check.</param>
            /// <param name="compoundName">The compound name to check.</param>
            /// <returns><c>true</c> if there are review statuses that have
            /// been sent to an LIS system; otherwise, <c>false</c>.</returns>
            public bool AnySentStatusesForCompound(IList<string> sampleFilenames, string compoundName)
            {
                if (sampleFilenames == null || string.IsNullOrWhiteSpace(compoundName))
                {
                    throw new ArgumentNullException("compoundName or sampleFilenames");
                }

                return GetAllReviewStatuses(sampleFilenames, compoundName).Any(o => IsReviewStatusCommitted(o));
            }

            /// <summary>
            /// Gets a value indicating whether there are any review statuses that have
            /// been sent to an LIS system for the given compound name.
            /// </summary>
            /// <param name="compoundName">The compound name to check.</param>
            /// <returns><c>true</c> if there are review statuses that have
            /// been sent to an LIS system; otherwise, <c>false</c>.</returns>
            public bool AnySentStatusesForCompound(string compoundName)
            {
                if (string.IsNullOrWhiteSpace(compoundName))
                {
                    throw new ArgumentNullException("compoundName");
                }

                return GetAllCompoundReviewStatuses(compoundName).Any(o => IsReviewStatusCommitted(o));
            }

            /// <summary>
            /// Gets a value indicating whether there are any review statuses that have
            /// been sent to an LIS system for the given compound names.
            /// </summary>
            /// <param name="compoundNames">The list of compound names to check.</param>
            /// <returns><c>true</c> if there are review statuses that have
            /// been sent to an LIS system; otherwise, <c>false</c>.</returns>
            public bool AnySentStatusesForCompounds(IList<string> compoundNames)
            {
                if (compoundNames == null)
                {
                    throw new ArgumentNullException("compoundNames");
                }

                foreach (var compoundName in compoundNames)
                {
                    if (AnySentStatusesForCompound(compoundName))
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Gets a value indicating whether there are any review statuses that have
            /// been sent to an LIS system for the given compounds and sample file names.
            /// </summary>
            /// <param name="sampleFilenames">The list of sample file names to check.</param>
            /// <param name="compoundNames">The list of compound names to check.</param>
            /// <returns><c>true</c> if there are review statuses that have
            /// been sent to an LIS system; otherwise, <c>false</c>.</returns>
            public bool AnySentStatusesForCompounds(IList<string> sampleFilenames, IList<string> compoundNames)
            {
                if (sampleFilenames == null || compoundNames == null)
                {
                    throw new ArgumentNullException("sampleFilenames or compoundNames");
                }

                foreach (var compoundName in compoundNames)
                {
                    if (AnySentStatusesForCompound(sampleFilenames, compoundName))
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Gets a value indicating whether there are any review statuses that have
            /// been sent to an LIS system for the given sample.
            /// </summary>
            /// <param name="sampleFilename">The sample file name to check.</param>
            /// <returns><c>true</c> if there are review statuses that have
            /// been sent to an LIS system; otherwise, <c>false</c>.</returns>
            public bool AnySentStatusesForSample(string sampleFilename)
            {
                if (string.IsNullOrWhiteSpace(sampleFilename))
                {
                    throw new ArgumentNullException("sampleFilename");
                }

                return GetAllSampleReviewStatuses(sampleFilename).Any(o => IsReviewStatusCommitted(o));
            }

            /// <summary>
            /// Gets the review status for the specified sample.
            /// If statuses do not exist in memory, they will be generated and stored in memory, but
            /// also returned.  This function is slow and should not be used in loops.
            /// </summary>
            /// <param name="compoundNames">The list of compound to use to determine the sample's status.</param>
            /// <param name="sampleFilename">The sample to determine the status of.</param>
            /// <returns>The review status of the sample.</returns>
            public ReviewStatuses GetReviewStatusForSample(IList<string> compoundNames, string sampleFilename)
            {
                if (compoundNames == null || string.IsNullOrWhiteSpace(sampleFilename))
                {
                    throw new ArgumentNullException("compoundNames or sampleFilename");
                }

                // Stays null for a sample that has no record, so a new SampleReviewStatus is
                // created without compound entries.
                Dictionary<string, CompoundReviewStatus> compounds = null;

                if (SampleReviewStatusExists(sampleFilename))
                {
                    SampleReviewStatus sampleStatus = _statuses[sampleFilename];

                    // return the status if it is complete
                    if (sampleStatus.Status != ReviewStatuses.None)
                    {
                        return sampleStatus.Status;
                    }

                    // At this point, the status doesn't exits, but the compound statuses might,
                    // We'll get those compound statuses, recalulate the compound statuses and store that.
                    compounds = sampleStatus.Compounds;
                }

                //  get all the review statuses for this sample, and calculate the review status
                List<ReviewStatuses> compoundStatuses = new List<ReviewStatuses>();
                foreach (string compoundName in compoundNames)
                {
                    ReviewStatuses status = GetCompoundReviewStatus(sampleFilename, compoundName);

                    // Duplicates are dropped. The roll-up only tests for presence and for whether
                    // every entry is of one kind, and counts stay consistent across the distinct
                    // set.
                    if (ReviewStatuses.None != status
                        && false == compoundStatuses.Contains(status))
                    {
                        compoundStatuses.Add(status);
                    }
                }

                ReviewStatuses reviewStatus = GetReviewStatusFromAllReviewStatuses(compoundStatuses);

                // save the status in memory
                if (_statuses == null)
                {
                    _statuses = new Dictionary<string, SampleReviewStatus>();
                }

                if (!_statuses.ContainsKey(sampleFilename))
                {
                    // save the entire status to memory
                    _statuses[sampleFilename] = new SampleReviewStatus(reviewStatus, compounds);
                }
                else if (_statuses[sampleFilename].Status != reviewStatus)
                {
                    // save the status to memory
                    _statuses[sampleFilename].Status = reviewStatus;
                }

                return reviewStatus;
            }

            /// <summary>
            /// Gets the review status for the specified sample and compound name.
            /// </summary>
            /// <param name="sampleFilename">The sample to return review statuses for.</param>
            /// <param name="compoundName">The compound to return review statuses for.</param>
            /// <returns>The specified review status.</returns>
            public ReviewStatuses GetReviewStatus(string sampleFilename, string compoundName)
            {
                if (string.IsNullOrWhiteSpace(sampleFilename) || string.IsNullOrWhiteSpace(compoundName))
                {
                    throw new ArgumentNullException("sampleFilename or compoundName");
                }

                return GetCompoundReviewStatus(sampleFilename, compoundName);
            }

            /// <summary>
            /// Gets the review status for the specified compound.
            /// If statuses do not exist in memory, they will be generated and stored in memory, but
            /// also returned.  This function is slow and should not be used in loops.
            /// </summary>
            /// <param name="sampleFilenames">The list of sample files used to get the status for the compound.</param>
            /// <param name="compoundName">The compound name to use to determine the status.</param>
            /// <returns>The specified review status.</returns>
            public ReviewStatuses GetReviewStatusForCompound(IList<string> sampleFilenames, string compoundName)
            {
                if (sampleFilenames == null || string.IsNullOrWhiteSpace(compoundName))
                {
                    throw new ArgumentNullException("compoundName or sampleFilenames");
                }

                return GetReviewStatusFromAllReviewStatuses(GetAllReviewStatuses(sampleFilenames, compoundName));
            }

            /// <summary>
            /// Determines whether it is possible to send statuses, eg. there are statuses and at least one
            /// compound status is accepted
            /// </summary>
            /// <returns></returns>
            public bool CanSendReviewStatus()
            {
                //  check if there are statuses and at least one
                //  compound status is accepted
                return _statuses != null && _statuses.Any(s => s.Value.Compounds != null && s.Value.Compounds.Any(c =>
                    GetCompoundReviewStatus(s.Key, c.Key) == ReviewStatuses.Accept
                        || GetCompoundReviewStatus(s.Key, c.Key) == ReviewStatuses.ReRun));
            }

            /// <summary>
            /// Sets the review status for the specified sample and compound name, only if that
            /// sample and compound already exist.  Only new review statuses of
            /// accepted, complete, or review should be set with this function to be useful.
            /// </summary>
            /// <param name="sampleFilename">The sample to set review statuses for.</param>
            /// <param name="compoundName">The compound to set review statuses for.</param>
            /// <param name="newStatus">The new review status.</param>
            /// <returns>The <see cref="IoModuleResult"/> value indicating success or a failure reason.</returns>
            public IoModuleResult SetReviewStatus(string sampleFilename, string compoundName, ReviewStatuses newStatus)
            {
                if (string.IsNullOrWhiteSpace(sampleFilename) || string.IsNullOrWhiteSpace(compoundName))
                {
                    throw new ArgumentNullException("sampleFilename or compoundName");
                }

                {
                    if (_statuses == null)
                    {
                        _statuses = new Dictionary<string, SampleReviewStatus>();
                    }

                    // Always get the current review status of this sample/compound combo
                    ReviewStatuses current = GetReviewStatus(sampleFilename, compoundName);
                    if (ReviewStatuses.None != current)
                    {
                        // first look up the list of statuses and create one if needed
                        Dictionary<string, CompoundReviewStatus> compoundList =
                            _statuses.ContainsKey(sampleFilename) ? _statuses[sampleFilename].Compounds : null;

                        // Save the status if it is different
                        if (compoundList == null || !compoundList.ContainsKey(compoundName)
                            || compoundList[compoundName].GetStatus() != newStatus)
                        {
                            if (compoundList == null)
                            {
                                compoundList = new Dictionary<string, CompoundReviewStatus>();
                            }

                            if (!compoundList.ContainsKey(compoundName))
                            {
                                compoundList[compoundName] = new CompoundReviewStatus(newStatus);
                            }
                            else if (compoundList[compoundName].GetStatus() != newStatus
                                && !IsReviewStatusCommitted(compoundList[compoundName].GetStatus()))
                            {
                                compoundList[compoundName].SetStatus(newStatus);
                            }

                            if (!_statuses.ContainsKey(sampleFilename))
                            {
                                _statuses[sampleFilename] = new SampleReviewStatus(compoundList);
                            }
                            else
                            {
                                //  sample status exists, but we need to update compound states
                                _statuses[sampleFilename].UpdateCompounds(compoundList);
                            }

                            return IoModuleResult.S_OK;
                        }
                    }

                    return IoModuleResult.E_FAIL;
                }
            }

            /// <summary>
            /// Resets the sample review status for the specified sample.
            /// </summary>
            /// <param name="sampleFilename">The name of the sample to reset.</param>
            public void ResetReviewStatusForSample(string sampleFilename)
            {
                if (SampleReviewStatusExists(sampleFilename))
                {
                    _statuses[sampleFilename].ResetStatus();
                }
            }

            /// <summary>
            /// Resets the review status for the specified sample and compound names to <see cref="ReviewStatuses.Pending"/>.
            /// The two names cannot be null/empty or an exception is thrown. Only works if the sample is already in the Review
            /// Statuses and has already been committed. New sample names cannot be added, just used to retrieve Review Statuses.
            /// </summary>
            /// <param name="sampleFilename">The sample of the enabled compound to return to pending.</param>
            /// <param name="compoundName">The compound of the enabled compound to return to pending.</param>
            /// <returns>
            /// <c>true</c> if operation succeeded in the appropriate conditions. <c>false</c> if compound should not be reset or
            /// this is a new sample/compound record.
            /// </returns>
            public bool ResetReviewStatus(string sampleFilename, string compoundName)
            {
                if (string.IsNullOrWhiteSpace(sampleFilename) || string.IsNullOrWhiteSpace(compoundName))
                {
                    throw new ArgumentNullException("sampleFilename or compoundName");
                }

                SampleReviewStatus sampleStatus;
                CompoundReviewStatus compoundStatus;

                // first look up the list of statuses existing in memory
                if (_statuses != null && _statuses.TryGetValue(sampleFilename, out sampleStatus)
                    && sampleStatus.Compounds != null && sampleStatus.Compounds.TryGetValue(compoundName, out compoundStatus))
                {
                    // Save the status only if the compound is not already pending.
                    if (compoundStatus.SetStatus(ReviewStatuses.Pending))
                    {
                        // We changed the compound status so reset compound status control values.
                        sampleStatus.ResetStatus();
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Updates the ReviewStatuses to only track the given sample list.
            /// This is used to remove statuses for samples that have been removed
            /// from the project.
            /// </summary>
            /// <param name="sampleFilenames">The list of sample file names to keep.</param>
            public void Update(IList<string> sampleFilenames)
            {
                if (_statuses == null)
                {
                    return;
                }

                // Keys are copied first because removing from the dictionary while enumerating it
                // would throw.
                List<string> sampleNames = new List<string>(_statuses.Keys);
                foreach (string sampleName in sampleNames)
                {
                    bool found = false;
                    // Matching is an exact, case-sensitive string compare. A null sampleFilenames
                    // throws once any status exists.
                    foreach (string file in sampleFilenames)
                    {
                        if (file == sampleName)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        // remove the sample from reviews since the sample has
                        // been removed from the project
                        _statuses.Remove(sampleName);
                    }
                }
            }

            /// <summary>
            /// Checks if a sample review status exists for the specified sample file name.
            /// </summary>
            /// <param name="sampleFilename">The sample filename to check for a review status.</param>
            /// <returns><c>true</c> if the status exists, otherwise <c>false</c>.</returns>
            public bool SampleReviewStatusExists(string sampleFilename)
            {
                if (string.IsNullOrWhiteSpace(sampleFilename))
                {
                    throw new ArgumentNullException("sampleFilename");
                }

                if (_statuses != null && _statuses.ContainsKey(sampleFilename))
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Checks if a compound review status exists for the specified sample file 
            /// and compound name.
            /// </summary>
            /// <param name="sampleFilename">The sample filename to check for the compound review status.</param>
            /// <param name="compoundName">The compound name to check for a review status.</param>
            /// <returns><c>true</c> if the status exists, otherwise <c>false</c>.</returns>
            public bool SampleReviewStatusCompoundExists(string sampleFilename, string compoundName)
            {
                if (string.IsNullOrWhiteSpace(sampleFilename) || string.IsNullOrWhiteSpace(compoundName))
                {
                    throw new ArgumentNullException("sampleFilename or compoundName");
                }

                if (SampleReviewStatusExists(sampleFilename) &&
                    _statuses[sampleFilename].Compounds != null &&
                    _statuses[sampleFilename].Compounds.ContainsKey(compoundName))
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Access property to get the sample review status ReviewStatusQueriedWithHL7.
            /// </summary>
            /// <param name="sampleFilename">The sample filename to check for the review status QueriedWithHL7.</param>
            /// <returns><c>true</c> if the sample ReviewStatusQueriedWithHL7, otherwise <c>false</c>.</returns>
            public bool GetSampleReviewStatusQueriedWithHL7(string sampleFilename)
            {
                if (!SampleReviewStatusExists(sampleFilename))
                {
                    throw new ArgumentException("sample record does not exist.");
                }

                return this._statuses[sampleFilename].ReviewStatusQueriedWithHL7;
            }

            /// <summary>
            /// Access property to set the sample review status ReviewStatusQueriedWithHL7.
            /// </summary>
            /// <param name="sampleFilename">The sample filename to set for the review status QueriedWithHL7.</param>
            /// <param name="reviewStatusQueriedWithHL7">If set to <c>true</c> the sample queried was performed using HL7.</param>
            /// <returns><see cref="IoModuleResult"/>True if the status record was found, otherwise <see cref="IoModuleResult"/>False.</returns>
            public IoModuleResult SetSampleReviewStatusQueriedWithHL7(string sampleFilename, bool reviewStatusQueriedWithHL7)
            {
                if (string.IsNullOrWhiteSpace(sampleFilename))
                {
                    throw new ArgumentNullException("sampleFilename");
                }

                if (SampleReviewStatusExists(sampleFilename) &&
                    this._statuses[sampleFilename].ReviewStatusQueriedWithHL7 != reviewStatusQueriedWithHL7)
                {
                    this._statuses[sampleFilename].ReviewStatusQueriedWithHL7 = reviewStatusQueriedWithHL7;
                    return IoModuleResult.S_OK;
                }

                return IoModuleResult.E_FAIL;
            }

            /// <summary>
            /// Method to create a new sample review status record.
            /// </summary>
            /// <param name="sampleFilename">The sample filename to create for the review status.</param>
            /// <returns><see cref="IoModuleResult"/>True if the record was successfully created, otherwise <see cref="IoModuleResult"/>False.</returns>
            public IoModuleResult CreateSampleReviewStatus(string sampleFilename)
            {
                if (SampleReviewStatusExists(sampleFilename))
                {
                    return IoModuleResult.E_FAIL;
                }

                if (_statuses == null)
                {
                    _statuses = new Dictionary<string, SampleReviewStatus>();
                }

                // The sample record starts without a compound dictionary.
                // CreateSampleReviewStatusCompound creates it on first use.
                this._statuses[sampleFilename] = new SampleReviewStatus(false);
                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Method to create a new sample review status compound record.
            /// </summary>
            /// <param name="sampleFilename">The sample filename to identify the compound review status.</param>
            /// <param name="compoundName">The compound name that is related to the sample to identify the review status.</param>
            /// <param name="status">The compound's review status.</param>
            /// <returns><see cref="IoModuleResult"/>True if the record was successfully created, otherwise <see cref="IoModuleResult"/>False.</returns>
            public IoModuleResult CreateSampleReviewStatusCompound(string sampleFilename, string compoundName, ReviewStatuses status)
            {
                // Fails when the compound already exists or the sample is absent. It never creates
                // the sample implicitly.
                if (SampleReviewStatusCompoundExists(sampleFilename, compoundName))
                {
                    return IoModuleResult.E_FAIL;
                }

                if (!SampleReviewStatusExists(sampleFilename))
                {
                    return IoModuleResult.E_FAIL;
                }

                if (this._statuses[sampleFilename].Compounds == null)
                {
                    this._statuses[sampleFilename].Compounds = new Dictionary<string, CompoundReviewStatus>();
                }

                this._statuses[sampleFilename].Compounds[compoundName] = new CompoundReviewStatus(status);

                return IoModuleResult.S_OK;
            }

            /// <summary>
            /// Access property to get the sample review status compound StatusReviewDisabledByHL7.
            /// </summary>
            /// <param name="sampleFilename">The sample filename to check the compound review status StatusReviewDisabledByHL7.</param>
            /// <param name="compoundName">The compound name to check the compound review status StatusReviewDisabledByHL7.</param>
            /// <returns><c>true</c> if the compound's review status is controlled by a HL7 record, otherwise <c>false</c>.</returns>
            public bool GetCompoundStatusReviewDisabledByHL7(string sampleFilename, string compoundName)
            {
                if (string.IsNullOrWhiteSpace(sampleFilename) || string.IsNullOrWhiteSpace(compoundName))
                {
                    throw new ArgumentNullException("sampleFilename or compoundName");
                }

                if (!SampleReviewStatusCompoundExists(sampleFilename, compoundName))
                {
                    throw new ArgumentException("The sample record or compound record does not exist.");
                }

                return this._statuses[sampleFilename].Compounds[compoundName].StatusReviewDisabledByHL7;
            }

            /// <summary>
            /// Access property to set the sample review status compound StatusReviewDisabledByHL7.
            /// </summary>
            /// <param name="sampleFilename">The sample filename to identify the compound review status control.</param>
            /// <param name="compoundName">The compound name to identify the compound review status control.</param>
            /// <param name="statusReviewDisabledByHL7">If set to <c>true</c> the compound's review status is controlled by a HL7 record.</param>
            /// <returns><see cref="IoModuleResult"/>True if the record was successfully created, otherwise <see cref="IoModuleResult"/>False.</returns>
            public IoModuleResult SetCompoundStatusReviewDisabledByHL7(string sampleFilename, string compoundName, bool statusReviewDisabledByHL7)
            {
                if (string.IsNullOrWhiteSpace(sampleFilename) || string.IsNullOrWhiteSpace(compoundName))
                {
                    throw new ArgumentNullException("sampleFilename or compoundName");
                }

                if (SampleReviewStatusCompoundExists(sampleFilename, compoundName))
                {
                    this._statuses[sampleFilename].Compounds[compoundName].StatusReviewDisabledByHL7 = statusReviewDisabledByHL7;
                    return IoModuleResult.S_OK;
                }

                return IoModuleResult.E_FAIL;
            }

            /// <summary>
            /// Sets the entire ReviewStatuses to match the given ReviewStatuses.
            /// </summary>
            /// <param name="status">The complete ReviewStatus to set to.</param>
            public void SetReviewStatus(ReviewStatusObject status)
            {
                // Audit data is kept, so changes made by copying in another object still show
                // against the original load snapshot.
                Initialize(clearAuditData: false);
                Copy(status, copyAuditData: false);
            }

            /// <summary>
            /// Implement the OnLoadData function in <see cref="InsightStorage"/> to parse
            /// XML text specific to the ReviewStatusObject class.
            /// </summary>
            internal override void OnLoadData(bool createAuditData)
            {
                // The audit snapshot is cleared before parsing. It is rebuilt only when
                // createAuditData is set, which makes the loaded state the baseline.
                Initialize(true);

                // Project file versions 1 and below have no review status section, so loading
                // leaves the statuses empty.
                if (_parentInsightObj.DamlProjectFileVersion > 1)
                {
                    XmlNode parentNode = _parentInsightObj.GetNode(Tag.ReviewStatus.Name());
                    if (parentNode == null || string.IsNullOrWhiteSpace(parentNode.InnerXml))
                    {
                        return;
                    }

                    // The writer nests two elements with the same tag, so the outer node found by
                    // name must hold an inner one with that name.
                    XmlNode reviewStatusNode = parentNode.SelectSingleNode(Tag.ReviewStatus.Name());
                    if (reviewStatusNode == null)
                    {
                        throw new FormatException(string.Format("ReviewStatuses XML doesn't start with a {0} tag", Tag.ReviewStatus.Name()));
                    }

                    // A missing version attribute defaults to int.MaxValue and is therefore
                    // rejected below rather than parsed as an old format.
                    int version = XmlHelper.GetAttributeIntValue((XmlAttribute)reviewStatusNode.Attributes.GetNamedItem(ReviewStatusVersionTag), int.MaxValue);
                    if (version > 2)
                    {
                        throw new NotImplementedException(string.Format("ReviewStatuses XML is version {0}, only supported up to version {1}", version, 2));
                    }
                    else
                    {
                        LoadReviewStatuses(version, reviewStatusNode);
                    }

                    if (createAuditData)
                    {
                        InitializeAuditTrailData();
                    }
                }
            }

            /// <summary>
            /// Implements the OnGetData function in <see cref="InsightStorage"/> to produce
            /// XML text specific to the ReviewStatusObject class.
            /// </summary>
            internal override void OnGetData()
            {
                // Two nested elements with the same tag, mirroring the double lookup in
                // OnLoadData.
                _parentInsightObj.ProjectWriter.WriteStartElement(Tag.ReviewStatus.Name());
                _parentInsightObj.ProjectWriter.WriteStartElement(Tag.ReviewStatus.Name());

                // set review status save version.
                int version = 2;
                if (this._statuses == null || !_statuses.Any(o => o.Value.ReviewStatusQueriedWithHL7))
                {
                    version = 1;
                }

                _parentInsightObj.ProjectWriter.WriteAttributeString(ReviewStatusVersionTag, version.ToString(CultureInfo.InvariantCulture));

                if (_statuses != null)
                {
                    foreach (var s in _statuses)
                    {
                        _parentInsightObj.ProjectWriter.WriteStartElement(Tag.Sample);

                        _parentInsightObj.ProjectWriter.WriteElement(Tag.Name, s.Key);

                        if (version >= 2)
                        {
                            _parentInsightObj.ProjectWriter.WriteElement(Tag.ReviewStatusQueriedWithHL7, s.Value.ReviewStatusQueriedWithHL7);
                        }

                        Dictionary<string, CompoundReviewStatus> value = s.Value.Compounds;
                        if (value != null)
                        {
                            foreach (var c in value)
                            {
                                // In version 1 output, compounds whose internal state is 0 are
                                // omitted. Version 2 keeps them, because with HL7 a missing
                                // compound reads as None rather than Pending.
                                if (c.Value.GetInternalStatus() == 0
                                    && version < 2)
                                {
                                    continue;
                                }

                                _parentInsightObj.ProjectWriter.WriteStartElement(Tag.Compound);

                                _parentInsightObj.ProjectWriter.WriteElement(Tag.Name, c.Key);

                                _parentInsightObj.ProjectWriter.WriteElement(Tag.ReviewStatus, c.Value.GetInternalStatus());

                                _parentInsightObj.ProjectWriter.WriteEndElement();
                            }
                        }

                        _parentInsightObj.ProjectWriter.WriteEndElement();
                    }
                }
                _parentInsightObj.ProjectWriter.WriteEndElement();
                _parentInsightObj.ProjectWriter.WriteEndElement();
            }

            /// <summary>
            /// Implements the OnGetCurrentAuditTrailList function in <see cref="InsightStorage"/>
            /// to produce Audit Trail entries specific to the ReviewStatusObject class.
            /// </summary>
            internal override void OnGetCurrentAuditTrailList()
            {
                bool currentReviewStatusModified = false;
                if (_statusesLoaded != null)
                {
                    foreach (KeyValuePair<string, SampleReviewStatus> storedSampleStatus in _statusesLoaded)
                    {
                        if (_statuses != null && _statuses.ContainsKey(storedSampleStatus.Key))
                        {
                            //  check each compound in the new status against the original
                            SampleReviewStatus currentSampleStatus = _statuses[storedSampleStatus.Key];
                            if (currentSampleStatus.Compounds != null)
                            {
                                foreach (KeyValuePair<string, CompoundReviewStatus> currentCompoundStatus in currentSampleStatus.Compounds)
                                {
                                    //  if the loaded status does not have the compond, compare against the loaded sample status
                                    if (storedSampleStatus.Value.Compounds == null || !storedSampleStatus.Value.Compounds.ContainsKey(currentCompoundStatus.Key))
                                    {
                                        // get the old review status
                                        ReviewStatuses loadedStatus = GetCompoundReviewStatusFromSampleStatus(storedSampleStatus.Value, currentCompoundStatus.Key);

                                        // get the new review status
                                        ReviewStatuses newStatus = GetCompoundReviewStatusFromSampleStatus(currentSampleStatus, currentCompoundStatus.Key);
                                        if (newStatus != loadedStatus)
                                        {
                                            _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.EvaluationGroupId, InsightParam.InsightResource.ReviewStatusSectionId, InsightParam.InsightResource.ChangeParamId, GetReviewStatusAuditContent(
                                                    Path.GetFileNameWithoutExtension(storedSampleStatus.Key),
                                                    currentCompoundStatus.Key,
                                                    loadedStatus,
                                                    newStatus));
                                            currentReviewStatusModified = true;
                                        }
                                    }
                                }
                            }
                        }

                        //  check each compound in the loaded status against the current
                        if (storedSampleStatus.Value.Compounds != null)
                        {
                            foreach (KeyValuePair<string, CompoundReviewStatus> storedCompoundStatus in storedSampleStatus.Value.Compounds)
                            {
                                // get the old review status
                                ReviewStatuses loadedStatus = storedCompoundStatus.Value.GetStatus();

                                // get the new review status
                                ReviewStatuses newStatus = GetReviewStatus(storedSampleStatus.Key, storedCompoundStatus.Key);

                                if (newStatus != loadedStatus)
                                {
                                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.EvaluationGroupId, InsightParam.InsightResource.ReviewStatusSectionId, InsightParam.InsightResource.ChangeParamId, GetReviewStatusAuditContent(
                                            Path.GetFileNameWithoutExtension(storedSampleStatus.Key),
                                            storedCompoundStatus.Key,
                                            loadedStatus,
                                            newStatus));
                                    currentReviewStatusModified = true;
                                }
                            }
                        }
                    }
                }   // end of if _statusesLoaded

                // check for new statuses that didn't previously exist
                if (_statuses != null)
                {
                    foreach (KeyValuePair<string, SampleReviewStatus> s in _statuses)
                    {
                        if (s.Value.Compounds != null)
                        {
                            //  check for a sample that did not exist in the loaded Review Statuses
                            if (_statusesLoaded == null || !_statusesLoaded.ContainsKey(s.Key))
                            {
                                foreach (KeyValuePair<string, CompoundReviewStatus> cRef in s.Value.Compounds)
                                {
                                    // old status was 'nothing'
                                    ReviewStatuses loadedStatus = GetCompoundReviewStatusFromSampleStatus(null, null);

                                    // get the new review status
                                    ReviewStatuses newStatus = GetCompoundReviewStatusFromSampleStatus(s.Value, cRef.Key);
                                    if (newStatus != loadedStatus)
                                    {
                                        _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.EvaluationGroupId, InsightParam.InsightResource.ReviewStatusSectionId, InsightParam.InsightResource.ChangeParamId, GetReviewStatusAuditContent(
                                                Path.GetFileNameWithoutExtension(s.Key),
                                                cRef.Key,
                                                loadedStatus,
                                                newStatus));
                                    }
                                }
                            }
                        }
                    }
                }   // end of if _statuses
            }

            /// <summary>
            /// Implements the OnClearModifiedFlagAndAuditTrail function in <see cref="InsightStorage"/>
            /// to clear the modified flag and saved Audit Trail information.
            /// </summary>
            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                InitializeAuditTrailData();
            }

            /// <summary>
            /// Implements the OnClose function in <see cref="InsightStorage"/> and clears
            /// all review status data.
            /// </summary>
            internal override void OnClose()
            {
                Initialize(true);
            }

            /// <summary>
            /// Adjust the file paths stored in ReviewStatuses according to
            /// InsightParentObject._adjustedFilePaths.
            /// </summary>
            internal void AdjustFilePaths()
            {
                // Both the live statuses and the audit snapshot are re-keyed together. Otherwise
                // the audit comparison would see every renamed sample as removed and re-added.
                if (_parentInsightObj.AdjustedFilePaths.Count > 0)
                {
                    if (_statusesLoaded != null)
                    {
                        _statusesLoaded = AdjustFilePaths(_statusesLoaded);
                    }

                    if (_statuses != null)
                    {
                        _statuses = AdjustFilePaths(_statuses);
                    }
                }
            }

            /// <summary>
            /// Rolls a set of compound states into one state. An empty list gives None. ReRun wins
            /// over everything, then RerunComplete, then the uniform cases. Example: {Pending,
            /// Accept} matches neither all-pending nor all-accepted, has a pending entry, and every
            /// entry is pending or accepted, so it gives Review. {Sent, Accepted} gives Complete,
            /// and {Accept, Sent} with no pending entry gives Accept. Any mix with a state outside
            /// these groups falls through to None.
            /// </summary>
            private static ReviewStatuses GetReviewStatusFromAllReviewStatuses(List<ReviewStatuses> allStatuses)
            {
                int statusesCount = allStatuses.Count;
                if (statusesCount == 0)
                {
                    return ReviewStatuses.None;
                }

                int pendingCount = allStatuses.Count(o => o == ReviewStatuses.Pending);
                int acceptedCount = allStatuses.Count(o => o == ReviewStatuses.Accept);
                int sentCount = allStatuses.Count(o => o == ReviewStatuses.Sent);
                // Accepted is counted together with Sent as an already-sent state when deciding
                // Complete.
                int acceptedSentCount = allStatuses.Count(o => o == ReviewStatuses.Accepted);

                ReviewStatuses returnStatus = ReviewStatuses.None;

                //  these cases will override other statuses
                if (allStatuses.Contains(ReviewStatuses.ReRun))
                {
                    returnStatus = ReviewStatuses.ReRun;
                }
                else if (allStatuses.Contains(ReviewStatuses.RerunComplete))
                {
                    returnStatus = ReviewStatuses.RerunComplete;
                }

                else if (statusesCount == pendingCount)
                {
                    returnStatus = ReviewStatuses.Pending;
                }
                else if (statusesCount == acceptedCount)
                {
                    returnStatus = ReviewStatuses.Accept;
                }
                else if (statusesCount == (sentCount + acceptedSentCount))
                {
                    returnStatus = ReviewStatuses.Complete;
                }
                else if ((pendingCount == 0) && (statusesCount == (sentCount + acceptedSentCount + acceptedCount)))
                {
                    returnStatus = ReviewStatuses.Accept;
                }
                else if (pendingCount > 0 && statusesCount == (sentCount + acceptedSentCount + acceptedCount + pendingCount))
                {
                    returnStatus = ReviewStatuses.Review;
                }

                return returnStatus;
            }

            /// <summary>
            /// Ensure the compound exists in SampleReviewStatus, else return a status depending
            /// an whether the sample has been queried with HL7.
            /// </summary>
            /// <param name="sampleStatus">The sample status.</param>
            /// <param name="compoundName">The compound name.</param>
            /// <returns>The review status.</returns>
            private static ReviewStatuses GetCompoundReviewStatusFromSampleStatus(SampleReviewStatus sampleStatus, string compoundName)
            {
                if (sampleStatus != null && !string.IsNullOrWhiteSpace(compoundName))
                {
                    var compoundStatus = sampleStatus.Compounds;
                    if (compoundStatus != null && compoundStatus.ContainsKey(compoundName))
                    {
                        return compoundStatus[compoundName].GetStatus();
                    }

                    if (sampleStatus.ReviewStatusQueriedWithHL7)
                    {
                        return ReviewStatuses.None;
                    }
                }
                return ReviewStatuses.Pending;
            }

            /// <summary>
            /// Produce the Audit trail string for the given strings.
            /// </summary>
            /// <param name="sampleName">The sample file name associated to the change.</param>
            /// <param name="compoundName">The compound name associated to the change.</param>
            /// <param name="loadedStatus">The old review status.</param>
            /// <param name="newStatus">The new review status.</param>
            private static string GetReviewStatusAuditContent(string sampleName, string compoundName, ReviewStatuses loadedStatus, ReviewStatuses newStatus)
            {
                return string.Format("[{0}] - [{1}]: {2} -> {3}", sampleName, compoundName, GetReviewStatusString(loadedStatus), GetReviewStatusString(newStatus));
            }

            /// <summary>
            /// Translates the review status enum to a user-readable string.
            /// </summary>
            /// <param name="reviewStatus">The enum to translate.</param>
            /// <returns>A user-readable string.</returns>
            private static string GetReviewStatusString(ReviewStatuses reviewStatus)
            {
                return InsightParam.InsightResource.InsightRCtoSTR(string.Format("{0}{1}", "ReviewStatuses", reviewStatus.ToString()));
            }

            private void Initialize(bool clearAuditData)
            {
                _statuses = null;
                // The sent flag is cleared together with the statuses. The audit snapshot survives
                // unless clearAuditData is set.
                _anySentStatuses = false;
                if (clearAuditData)
                {
                    _statusesLoaded = null;
                }
            }

            private void InitializeAuditTrailData()
            {
                // Takes a copy, not a reference, so later edits to _statuses show up as
                // differences in the audit trail.
                _statusesLoaded = CopyStatuses(_statuses);
            }

            private void Copy(ReviewStatusObject rhs, bool copyAuditData)
            {
                if (rhs == null)
                {
                    return;
                }

                _statuses = CopyStatuses(rhs._statuses);

                if (copyAuditData)
                {
                    InitializeAuditTrailData();
                }

                // Copied after the statuses so the flag matches the copied data.
                _anySentStatuses = rhs._anySentStatuses;
            }

            private Dictionary<string, SampleReviewStatus> CopyStatuses(Dictionary<string, SampleReviewStatus> rhs)
            {
                if (rhs == null)
                {
                    return null;
                }

                Dictionary<string, SampleReviewStatus> newStatuses = new Dictionary<string, SampleReviewStatus>(rhs.Count);
                foreach (KeyValuePair<string, SampleReviewStatus> s in rhs)
                {
                    // Each entry is copied through the SampleReviewStatus copy constructor. Null
                    // values stay null.
                    newStatuses[s.Key] = (s.Value != null) ? new SampleReviewStatus(s.Value) : null;
                }

                return newStatuses;
            }
        }
    }
}
