/*
 * Keeps a review status for each compound of each sample inside a nested component, loads those
 * statuses from project XML and answers status queries over them. LoadReviewStatuses fills the
 * shared _statuses dictionary, keyed by sample file path, where each SampleReviewStatus owns a
 * dictionary of CompoundReviewStatus keyed by compound name. The query helpers all go through
 * GetCompoundReviewStatus, which returns Pending for an unknown sample. When HL7 has disabled
 * review of a compound, CompoundReviewStatus reports its status as None and ignores updates.
 * AdjustFilePaths rebuilds the dictionary under new path keys.
 */
using Newtonsoft.Json;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject : InsightStorage
    {
        public partial class ReviewStatusObject : InsightObjectComponent
        {
            #region Private Members

            /// <summary>
            /// Member names double as XML element names through ToString, so renaming a member
            /// changes which nodes the loader reads.
            /// </summary>
            private enum Tag
            {
                ReviewStatus,
                Sample,
                Compound,
                StatusReviewDisabledByHL7,
                ReviewStatusQueriedWithHL7,
                Name
            }

            // used during project deserialization
            private void LoadReviewStatuses(int version, XmlNode rootNode)
            {
                // Selects only direct child elements named Sample; with none, the method returns
                // early and leaves _statuses and _anySentStatuses as they were.
                var sampleNodes = rootNode.SelectNodes(Tag.Sample.ToString());
                if (sampleNodes.Count == 0)
                {
                    return;
                }

                // Replaces any earlier dictionary; the node count only sets the initial capacity.
                _statuses = new Dictionary<string, SampleReviewStatus>(sampleNodes.Count);
                _anySentStatuses = false;

                foreach (XmlNode sampleStatusNode in sampleNodes)
                {
                    // sample
                    var compoundNodes = sampleStatusNode.SelectNodes(Tag.Compound.ToString());
                    var sampleFileName = sampleStatusNode.GetNodeStringValue(Tag.Name);
                    // The stored name is resolved against the project file's location, and the
                    // resolved path is used only if that file exists and is not already a key. For
                    // example, if two samples resolve to the same existing file, the second keeps
                    // its stored name.
                    var targetSampleName = _parentInsightObj.AdjustPathForProjectFile(sampleFileName);
                    if (File.Exists(targetSampleName) && !_statuses.ContainsKey(targetSampleName))
                    {
                        sampleFileName = targetSampleName;
                    }

                    // Validation runs on the final key, after any path adjustment.
                    if (String.IsNullOrWhiteSpace(sampleFileName))
                    {
                        throw new FormatException($"{Tag.Sample} tag doesn't have a valid {Tag.Name} attribute");
                    }
                    // Because Add would throw anyway, this check turns a repeated key into a
                    // FormatException that names the sample.
                    if (_statuses.ContainsKey(sampleFileName))
                    {
                        throw new FormatException($"Duplicate sample {sampleFileName}");
                    }

                    var reviewStatusQueriedWithHL7 = false;
                    // Only files of version 2 or later carry the HL7 flags, so older files load
                    // with both flags false.
                    if (version >= 2)
                    {
                        reviewStatusQueriedWithHL7 = sampleStatusNode.GetNodeBoolValue(Tag.ReviewStatusQueriedWithHL7, false);
                    }
                    // The compound dictionary is created here with room for every Compound node.
                    var sampleStatus = new SampleReviewStatus(compoundNodes.Count, reviewStatusQueriedWithHL7);
                    foreach (XmlNode compoundStatusNode in compoundNodes)
                    {
                        // compound
                        var compoundName = compoundStatusNode.GetNodeStringValue(Tag.Name);
                        if (String.IsNullOrWhiteSpace(compoundName))
                        {
                            throw new FormatException($"{Tag.Compound} tag doesn't have a valid {Tag.Name} attribute in sample {sampleFileName}");
                        }
                        // Compound names must be unique within a sample but may repeat across
                        // samples.
                        if (sampleStatus.Compounds != null && sampleStatus.Compounds.ContainsKey(compoundName))
                        {
                            throw new FormatException($"Duplicate compound {compoundName} in sample {sampleFileName}");
                        }

                        // Pending is passed as the fallback status for this compound.
                        var status = compoundStatusNode.GetNodeEnumValue(Tag.ReviewStatus, ReviewStatuses.Pending);
                        if (sampleStatus.Compounds == null)
                        {
                            sampleStatus.Compounds = new Dictionary<string, CompoundReviewStatus>();
                        }

                        var statusReviewDisabledByHL7 = false;
                        if (version >= 2)
                        {
                            statusReviewDisabledByHL7 = compoundStatusNode.GetNodeBoolValue(Tag.StatusReviewDisabledByHL7, false);
                        }
                        sampleStatus.Compounds.Add(compoundName, new CompoundReviewStatus(status, statusReviewDisabledByHL7));
                    }
                    // A sample is added only after all of its compounds parse; an exception
                    // part-way leaves earlier samples in _statuses.
                    _statuses.Add(sampleFileName, sampleStatus);
                }
            }

            /// <summary>
            /// Gives Pending, not None, when the sample has no entry, so a missing sample still
            /// reads as awaiting review.
            /// </summary>
            private ReviewStatuses GetCompoundReviewStatus(string sampleFilename, string compoundName)
            {
                if (SampleReviewStatusExists(sampleFilename))
                {
                    return GetCompoundReviewStatusFromSampleStatus(_statuses[sampleFilename], compoundName);
                }

                return ReviewStatuses.Pending;
            }

            /// <summary>
            /// Returns the distinct statuses across the given samples in first-seen order and drops
            /// None. For example, Pending, None, Pending gives [Pending], and an empty list of
            /// names gives an empty result.
            /// </summary>
            private List<ReviewStatuses> GetAllReviewStatuses(IList<string> sampleFilenames, string compoundName)
            {
                var statuses = new List<ReviewStatuses>();
                foreach (var sampleFile in sampleFilenames)
                {
                    var status = GetCompoundReviewStatus(sampleFile, compoundName);
                    if (ReviewStatuses.None != status && !statuses.Contains(status))
                    {
                        statuses.Add(status);
                    }
                }
                return statuses;
            }

            /// <summary>
            /// Unlike GetAllReviewStatuses, this keeps duplicates and None, and it only visits
            /// samples that list the compound. Order follows the dictionary's enumeration.
            /// </summary>
            private List<ReviewStatuses> GetAllCompoundReviewStatuses(string compoundName)
            {
                var statuses = new List<ReviewStatuses>();
                if (_statuses != null)
                {
                    foreach (var sampleFile in _statuses)
                    {
                        if (sampleFile.Value.Compounds == null || !sampleFile.Value.Compounds.ContainsKey(compoundName))
                        {
                            continue;
                        }

                        statuses.Add(GetCompoundReviewStatus(sampleFile.Key, compoundName));
                    }
                }

                return statuses;
            }

            /// <summary>
            /// Yields one entry per compound of the sample, or an empty list when the sample or its
            /// compounds are absent.
            /// </summary>
            private List<ReviewStatuses> GetAllSampleReviewStatuses(string sampleName)
            {
                var statuses = new List<ReviewStatuses>();
                if (_statuses != null && _statuses.ContainsKey(sampleName) && _statuses[sampleName].Compounds != null)
                {
                    foreach (var compound in _statuses[sampleName].Compounds)
                    {
                        statuses.Add(GetCompoundReviewStatus(sampleName, compound.Key));
                    }
                }

                return statuses;
            }

            /// <summary>
            /// Re-keys samples through TryGetFilePathsForFile and keeps the original key when no
            /// adjusted path is found. The SampleReviewStatus objects are shared with the input,
            /// not copied, and two keys that map to the same name make Add throw.
            /// </summary>
            private Dictionary<string, SampleReviewStatus> AdjustFilePaths(Dictionary<string, SampleReviewStatus> originalStatuses)
            {
                var adjustedStatuses = new Dictionary<string, SampleReviewStatus>(originalStatuses.Count);
                foreach (var sampleKvp in originalStatuses)
                {
                    if (!_parentInsightObj.TryGetFilePathsForFile(sampleKvp.Key, out var fileDirectory, out var adjustedName))
                    {
                        adjustedName = sampleKvp.Key;
                    }

                    adjustedStatuses.Add(adjustedName, sampleKvp.Value);
                }
                return adjustedStatuses;
            }
            /// <summary>
            /// Holds one compound's stored status plus the HL7 flag that masks it.
            /// </summary>
            private class CompoundReviewStatus
            {
                public CompoundReviewStatus(ReviewStatuses status) : this(status, false)
                { }

                /// <summary>
                /// Copies the raw stored status, not the masked value from GetStatus, so a disabled
                /// compound keeps its underlying status.
                /// </summary>
                public CompoundReviewStatus(CompoundReviewStatus rhs) : this(rhs._status, rhs.StatusReviewDisabledByHL7)
                { }

                public CompoundReviewStatus(ReviewStatuses status, bool statusReviewDisabledByHL7)
                {
                    _status = status;
                    StatusReviewDisabledByHL7 = statusReviewDisabledByHL7;
                }

                // if this is true, status will always be "None" when compared to someone outside the IO layer
                public bool StatusReviewDisabledByHL7 { get; set; }

                public ReviewStatuses GetStatus()
                {
                    // Masks the stored status as None while HL7 has disabled review; the value
                    // itself stays untouched.
                    return StatusReviewDisabledByHL7 ? ReviewStatuses.None : _status;
                }

                /// <summary>
                /// Ignores the request while HL7 has disabled review and returns true only when the
                /// stored value actually changed. For example, setting Pending over Pending returns
                /// false.
                /// </summary>
                public bool SetStatus(ReviewStatuses status)
                {
                    var updateModeStatus = false;
                    if (!StatusReviewDisabledByHL7)
                    {
                        updateModeStatus = _status != status;

                        _status = status;
                    }

                    return updateModeStatus;
                }

                /// <summary>
                /// Returns the unmasked value, for callers that must see the status even while HL7
                /// hides it.
                /// </summary>
                public ReviewStatuses GetInternalStatus()
                {
                    return _status;
                }

                private ReviewStatuses _status;
            }

            /// <summary>
            /// Holds a sample-level status, its compounds and whether HL7 was queried for it.
            /// </summary>
            private class SampleReviewStatus
            {
                /// <summary>
                /// Leaves Compounds null, so readers of Compounds must check for null.
                /// </summary>
                public SampleReviewStatus(bool reviewStatusQueriedWithHL7) : this(ReviewStatuses.None, null, reviewStatusQueriedWithHL7)
                { }

                public SampleReviewStatus(int compoundCount, bool reviewStatusQueriedWithHL7) : this(ReviewStatuses.None, new Dictionary<string, CompoundReviewStatus>(compoundCount), reviewStatusQueriedWithHL7)
                { }

                /// <summary>
                /// Deep copy: each compound gets a fresh CompoundReviewStatus, so later changes to
                /// the copy do not reach the original.
                /// </summary>
                public SampleReviewStatus(SampleReviewStatus rhs) : this(rhs.Status, rhs.Compounds != null ? new Dictionary<string, CompoundReviewStatus>(rhs.Compounds.Count) : null, rhs.ReviewStatusQueriedWithHL7)
                {
                    if (rhs.Compounds != null)
                    {
                        foreach (var compoundStatus in rhs.Compounds)
                        {
                            Compounds[compoundStatus.Key] = new CompoundReviewStatus(compoundStatus.Value);
                        }
                    }
                }

                public SampleReviewStatus(Dictionary<string, CompoundReviewStatus> compoundStatuses) : this(ReviewStatuses.None, compoundStatuses)
                { }

                /// <summary>
                /// Defaults the HL7-queried flag to false.
                /// </summary>
                public SampleReviewStatus(ReviewStatuses status, Dictionary<string, CompoundReviewStatus> compoundStatuses) : this(status, compoundStatuses, false)
                { }

                public SampleReviewStatus(ReviewStatuses status, Dictionary<string, CompoundReviewStatus> compoundStatuses, bool reviewStatusQueriedWithHL7)
                {
                    Status = status;
                    Compounds = compoundStatuses;
                    ReviewStatusQueriedWithHL7 = reviewStatusQueriedWithHL7;
                }

                public ReviewStatuses Status { get; set; }
                public Dictionary<string, CompoundReviewStatus> Compounds { get; set; }
                public bool ReviewStatusQueriedWithHL7 { get; set; }

                /// <summary>
                /// Takes the given dictionary as is, without copying it, and resets the
                /// sample-level Status to None.
                /// </summary>
                public void UpdateCompounds(Dictionary<string, CompoundReviewStatus> compoundStatuses)
                {
                    Compounds = compoundStatuses;
                    ResetStatus();
                }

                public void ResetStatus()
                {
                    Status = ReviewStatuses.None;
                }
            }

            #endregion
        }
    }
}
