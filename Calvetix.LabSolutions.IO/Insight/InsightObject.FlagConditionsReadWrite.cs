/*
 * Reads flag-condition XML from a file or a string and returns its root "Flags" node. It writes
 * flag definitions, sample-type flag lists, result groups, blank-default lists and per-compound
 * flag settings through the parent object's ProjectWriter. It also records audit-trail entries by
 * comparing a loaded snapshot of compound flag settings with the current ones. LoadFlagsFromFile
 * only reads text and hands it to LoadFlagsFromXML, so a missing or unreadable file ends as a
 * plain false result. Each write method opens its own wrapper element and closes every element it
 * opens, so it must be called where the writer is positioned for that section. WriteSampleTypes
 * delegates to WriteResultGroups and WriteBlankDefaultFlags for its nested content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;
using System.IO;
using System.Xml;
using System.Globalization;
using static Calvetix.LabSolutions.IO.Insight.InsightParam;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject : InsightStorage
    {
        public partial class FlagConditionsObject : InsightObjectComponent, IEquatable<FlagConditionsObject>
        {
            #region Read/Load methods
            /// <summary>
            /// Popualtes the internal flag define and flag condition collections from the passed XML file
            /// </summary>
            /// <param name="filePath">Path to flag conditions file</param>
            /// <param name="rootNode">The root node that contains and flag definitions or conditions</param>
            private bool LoadFlagsFromFile(string filePath, out XmlNode rootNode)
            {
                // xml starts as null so that a failed read leaves it null, and LoadFlagsFromXML
                // then returns false for it.
                string xml = null;
                try
                {
                    // Any exception from opening or reading the file is swallowed by the catch
                    // below, so the caller only sees the false result that follows.
                    using (StreamReader reader = new StreamReader(filePath))
                    {
                        xml = reader.ReadToEnd();
                    }
                }
                catch (Exception)
                {
                    // Backwards compatibility - if files don't exist, we use defaults. Not an error
                }
                // rootNode comes straight from LoadFlagsFromXML and is null whenever this method
                // returns false.
                if (!LoadFlagsFromXML(xml, out rootNode))
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Popualtes the internal flag define and flag condition collections from the passed XML
            /// </summary>
            /// <param name="xml">XML containing and flag definitions or conditions</param>
            /// <param name="rootNode">The root node that contains and flag definitions or conditions</param>
            private bool LoadFlagsFromXML(string xml, out XmlNode rootNode)
            {
                // rootNode is an out parameter, so it is set to null first; that null is what
                // every false return hands back to the caller.
                rootNode = null;
                // Null, empty or whitespace-only text, including the null left by a failed file
                // read, returns false without attempting to parse.
                if (string.IsNullOrWhiteSpace(xml))
                {
                    return false;
                }
                try
                {
                    int index = 0;
                    // Drops any characters before the first '<', which LoadXml would reject. For
                    // example, "xx<Flags/>" gives index 2, and Substring(2) yields "<Flags/>". An
                    // index of 0 leaves the text unchanged. An index of -1 (no '<' at all) also
                    // leaves it unchanged, so LoadXml throws and the catch returns false.
                    if ((index = xml.IndexOf('<')) > 0)
                    {
                        xml = xml.Substring(index);
                    }

                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xml);
                    // The XPath "Flags", evaluated from the document node, matches only a document
                    // element named Flags; any other root name yields null and a false result.
                    rootNode = doc.SelectSingleNode("Flags");
                    if (rootNode == null)
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    // Any parse or XPath exception is reported only as false, with no detail
                    // passed on.
                    return false;
                }
                return true;
            }
            #endregion

            #region Write methods
            /// <summary>
            /// Writes the flag condition list in XML to the InsightObject stream
            /// </summary>
            private void WriteQuantFlagDefinitions()
            {
                // The wrapper element holds one Flag element per entry of _flagDefinitions, in
                // enumeration order; an empty collection still produces the empty wrapper.
                _parentInsightObj.ProjectWriter.WriteStartElement(DefinedFlagsTag);
                foreach (QuantFlag definition in _flagDefinitions)
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(FlagTag);
                    _parentInsightObj.ProjectWriter.WriteElementString(IDTag, definition.ID.ToString());

                    // The display name carries its resource id as an attribute and the default
                    // text, passed through EscapeTextForXML, as content; the help element below
                    // follows the same pattern.
                    _parentInsightObj.ProjectWriter.WriteStartElement(DisplayNameTag);
                    _parentInsightObj.ProjectWriter.WriteAttributeString(ResourceNameTag, definition.DisplayNameResourceId);
                    _parentInsightObj.ProjectWriter.WriteString(definition.DefaultDisplayName.EscapeTextForXML());
                    _parentInsightObj.ProjectWriter.WriteEndElement();

                    _parentInsightObj.ProjectWriter.WriteStartElement(DisplayHelpTag);
                    _parentInsightObj.ProjectWriter.WriteAttributeString(ResourceNameTag, definition.HelpStringResourceId);
                    _parentInsightObj.ProjectWriter.WriteString(definition.DefaultHelpString.EscapeTextForXML());
                    _parentInsightObj.ProjectWriter.WriteEndElement();

                    // These five values are written with plain ToString(), with no culture
                    // argument, unlike the numeric validation values below, which use
                    // InvariantCulture.
                    _parentInsightObj.ProjectWriter.WriteElementString(TypeTag, definition.Type.ToString());
                    _parentInsightObj.ProjectWriter.WriteElementString(ContextTag, definition.Context.ToString());
                    _parentInsightObj.ProjectWriter.WriteElementString(CalcByTag, definition.CalcBy.ToString());
                    _parentInsightObj.ProjectWriter.WriteElementString(ByLevelTag, definition.ByLevel.ToString());
                    _parentInsightObj.ProjectWriter.WriteElementString(AppliesToGroupsTag, definition.AppliesToGroups.ToString());

                    // The Validation element appears only when AppliedOptionalSettings is above
                    // zero. Inside it, each child is written only when its own Is...Set property
                    // is true.
                    if (definition.AppliedOptionalSettings > 0)
                    {
                        _parentInsightObj.ProjectWriter.WriteStartElement(ValidationTag);
                        if (definition.IsMinValueSet)
                        {
                            // MinValue and MaxValue are passed to WriteElementString as they are,
                            // with no culture conversion at this point.
                            _parentInsightObj.ProjectWriter.WriteElementString(MinTag, definition.MinValue);
                        }
                        if (definition.IsMaxValueSet)
                        {
                            _parentInsightObj.ProjectWriter.WriteElementString(MaxTag, definition.MaxValue);
                        }
                        if (definition.IsDecimalPlacesSet)
                        {
                            _parentInsightObj.ProjectWriter.WriteElementString(DecimalPlacesTag, definition.DecimalPlaces.ToString(CultureInfo.InvariantCulture));
                            // MinDecimalPlaces sits inside the DecimalPlaces check, so it is
                            // written only when DecimalPlaces is also set.
                            if (definition.IsMinDecimalPlacesSet)
                            {
                                _parentInsightObj.ProjectWriter.WriteElementString(MinDecimalPlacesTag, definition.MinDecimalPlaces.ToString(CultureInfo.InvariantCulture));
                            }
                        }
                        if (definition.IsMaxLengthSet)
                        {
                            _parentInsightObj.ProjectWriter.WriteElementString(MaxLengthTag, definition.MaxLength.ToString(CultureInfo.InvariantCulture));
                        }
                        if (definition.IsExclusionsSet)
                        {
                            _parentInsightObj.ProjectWriter.WriteElementString(ExclusionsTag, definition.Exclusions.ToString(CultureInfo.InvariantCulture));
                        }

                        _parentInsightObj.ProjectWriter.WriteEndElement();
                    }

                    QuantFlagSetting defaultSetting;
                    // Default values are emitted only when GetFlagDefaultSetting finds a setting
                    // for the definition's Name; otherwise the Flag element has no default child.
                    if (GetFlagDefaultSetting(definition.Name, out defaultSetting))
                    {
                        // Range flags hold a lower and an upper bound, so they get DefaultLow and
                        // DefaultHigh elements; every other CalcBy value gets a single Default
                        // element. InvariantCulture keeps the text independent of the machine's
                        // culture settings.
                        if (definition.CalcBy == FlagType.Range)
                        {
                            _parentInsightObj.ProjectWriter.WriteElementString(DefaultLowTag, defaultSetting.GetTypedLowerValue<string>(CultureInfo.InvariantCulture).EscapeTextForXML());
                            _parentInsightObj.ProjectWriter.WriteElementString(DefaultHighTag, defaultSetting.GetTypedUpperValue<string>(CultureInfo.InvariantCulture).EscapeTextForXML());
                        }
                        else
                        {
                            _parentInsightObj.ProjectWriter.WriteElementString(DefaultTag, defaultSetting.GetTypedValue<string>(CultureInfo.InvariantCulture).EscapeTextForXML());
                        }
                    }

                    // Closes the Flag element opened at the top of this loop iteration.
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }

                _parentInsightObj.ProjectWriter.WriteEndElement();
            }

            /// <summary>
            /// Writes the sample type settings in XML to the insight object stream
            /// </summary>
            private void WriteSampleTypes()
            {
                // Each entry of _sampleTypeFlagSettings maps a sample type name to its list of
                // flag strings, and becomes one SampleType element holding the escaped name and
                // one Flag element per string.
                _parentInsightObj.ProjectWriter.WriteStartElement(SampleTypesTag);

                foreach (KeyValuePair<string, List<string>> sampleTypeSettings in _sampleTypeFlagSettings)
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(SampleTypeTag);
                    _parentInsightObj.ProjectWriter.WriteElementString(NameTag, sampleTypeSettings.Key.EscapeTextForXML());
                    foreach (string flag in sampleTypeSettings.Value)
                    {
                        _parentInsightObj.ProjectWriter.WriteElementString(FlagTag, flag);
                    }

                    // Result groups are written twice per sample type: first the groups fetched
                    // with false, then those fetched with true. The same bool is passed on as
                    // compoundGroup, so within each SampleType the false groups come before the
                    // true ones.
                    List<string> resultGroups = GetResultGroups(sampleTypeSettings.Key, false);
                    WriteResultGroups(sampleTypeSettings.Key, resultGroups, false);

                    resultGroups = GetResultGroups(sampleTypeSettings.Key, true);
                    WriteResultGroups(sampleTypeSettings.Key, resultGroups, true);

                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }

                // The blank and control-blank default lists are written once, after all sample
                // types, inside the same SampleTypes wrapper.
                WriteBlankDefaultFlags(BlankDefaultsTag, _blankDefaultFlags);
                WriteBlankDefaultFlags(ControlBlankDefaultsTag, _controlBlankDefaultFlags);

                _parentInsightObj.ProjectWriter.WriteEndElement();
            }

            /// <summary>
            /// For each group name, this builds the lookup key with GetResultGroupKey and writes a
            /// FlagResultGroup element only when _flagResultGroups holds settings for that key;
            /// names without stored settings are skipped silently. The AppliesToGroups and Name
            /// values are taken from the key's Item3 and Item2, so they reflect what
            /// GetResultGroupKey builds, not the raw arguments.
            /// </summary>
            private void WriteResultGroups(string sampleType, List<string> resultGroups, bool compoundGroup)
            {
                foreach (string resultGroup in resultGroups)
                {
                    Tuple<string, string, bool> key = GetResultGroupKey(sampleType, resultGroup, compoundGroup);
                    if (_flagResultGroups.TryGetValue(key, out FlagResultSettings resultSettings))
                    {
                        _parentInsightObj.ProjectWriter.WriteStartElement(FlagResultGroupTag);
                        _parentInsightObj.ProjectWriter.WriteElementString(AppliesToGroupsTag, key.Item3.ToString(CultureInfo.InvariantCulture));
                        _parentInsightObj.ProjectWriter.WriteElementString(NameTag, key.Item2.EscapeTextForXML());
                        _parentInsightObj.ProjectWriter.WriteElementString(UseCustomValueTag, resultSettings.UseCustomText.ToString(CultureInfo.InvariantCulture));
                        _parentInsightObj.ProjectWriter.WriteElementString(ValueTag, resultSettings.CustomText);
                        _parentInsightObj.ProjectWriter.WriteElementString(TriggerTag, resultSettings.Trigger.ToString());
                        _parentInsightObj.ProjectWriter.WriteElementString(ShowColorTag, resultSettings.ShowColor.ToString(CultureInfo.InvariantCulture));

                        // Each FlagID in the settings becomes one Flag element in its ToString()
                        // form.
                        foreach (FlagID flag in resultSettings.Flags)
                        {
                            _parentInsightObj.ProjectWriter.WriteElementString(FlagTag, flag.ToString());
                        }
                        _parentInsightObj.ProjectWriter.WriteEndElement();
                    }
                }
            }

            /// <summary>
            /// The wrapper element is written even when defaultFlags is empty, so the output always
            /// contains the element, possibly with no children.
            /// </summary>
            private void WriteBlankDefaultFlags(string blankDefaultsTag, List<string> defaultFlags)
            {
                _parentInsightObj.ProjectWriter.WriteStartElement(blankDefaultsTag);
                foreach (string flag in defaultFlags)
                {
                    _parentInsightObj.ProjectWriter.WriteElementString(FlagTag, flag);
                }
                _parentInsightObj.ProjectWriter.WriteEndElement();
            }

            private void WriteCompoundSettingsForSampleTypes()
            {
                // Produces the nesting CompoundValues > SampleType > Compound > Flag > Level, with
                // each WriteEndElement below closing the innermost element still open.
                _parentInsightObj.ProjectWriter.WriteStartElement(CompoundValuesTag);

                foreach (KeyValuePair<string, Dictionary<string, QuantFlagSettings>> sampleTypeSettings in _compoundFlagSettings)
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(SampleTypeTag);
                    _parentInsightObj.ProjectWriter.WriteElementString(NameTag, sampleTypeSettings.Key.EscapeTextForXML());
                    foreach (KeyValuePair<string, QuantFlagSettings> compoundSettings in sampleTypeSettings.Value)
                    {
                        _parentInsightObj.ProjectWriter.WriteStartElement(CompoundTag);
                        _parentInsightObj.ProjectWriter.WriteElementString(NameTag, compoundSettings.Key.EscapeTextForXML());
                        // Each flag setting is written as its flag Name, then its base value or
                        // values, then InUse, then one Level element per entry in FlagValues.
                        foreach (QuantFlagSetting setting in compoundSettings.Value.Flags)
                        {
                            _parentInsightObj.ProjectWriter.WriteStartElement(FlagTag);
                            _parentInsightObj.ProjectWriter.WriteElementString(NameTag, setting.QuantFlag.Name);
                            // As with defaults, Range flags write a ValueLow/ValueHigh pair and
                            // all other flags write a single Value, converted with
                            // InvariantCulture and escaped.
                            if (setting.QuantFlag.CalcBy == FlagType.Range)
                            {
                                _parentInsightObj.ProjectWriter.WriteElementString(ValueLowTag, setting.GetTypedLowerValue<string>(CultureInfo.InvariantCulture).EscapeTextForXML());
                                _parentInsightObj.ProjectWriter.WriteElementString(ValueHighTag, setting.GetTypedUpperValue<string>(CultureInfo.InvariantCulture).EscapeTextForXML());
                            }
                            else
                            {
                                _parentInsightObj.ProjectWriter.WriteElementString(ValueTag, setting.GetTypedValue<string>(CultureInfo.InvariantCulture).EscapeTextForXML());
                            }
                            _parentInsightObj.ProjectWriter.WriteElementString(InUseTag, setting.InUse.ToString());
                            // Each FlagValues key is a level number; it is written as LevelNumber
                            // and passed back into the typed level accessors to fetch that level's
                            // text.
                            foreach (KeyValuePair<int, FlagValue> levelValue in setting.FlagValues)
                            {
                                _parentInsightObj.ProjectWriter.WriteStartElement(LevelTag);
                                _parentInsightObj.ProjectWriter.WriteElementString(LevelNumberTag, levelValue.Key.ToString());
                                if (setting.QuantFlag.CalcBy == FlagType.Range)
                                {
                                    _parentInsightObj.ProjectWriter.WriteElementString(ValueLowTag, setting.GetTypedLevelLowerValue<string>(levelValue.Key, CultureInfo.InvariantCulture).EscapeTextForXML());
                                    _parentInsightObj.ProjectWriter.WriteElementString(ValueHighTag, setting.GetTypedLevelUpperValue<string>(levelValue.Key, CultureInfo.InvariantCulture).EscapeTextForXML());
                                }
                                else
                                {
                                    _parentInsightObj.ProjectWriter.WriteElementString(ValueTag, setting.GetTypedLevelValue<string>(levelValue.Key, CultureInfo.InvariantCulture).EscapeTextForXML());
                                }
                                _parentInsightObj.ProjectWriter.WriteEndElement();
                            }
                            _parentInsightObj.ProjectWriter.WriteEndElement();
                        }
                        _parentInsightObj.ProjectWriter.WriteEndElement();
                    }
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
                _parentInsightObj.ProjectWriter.WriteEndElement();
            }

            /// <summary>
            /// Compares the snapshot _compoundFlagSettingsLoaded with _compoundFlagSettings. It
            /// adds one audit-trail item for each flag and sample type pair found deleted, added or
            /// changed. When no snapshot exists, nothing is recorded.
            /// </summary>
            private void CreateFlagSettingsAuditTrail()
            {
                if (_compoundFlagSettingsLoaded == null)
                {
                    return;
                }

                // Each map is keyed by FlagID and lists the sample types in which that flag was
                // deleted, added or changed; addedFlags and changedFlags follow the same shape.
                Dictionary<FlagID, List<FlagSampleTypeFilter>> deletedFlags = new Dictionary<FlagID, List<FlagSampleTypeFilter>>();

                // For sample types present only in the snapshot, every in-use flag with a non-null
                // QuantFlag, across all of their compounds, counts as deleted for that sample
                // type. Distinct already yields each flag once per sample type, so no Contains
                // check is needed here.
                foreach (string sampleType in _compoundFlagSettingsLoaded.Keys.Except(_compoundFlagSettings.Keys))
                {
                    //Delete the flags in this sample type from the audit trail
                    foreach (FlagID flagToDelete in _compoundFlagSettingsLoaded[sampleType].Values.SelectMany(o => o.Flags).Where(o => o.QuantFlag != null && o.InUse).Select(o => o.QuantFlag.ID).Distinct())
                    {
                        if (!deletedFlags.ContainsKey(flagToDelete))
                        {
                            deletedFlags.Add(flagToDelete, new List<FlagSampleTypeFilter>());
                        }
                        deletedFlags[flagToDelete].Add(QuantFlag.GetSampleType(sampleType));
                    }
                }

                Dictionary<FlagID, List<FlagSampleTypeFilter>> addedFlags = new Dictionary<FlagID, List<FlagSampleTypeFilter>>();
                // This mirrors the deletion pass: for sample types present only in the current
                // settings, all their in-use flags count as added.
                foreach (string sampleType in _compoundFlagSettings.Keys.Except(_compoundFlagSettingsLoaded.Keys))
                {
                    //Add the flags in this sample type from the audit trail
                    foreach (FlagID flagToAdd in _compoundFlagSettings[sampleType].Values.SelectMany(o => o.Flags).Where(o => o.QuantFlag != null && o.InUse).Select(o => o.QuantFlag.ID).Distinct())
                    {
                        if (!addedFlags.ContainsKey(flagToAdd))
                        {
                            addedFlags.Add(flagToAdd, new List<FlagSampleTypeFilter>());
                        }
                        addedFlags[flagToAdd].Add(QuantFlag.GetSampleType(sampleType));
                    }
                }

                //Go through each sample type and mark changes
                Dictionary<FlagID, List<FlagSampleTypeFilter>> changedFlags = new Dictionary<FlagID, List<FlagSampleTypeFilter>>();
                // Sample types present in both sets are compared at compound level and then, for
                // shared compounds, at flag level.
                foreach (string sampleType in _compoundFlagSettings.Keys.Intersect(_compoundFlagSettingsLoaded.Keys))
                {
                    // The sample type name is converted once and reused by every map entry made
                    // for this sample type.
                    FlagSampleTypeFilter sampleTypeEnum = QuantFlag.GetSampleType(sampleType);
                    Dictionary<string, QuantFlagSettings> currentSettings = _compoundFlagSettings[sampleType];
                    Dictionary<string, QuantFlagSettings> loadedSettings = _compoundFlagSettingsLoaded[sampleType];

                    //Find Flags that were deleted
                    foreach (FlagID flag in loadedSettings.Keys.Except(currentSettings.Keys).Select(o => loadedSettings[o]).SelectMany(o => o.Flags).Where(o => o.QuantFlag != null && o.InUse).Select(o => o.QuantFlag.ID).Distinct())
                    {
                        // Compounds found only in the snapshot contribute their in-use flags as
                        // deletions. The Contains check keeps this sample type listed at most once
                        // per flag, since the compound-level loops below may add the same flag
                        // again.
                        if (!deletedFlags.ContainsKey(flag))
                        {
                            deletedFlags.Add(flag, new List<FlagSampleTypeFilter>());
                        }
                        if (!deletedFlags[flag].Contains(sampleTypeEnum))
                        {
                            deletedFlags[flag].Add(sampleTypeEnum);
                        }
                    }

                    //Find Flags that were added
                    foreach (FlagID flag in currentSettings.Keys.Except(loadedSettings.Keys).Select(o => currentSettings[o]).SelectMany(o => o.Flags).Where(o => o.QuantFlag != null && o.InUse).Select(o => o.QuantFlag.ID).Distinct())
                    {
                        // Compounds found only in the current settings contribute their in-use
                        // flags as additions, using the same duplicate guard.
                        if (!addedFlags.ContainsKey(flag))
                        {
                            addedFlags.Add(flag, new List<FlagSampleTypeFilter>());
                        }
                        if (!addedFlags[flag].Contains(sampleTypeEnum))
                        {
                            addedFlags[flag].Add(sampleTypeEnum);
                        }
                    }

                    // Example: the snapshot's compound A holds F1 (in use) and F2, while the
                    // current A holds F2 with different settings and F3 (in use). This records F1
                    // as deleted, F3 as added, and F2 as changed if == reports a difference, each
                    // under this sample type.
                    foreach (string compound in currentSettings.Keys.Intersect(loadedSettings.Keys))
                    {
                        //Find changes in both compound sets
                        IEnumerable<FlagID> currentFlagIDs = currentSettings[compound].Flags.Where(o => o.QuantFlag != null).Select(o => o.QuantFlag.ID).Distinct();
                        // Unlike the earlier queries, these ID sequences do not filter on InUse,
                        // and they are lazy, so each Except and Intersect below re-evaluates them.
                        IEnumerable<FlagID> loadedFlagIDs = loadedSettings[compound].Flags.Where(o => o.QuantFlag != null).Select(o => o.QuantFlag.ID).Distinct();

                        foreach (FlagID flag in loadedFlagIDs.Except(currentFlagIDs))
                        {
                            // A flag missing from the current compound is audited as deleted only
                            // if its snapshot setting, looked up by the flag's ToString() form,
                            // was in use.
                            if (loadedSettings[compound].GetFlagSetting(flag.ToString()).InUse)
                            {
                                if (!deletedFlags.ContainsKey(flag))
                                {
                                    deletedFlags.Add(flag, new List<FlagSampleTypeFilter>());
                                }
                                if (!deletedFlags[flag].Contains(sampleTypeEnum))
                                {
                                    deletedFlags[flag].Add(sampleTypeEnum);
                                }
                            }
                        }
                        foreach (FlagID flag in currentFlagIDs.Except(loadedFlagIDs))
                        {
                            // A flag new to the compound is audited as added only if its current
                            // setting is in use.
                            if (currentSettings[compound].GetFlagSetting(flag.ToString()).InUse)
                            {
                                if (!addedFlags.ContainsKey(flag))
                                {
                                    addedFlags.Add(flag, new List<FlagSampleTypeFilter>());
                                }
                                if (!addedFlags[flag].Contains(sampleTypeEnum))
                                {
                                    addedFlags[flag].Add(sampleTypeEnum);
                                }
                            }
                        }
                        // Flags present on both sides are compared with the setting type's ==
                        // operator, with no InUse check, so any difference that operator reports
                        // marks the flag as changed.
                        foreach (FlagID flag in currentFlagIDs.Intersect(loadedFlagIDs))
                        {
                            //if the flags are different, mark them as changed
                            if (!(currentSettings[compound].GetFlagSetting(flag.ToString()) == loadedSettings[compound].GetFlagSetting(flag.ToString())))
                            {
                                if (!changedFlags.ContainsKey(flag))
                                {
                                    changedFlags.Add(flag, new List<FlagSampleTypeFilter>());
                                }
                                if (!changedFlags[flag].Contains(sampleTypeEnum))
                                {
                                    changedFlags[flag].Add(sampleTypeEnum);
                                }
                            }
                        }
                    }

                }

                // Audit items are written in three passes, deletions then additions then changes.
                // Each item uses the flag's resource id as the field and "content string (sample
                // type text)" as the value, with one item per sample type listed for the flag.
                foreach (KeyValuePair<FlagID, List<FlagSampleTypeFilter>> deletedItem in deletedFlags)
                {
                    foreach (FlagSampleTypeFilter sample in deletedItem.Value)
                    {
                        // GetSampleTypesFieldString receives a single sample type with false on
                        // every call, in all three passes.
                        _parentInsightObj.AddAuditTrailItem(InsightResource.EvaluationGroupId, InsightResource.FlagConditionSectionId, GetFlagIDFieldResourceId(deletedItem.Key), string.Format("{0} ({1})", InsightResource.DeletedContentString, GetSampleTypesFieldString(sample, false)));
                    }
                }

                foreach (KeyValuePair<FlagID, List<FlagSampleTypeFilter>> addedItem in addedFlags)
                {
                    foreach (FlagSampleTypeFilter sample in addedItem.Value)
                    {
                        _parentInsightObj.AddAuditTrailItem(InsightResource.EvaluationGroupId, InsightResource.FlagConditionSectionId, GetFlagIDFieldResourceId(addedItem.Key), string.Format("{0} ({1})", InsightResource.AddedContentString, GetSampleTypesFieldString(sample, false)));
                    }
                }

                foreach (KeyValuePair<FlagID, List<FlagSampleTypeFilter>> changedItem in changedFlags)
                {
                    foreach (FlagSampleTypeFilter sample in changedItem.Value)
                    {
                        _parentInsightObj.AddAuditTrailItem(InsightResource.EvaluationGroupId, InsightResource.FlagConditionSectionId, GetFlagIDFieldResourceId(changedItem.Key), string.Format("{0} ({1})", InsightResource.ChangedContentString, GetSampleTypesFieldString(sample, false)));
                    }
                }

            }

            #endregion
        }
    }
}
