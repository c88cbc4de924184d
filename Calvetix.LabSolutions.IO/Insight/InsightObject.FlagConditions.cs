/*
 * Part of FlagConditionsObject that keeps per-result-group flag settings, turns their edits into
 * audit trail entries, and reads, writes and audits the score weights. FlagResultSettings holds
 * one group's custom text, trigger, color option and flag set, with value equality and a copy
 * method. Both audit methods compare a loaded snapshot (_flagResultGroupsLoaded,
 * _scoreWeightsLoaded) with the current values, do nothing while that snapshot is null, and send
 * each difference to the parent's AddAuditTrailItem. GetScoreWeights and WriteScoreWeights use the
 * same tags and invariant-culture numbers, so weights written by one parse back in the other.
 */
using Calvetix.LabSolutions.IO.Insight.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject
    {
        /// <summary>
        /// Flag Condition Object
        /// </summary>
        public partial class FlagConditionsObject : InsightObjectComponent, IEquatable<FlagConditionsObject>
        {
            #region Xml tags

            #endregion

            #region Publics

            /// <summary>
            /// Rule that decides when a result group is triggered; a new FlagResultSettings starts
            /// at AllFlagged, and trigger changes appear in the audit trail through
            /// GetResultGroupTriggerString.
            /// </summary>
            public enum ResultGroupLogic
            {
                AllFlagged, // AND
                AllMet,
                AnyFlagged, // OR
                AnyMet
            };
            #endregion

            #region Privates

            /// <summary>
            /// Settings used for a single flag result group
            /// </summary>
            private class FlagResultSettings : IEquatable<FlagResultSettings>
            {
                #region Constructors
                /// <summary>
                /// Defaults for a new group: custom text off and empty, AllFlagged trigger, color
                /// shown and no flags. Equals and Clone read Flags without a null check, so it
                /// starts as an empty set rather than null.
                /// </summary>
                public FlagResultSettings()
                {
                    UseCustomText = false;
                    CustomText = string.Empty;
                    Trigger = ResultGroupLogic.AllFlagged;
                    ShowColor = true;
                    Flags = new HashSet<FlagID>();
                }

                #endregion

                #region Properties

                public bool UseCustomText { get; set; }

                public string CustomText { get; set; }

                public ResultGroupLogic Trigger { get; set; }

                public bool ShowColor { get; set; }

                /// <summary>
                /// Set of flags in the group; adding a flag twice keeps one entry, and order
                /// carries no meaning.
                /// </summary>
                public HashSet<FlagID> Flags { get; set; }

                #endregion

                #region Public Methods

                /// <summary>
                /// Compare two FlagResultSettings
                /// </summary>
                /// <param name="left">Left instance</param>
                /// <param name="right">Right instance</param>
                /// <returns>True if they are equivalent, otherwise false</returns>
                public static bool Equals(FlagResultSettings left, FlagResultSettings right)
                {
                    if (left == right)
                    {
                        return true; // same reference or both null
                    }
                    if (left == null || right == null)
                    {
                        return false;
                    }
                    // Cheap scalar and count checks run before the set comparison. string.Equals
                    // is ordinal, so text that differs only in case counts as different, and a
                    // count mismatch such as {A} against {A,B} returns false before SetEquals
                    // runs.
                    if (left.UseCustomText != right.UseCustomText || !string.Equals(left.CustomText, right.CustomText) ||
                        left.Trigger != right.Trigger || left.ShowColor != right.ShowColor ||
                        left.Flags.Count != right.Flags.Count)
                    {
                        return false;
                    }
                    // HashSet order is not guaranteed to match between two sets with equal
                    // contents, so the flags are compared as sets regardless of order.
                    if (!left.Flags.SetEquals(right.Flags))
                    {
                        return false;
                    }

                    return true;
                }

                /// <summary>
                /// Compare with another instance
                /// </summary>
                /// <param name="other">Another instance</param>
                /// <returns>True if they are equivalent, otherwise false</returns>
                public bool Equals(FlagResultSettings other)
                {
                    // Passes this as the left side, so a null other is handled by the null check
                    // in the static overload and returns false.
                    return Equals(this, other);
                }

                /// <summary>
                /// The flag set is copied into a new HashSet, so adding or removing flags on the
                /// clone leaves this instance's set unchanged; the other members are strings, enums
                /// and bools.
                /// </summary>
                public FlagResultSettings Clone()
                {
                    FlagResultSettings settings = new FlagResultSettings
                    {
                        UseCustomText = this.UseCustomText,
                        CustomText = this.CustomText,
                        Trigger = this.Trigger,
                        ShowColor = this.ShowColor,
                        Flags = new HashSet<FlagID>(this.Flags)
                    };

                    return settings;
                }

                #endregion
            }

            /// <summary>
            /// Dictionaries are keyed by a tuple: Item1 gives the sample type, Item2 the result
            /// group and Item3 extra sample type data for the label. Deletions, additions and
            /// changes are first gathered as (resource id, text) pairs, then written in that order.
            /// </summary>
            private void CreateFlagResultGroupAuditTrail()
            {
                // Don't track changes if not saved
                if (_flagResultGroupsLoaded == null)
                {
                    return;
                }

                // Collect changes
                List<Tuple<uint, string>> deletedItems = new List<Tuple<uint, string>>();
                // Added entries are either whole new groups (keyed by the group resource id) or
                // new flags (keyed by the flag resource id).
                List<Tuple<uint, string>> addedItems = new List<Tuple<uint, string>>();
                // A single group can add several entries here, one for each setting that changed.
                List<Tuple<uint, string>> changedItems = new List<Tuple<uint, string>>();

                // Range used
                string customTextFieldRange = InsightParam.InsightResource.InsightRCtoSTR("FlagResultUseCustomText");
                // Both resources are format strings whose {0} receives a bool rendered as text,
                // for example "True" or "False" in an English culture.
                string showColorFieldRange = InsightParam.InsightResource.InsightRCtoSTR("FlagResultShowColor");

                // Check to see if there is anything deleted or changed
                foreach (var loaded in _flagResultGroupsLoaded)
                {
                    // Result Group (sample type information in parentheses) for audit
                    string sampleTypeField = GetSampleTypesFieldString(InsightParam.QuantFlag.GetSampleType(loaded.Key.Item1), loaded.Key.Item3);
                    // Result group resource id, used as the audit field for every change to this
                    // group except flags added or removed.
                    uint resultGroupId = GetResultGroupResourceId(loaded.Key.Item2);

                    // Original entries
                    string originalLabel = GetResultGroupString(loaded.Key.Item2, null);
                    // originalLabel is built with no settings object and later labels flag
                    // additions and removals, while originalEntry is built from the loaded
                    // settings and serves as the old side of a custom text change.
                    string originalEntry = GetResultGroupString(loaded.Key.Item2, loaded.Value);
                    if (string.IsNullOrWhiteSpace(originalEntry))
                    {
                        // Blank text is shown as a quoted space, because the audit trail discards
                        // entries whose value is empty.
                        originalEntry = "' '";
                    }

                    string subField = string.Empty;
                    FlagResultSettings flagResults;
                    // Key present in both snapshots: each setting is compared in turn. A key
                    // missing from the current dictionary falls through to the end of the loop,
                    // and the whole group is logged as deleted, with only the sample type text.
                    if (_flagResultGroups.TryGetValue(loaded.Key, out flagResults)) // also get current results
                    {
                        // ATTENTION!!!! Double inverted logic
                        // Where use custom text is unchecked, we always set the same custom text as the default value
                        // When saving the original custom text, when unchecked, we still set it to the original default, but loading back this does not get saved, so 'loaded' will have original default custom text

                        // Check custom text option changed
                        if (flagResults.UseCustomText != loaded.Value.UseCustomText)
                        {
                            // Old and new toggle values are formatted in the current culture and
                            // joined as "old -> new [sample types]".
                            string useCustomTextStr = string.Format(customTextFieldRange, loaded.Value.UseCustomText.ToString(CultureInfo.CurrentCulture));
                            string useCustomText = string.Format(customTextFieldRange, flagResults.UseCustomText.ToString(CultureInfo.CurrentCulture));
                            subField = string.Format(@"{0} -> {1} [{2}]", useCustomTextStr, useCustomText, sampleTypeField);
                            changedItems.Add(new Tuple<uint, string>(resultGroupId, subField));
                        }

                        // Check result group custom text has changed
                        // Show if it is changed, or if changed from unchecked to checked
                        // Note change to ' ' instead of string.Empty because Audit Trail will discard if new entry is empty
                        if (flagResults.UseCustomText)
                        {
                            // Custom text is compared only while the option is on. Turning it off
                            // is logged only through the toggle entry above.
                            string newCustomText = GetResultGroupString(loaded.Key.Item2, flagResults);
                            if (string.IsNullOrWhiteSpace(newCustomText))
                            {
                                newCustomText = "' '";
                            }
                            // Both sides have blanks replaced by "' '", so going from blank to
                            // blank logs nothing.
                            if (newCustomText != originalEntry)
                            {
                                subField = string.Format(@"{0} -> {1} [{2}]", originalEntry, newCustomText, sampleTypeField);
                                changedItems.Add(new Tuple<uint, string>(resultGroupId, subField));
                            }
                        }

                        // Check trigger changed
                        if (flagResults.Trigger != loaded.Value.Trigger)
                        {
                            // Triggers are logged through their display strings, for example a
                            // change from AllFlagged to AnyMet.
                            string origTrigger = GetResultGroupTriggerString(loaded.Value.Trigger);
                            string newTrigger = GetResultGroupTriggerString(flagResults.Trigger);
                            subField = string.Format(@"{0} -> {1} [{2}]", origTrigger, newTrigger, sampleTypeField);
                            changedItems.Add(new Tuple<uint, string>(resultGroupId, subField));
                        }

                        // Show color field changed
                        if (flagResults.ShowColor != loaded.Value.ShowColor)
                        {
                            // Same old -> new pattern as the custom text toggle, built with the
                            // show color format resource.
                            string showColorStr = string.Format(showColorFieldRange, loaded.Value.ShowColor.ToString(CultureInfo.CurrentCulture));
                            string showColor = string.Format(showColorFieldRange, flagResults.ShowColor.ToString(CultureInfo.CurrentCulture));
                            subField = string.Format(@"{0} -> {1} [{2}]", showColorStr, showColor, sampleTypeField);
                            changedItems.Add(new Tuple<uint, string>(resultGroupId, subField));
                        }

                        // Check Deleted flags
                        foreach (FlagID fid in loaded.Value.Flags.Except(flagResults.Flags))
                        {
                            // Except gives the set difference: with loaded flags {A,B} and current
                            // {B,C}, A is logged here as deleted and C below as added. Each entry
                            // uses the flag's resource id with the group label.
                            uint flagIdResourceId = GetFlagIDFieldResourceId(fid);
                            subField = string.Format(@"{0} [{1}]", originalLabel, sampleTypeField);
                            deletedItems.Add(new Tuple<uint, string>(flagIdResourceId, subField));
                        }

                        // Check added flags
                        foreach (FlagID fid in flagResults.Flags.Except(loaded.Value.Flags))
                        {
                            uint flagIdResourceId = GetFlagIDFieldResourceId(fid);
                            subField = string.Format(@"{0} [{1}]", originalLabel, sampleTypeField);
                            addedItems.Add(new Tuple<uint, string>(flagIdResourceId, subField));
                        }

                        // end of current result settings check
                        continue;
                    }

                    // end of loaded Result Group settings check
                    deletedItems.Add(new Tuple<uint, string>(resultGroupId, sampleTypeField));
                }

                // now check for new Result Groups
                foreach (var current in _flagResultGroups.Where(c => !_flagResultGroupsLoaded.ContainsKey(c.Key)))
                {
                    // Groups that appear only in the current dictionary are logged as one added
                    // entry with their text; their flags are not listed.
                    uint resultGroupId = GetResultGroupResourceId(current.Key.Item2);
                    string sampleTypeField = GetSampleTypesFieldString(InsightParam.QuantFlag.GetSampleType(current.Key.Item1), current.Key.Item3);
                    // new result groups don't include flags in the change
                    string customText = GetResultGroupString(current.Key.Item2, current.Value);
                    string subField = string.Format(@"{0} [{1}]", customText, sampleTypeField);
                    addedItems.Add(new Tuple<uint, string>(resultGroupId, subField));
                }

                // Write out the changes now
                foreach (var deletedItem in deletedItems)
                {
                    // Audit text becomes the resource prefix followed by the detail in
                    // parentheses, for example "<deleted prefix> (Label [types])".
                    string text = string.Format(@"{0} ({1})", InsightParam.InsightResource.DeletedContentString, deletedItem.Item2);
                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.EvaluationGroupId,
                                                InsightParam.InsightResource.FlagResultGroupSectionId,
                                                deletedItem.Item1,
                                                text);
                }

                foreach (var addedItem in addedItems)
                {
                    // Additions are written after every deletion, and all go to the result group
                    // section.
                    string text = string.Format(@"{0} ({1})", InsightParam.InsightResource.AddedContentString, addedItem.Item2);
                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.EvaluationGroupId,
                                                InsightParam.InsightResource.FlagResultGroupSectionId,
                                                addedItem.Item1,
                                                text);
                }

                foreach (var changedItem in changedItems)
                {
                    // Changes are written last; one result group may produce several change lines.
                    string text = string.Format(@"{0} ({1})", InsightParam.InsightResource.ChangedContentString, changedItem.Item2);
                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.EvaluationGroupId,
                                                InsightParam.InsightResource.FlagResultGroupSectionId,
                                                changedItem.Item1,
                                                text);
                }
            }

            /// <summary>
            /// A missing score weights node leaves all four weights as they are. Each weight is
            /// parsed on its own, and a missing or unparsable value keeps its current value, so
            /// "0.25" gives 0.25 in any culture while "0,25" fails to parse and is ignored.
            /// </summary>
            private void GetScoreWeights(XmlNode parentNode)
            {
                XmlNode scoreWeightsNode = parentNode.SelectSingleNode(ScoreWeightsTag);
                if (scoreWeightsNode == null)
                {
                    return;
                }

                // Reused as the out target for every TryParse; each value is assigned only when
                // its own parse succeeds.
                double subTotal;
                if (double.TryParse(XmlHelper.GetNodeStringValue(scoreWeightsNode.SelectSingleNode(MassWeightTag)),
                                    NumberStyles.Float, CultureInfo.InvariantCulture, out subTotal))
                {
                    ScoreWeights.MassWeight = subTotal;
                }

                if (double.TryParse(XmlHelper.GetNodeStringValue(scoreWeightsNode.SelectSingleNode(RTWeightTag)),
                                    NumberStyles.Float, CultureInfo.InvariantCulture, out subTotal))
                {
                    ScoreWeights.RTWeight = subTotal;
                }

                if (double.TryParse(XmlHelper.GetNodeStringValue(scoreWeightsNode.SelectSingleNode(IsoWeightTag)),
                                    NumberStyles.Float, CultureInfo.InvariantCulture, out subTotal))
                {
                    ScoreWeights.IsoscoreWeight = subTotal;
                }

                if (double.TryParse(XmlHelper.GetNodeStringValue(scoreWeightsNode.SelectSingleNode(LibWeightTag)),
                                    NumberStyles.Float, CultureInfo.InvariantCulture, out subTotal))
                {
                    ScoreWeights.LibWeight = subTotal;
                }
            }

            /// <summary>
            /// Writes the version and the four weights as child elements, using invariant culture
            /// so GetScoreWeights can read them back unchanged. GetScoreWeights does not read the
            /// version element.
            /// </summary>
            private void WriteScoreWeights()
            {
                // The braces below only group the child writes visually; WriteEndElement closes
                // this element.
                _parentInsightObj.ProjectWriter.WriteStartElement(ScoreWeightsTag);
                {
                    _parentInsightObj.ProjectWriter.WriteElementString(VersionTag, this.ScoreWeights.Version.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(MassWeightTag, this.ScoreWeights.MassWeight.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(RTWeightTag, this.ScoreWeights.RTWeight.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(IsoWeightTag, this.ScoreWeights.IsoscoreWeight.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(LibWeightTag, this.ScoreWeights.LibWeight.ToString(CultureInfo.InvariantCulture));

                }
                _parentInsightObj.ProjectWriter.WriteEndElement();
            }

            /// <summary>
            /// Each weight is checked against the loaded snapshot with exact double inequality, and
            /// each one that differs gives its own entry in the flag condition section, separate
            /// from the result group section.
            /// </summary>
            private void CreateScoreWeightsAuditTrail()
            {
                // Don't track changes if not saved
                if (_scoreWeightsLoaded == null)
                {
                    return;
                }

                // The doubles are formatted by string.Format in the current culture, so a change
                // from 0.25 to 0.3 appears as "0.25 -> 0.3" where the decimal separator is a
                // point.
                string changeFormat = @"{0} -> {1}";
                // Weights are numeric values shown as a percentage
                // Since original value was stored using ToString(InvariantCulture), it should always be recovered correctly
                if (this.ScoreWeights.MassWeight != _scoreWeightsLoaded.MassWeight)
                {
                    // The audit field id is looked up from the same tag that names the weight in
                    // XML.
                    string changeField = string.Format(changeFormat, _scoreWeightsLoaded.MassWeight, this.ScoreWeights.MassWeight);
                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.EvaluationGroupId,
                                                InsightParam.InsightResource.FlagConditionSectionId,
                                                GetScoreWeightResourceId(MassWeightTag),
                                                changeField);
                }

                if (this.ScoreWeights.RTWeight != _scoreWeightsLoaded.RTWeight)
                {
                    string changeField = string.Format(changeFormat, _scoreWeightsLoaded.RTWeight, this.ScoreWeights.RTWeight);
                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.EvaluationGroupId,
                                                InsightParam.InsightResource.FlagConditionSectionId,
                                                GetScoreWeightResourceId(RTWeightTag),
                                                changeField);
                }

                if (this.ScoreWeights.IsoscoreWeight != _scoreWeightsLoaded.IsoscoreWeight)
                {
                    string changeField = string.Format(changeFormat, _scoreWeightsLoaded.IsoscoreWeight, this.ScoreWeights.IsoscoreWeight);
                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.EvaluationGroupId,
                                                InsightParam.InsightResource.FlagConditionSectionId,
                                                GetScoreWeightResourceId(IsoWeightTag),
                                                changeField);
                }

                if (this.ScoreWeights.LibWeight != _scoreWeightsLoaded.LibWeight)
                {
                    string changeField = string.Format(changeFormat, _scoreWeightsLoaded.LibWeight, this.ScoreWeights.LibWeight);
                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.EvaluationGroupId,
                                                InsightParam.InsightResource.FlagConditionSectionId,
                                                GetScoreWeightResourceId(LibWeightTag),
                                                changeField);
                }
            }
            #endregion
        }
    }
}
