/*
 * Reads the flag-condition settings from an XML settings document into the nested
 * FlagConditionsObject. GetSampleTypes goes through each named sample type under the sample-types
 * node. For each one it enables the type and its listed flags, then configures result groups
 * (text, trigger, colour and member flags), and finally rebuilds the blank and control-blank
 * default flag lists. GetCompoundSettingsForSampleTypes reads a separate compound-values node into
 * _compoundFlagSettings, building per sample type and per compound a QuantFlagSettings of flag
 * settings overridden from XML. Both skip names that IsLegacyFlagName or IsExcludedFlagName
 * reject, and result-group membership depends on flags enabled earlier in the same sample type.
 */
using Newtonsoft.Json;
using Calvetix.LabSolutions.IO.Insight.Utilities;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Dynamic;
using System.Globalization;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject
    {
        public partial class FlagConditionsObject
        {

            /// <summary>
            /// Load the Sample Types sections for the 'FlagConditions'
            /// </summary>
            private bool GetSampleTypes(XmlNode parentNode)
            {
              // When the section is absent the method returns true without touching any state, so
              // the blank and control-blank default lists below are also left as they were.
              XmlNode sampleTypesNode = parentNode.SelectSingleNode(SampleTypesTag);
              if (sampleTypesNode == null)
              {
                // Sample Types section for the FlagConditions are missing, there is no need to read 
                // The InsightObject will use its existing default settings.
                return true;
              }

              string sampleType = string.Empty;
              XmlNodeList sampleTypes = sampleTypesNode.SelectNodes(SampleTypeTag);
              // There is a Sample Types section for the FlagConditions, read through it
              for (int i = 0; i < sampleTypes.Count; i++)
              {
                XmlNode sampleTypeNode = sampleTypes[i];
                // The name is unescaped before use; a blank or whitespace name skips the whole
                // sample-type node, its result groups included.
                sampleType = XmlHelper.GetNodeStringValue(sampleTypeNode.SelectSingleNode(NameTag)).UnescapeTextForXML();
                if (!string.IsNullOrWhiteSpace(sampleType))
                {
                  XmlNodeList flags = sampleTypeNode.SelectNodes(FlagTag);
                  // A sample type is enabled only when it lists at least one flag; a node with
                  // result groups but no flags is not enabled here, though its result groups are
                  // still read below.
                  if (flags.Count > 0)
                  {
                    if (!IsSampleTypeEnabled(sampleType))
                    {
                      EnableSampleType(sampleType);
                    }
                    string flag = string.Empty;
                    // Check each flag, if it is in the sample type, and it is not supposed to be ignored, turn its "in use" flag to yes.
                    for (int j = 0; j < flags.Count; j++)
                    {
                      flag = XmlHelper.GetNodeStringValue(flags[j]);
                      // Legacy and excluded names are filtered out here, so they are never enabled
                      // and therefore cannot join a result group further down.
                      if (!string.IsNullOrWhiteSpace(flag) && !IsLegacyFlagName(flag) && !IsExcludedFlagName(flag))
                      {
                        EnableFlagInSampleType(sampleType, flag);
                      }
                    }
                  }

                  // Read all the Result Groups applies to this sample type.
                  XmlNodeList flagResultGroupNodes = sampleTypeNode.SelectNodes(FlagResultGroupTag);
                  for (int j = 0; j < flagResultGroupNodes.Count; j++)
                  {
                    XmlNode flagResultGroupNode = flagResultGroupNodes[j];
                    string name = XmlHelper.GetNodeStringValue(flagResultGroupNode.SelectSingleNode(NameTag));
                    // A missing applies-to-groups node reads as false; the value travels with
                    // sampleType and name into every result-group setter below.
                    bool appliesToFileGroups = XmlHelper.GetNodeBoolValue(flagResultGroupNode.SelectSingleNode(AppliesToGroupsTag), false);

                    // Load the 'Use custom value' settings for this result group
                    XmlNode destValue = flagResultGroupNode.SelectSingleNode(UseCustomValueTag);
                    XmlNode srcValue = flagResultGroupNode.SelectSingleNode(ValueTag);

                    // A missing use-custom-value node reads as false, but resultText is still
                    // passed on, so stored text survives even when the custom value is switched
                    // off.
                    bool useCustomValue = XmlHelper.GetNodeBoolValue(destValue, false);
                    string resultText = XmlHelper.GetNodeStringValue(srcValue);

                    SetResultGroupText(sampleType, name, appliesToFileGroups, useCustomValue, resultText);

                    // AllFlagged is passed as the default when the trigger node is absent.
                    ResultGroupLogic resultGroupLogic = XmlHelper.GetNodeEnumValue<ResultGroupLogic>(flagResultGroupNode.SelectSingleNode(TriggerTag), ResultGroupLogic.AllFlagged);
                    SetResultGroupTrigger(sampleType, name, appliesToFileGroups, resultGroupLogic);

                    // Unlike the other booleans here, show-colour is passed a default of true, so
                    // a result group without this node keeps its colour shown.
                    bool showColor = XmlHelper.GetNodeBoolValue(flagResultGroupNode.SelectSingleNode(ShowColorTag), true);
                    SetResultGroupShowColor(sampleType, name, appliesToFileGroups, showColor);

                    // Load all the checked flags applies to this result group 
                    flags = flagResultGroupNode.SelectNodes(FlagTag);
                    for (int k = 0; k < flags.Count; k++)
                    {
                      string flag = XmlHelper.GetNodeStringValue(flags[k]);
                      // Flags that IsFlagEnabledInSampleType does not report, such as legacy or
                      // excluded names rejected in the loop above, are dropped from the group
                      // without notice.
                      if (!string.IsNullOrWhiteSpace(flag) && IsFlagEnabledInSampleType(sampleType, flag))
                      {
                        // This flag has been enabled in the current sample type, add it to the result group.
                        AddToResultGroup(sampleType, name, appliesToFileGroups, flag);
                      }
                    }
                  }
                }
              }

              // Load the Default Settings for the blank type for the FlagConditions
              XmlNodeList defaultSettingsNodeList = sampleTypesNode.SelectNodes(BlankDefaultsTag);
              // The field is replaced outright; if the sample-types node has no blank-defaults
              // child the list becomes empty rather than keeping earlier values.
              _blankDefaultFlags = GetBlankDefaultFlags(defaultSettingsNodeList);

              // Load the Default Settings for the Control Blank type for the FlagConditions
              defaultSettingsNodeList = sampleTypesNode.SelectNodes(ControlBlankDefaultsTag);
              _controlBlankDefaultFlags = GetBlankDefaultFlags(defaultSettingsNodeList);

              return true;
            }

            /// <summary>
            /// Builds a list from the first node only: a flag is kept when it is non-blank, not
            /// legacy or excluded, has a definition from GetFlagDefinition, and that definition
            /// does not exclude the "blank" sample type. The same "blank" check is applied when
            /// this is called for control blanks.
            /// </summary>
            private List<string> GetBlankDefaultFlags(XmlNodeList defaultFlagsNodeList)
            {
              string flag;
              List<string> blankDefaultFlags = new List<string>();
              // With no matching node the result is an empty list; repeated flag entries inside
              // the node are each added, so duplicates are kept.
              if (defaultFlagsNodeList.Count > 0)
              {
                XmlNodeList flags = defaultFlagsNodeList[0].SelectNodes(FlagTag);
                for (int i = 0; i < flags.Count; i++)
                {
                  flag = XmlHelper.GetNodeStringValue(flags[i]);
                  if (!string.IsNullOrWhiteSpace(flag) && !IsLegacyFlagName(flag) && !IsExcludedFlagName(flag) && GetFlagDefinition(flag, out InsightParam.QuantFlag flagDefinition) && !flagDefinition.IsSampleTypeExcluded("blank"))
                  {
                    blankDefaultFlags.Add(flag);
                  }
                }
              }
              return blankDefaultFlags;
            }

            private void GetCompoundSettingsForSampleTypes(XmlNode parentNode)
            {
              // A missing compound-values section returns without changes, leaving
              // _compoundFlagSettings as it was.
              XmlNode sampleTypesNode = parentNode.SelectSingleNode(CompoundValuesTag);
              if (sampleTypesNode == null)
              {
                // Compound - Sample Type pair section for the FlagConditions are missing, there is no need to read 
                // The InsightObject will use its existing default settings.
                return;
              }

              string sampleType = string.Empty;
              XmlNodeList sampleTypes = sampleTypesNode.SelectNodes(SampleTypeTag);
              // There is a Compound Values section for the FlagConditions, read through it
              for (int i = 0; i < sampleTypes.Count; i++)
              {
                XmlNode sampleTypeNode = sampleTypes[i];
                sampleType = XmlHelper.GetNodeStringValue(sampleTypeNode.SelectSingleNode(NameTag)).UnescapeTextForXML();
                if (!string.IsNullOrWhiteSpace(sampleType))
                {
                  // Inner dictionaries and settings objects are created only when first needed and
                  // reused afterwards, so repeated sample-type or compound entries merge into the
                  // same QuantFlagSettings.
                  if (!_compoundFlagSettings.ContainsKey(sampleType))
                  {
                    _compoundFlagSettings.Add(sampleType, new Dictionary<string, InsightParam.QuantFlagSettings>());
                  }
                  Dictionary<string, InsightParam.QuantFlagSettings> flagSettingPairs = _compoundFlagSettings[sampleType];
                  XmlNodeList compounds = sampleTypeNode.SelectNodes(CompoundTag);
                  for (int j = 0; j < compounds.Count; j++)
                  {
                    XmlNode compoundNode = compounds[j];
                    string compound = XmlHelper.GetNodeStringValue(compoundNode.SelectSingleNode(NameTag)).UnescapeTextForXML();
                    if (!string.IsNullOrWhiteSpace(compound))
                    {
                      if (!flagSettingPairs.ContainsKey(compound))
                      {
                        // The new QuantFlagSettings is built with the sample type name it belongs
                        // to.
                        flagSettingPairs.Add(compound, new InsightParam.QuantFlagSettings(sampleType));
                      }
                      InsightParam.QuantFlagSettings flagSettings = flagSettingPairs[compound];
                      XmlNodeList flags = compoundNode.SelectNodes(FlagTag);
                      for (int flagIndex = 0; flagIndex < flags.Count; flagIndex++)
                      {
                        XmlNode flagNode = flags[flagIndex];
                        string name = XmlHelper.GetNodeStringValue(flagNode.SelectSingleNode(NameTag));
                        if (!IsLegacyFlagName(name) && !IsExcludedFlagName(name))
                        {
                          // We should only load settings for current flags.
                          if (!string.IsNullOrWhiteSpace(name) && GetFlagDefaultSetting(name, out InsightParam.QuantFlagSetting flagDefaultSetting))
                          {
                            // The setting starts from the flag's default setting and is then
                            // overridden from XML; flags with no default setting are skipped
                            // entirely.
                            InsightParam.QuantFlagSetting flagSetting = new InsightParam.QuantFlagSetting(flagDefaultSetting);
                            flagSetting.InUse = true;
                            XmlNode dest = flagNode.SelectSingleNode(InUseTag);
                            if (dest != null)
                            {
                              // compound is reused here as scratch text; the compound name is not
                              // read again once flagSettings has been fetched.
                              compound = XmlHelper.GetNodeStringValue(dest);
                              // InUse stays true unless the text parses as a boolean: "False" or
                              // "false" turns it off, while "0" or "no" fails to parse and leaves
                              // it true.
                              if (!string.IsNullOrWhiteSpace(compound) && bool.TryParse(compound, out bool isValueUsed))
                              {
                                flagSetting.InUse = isValueUsed;
                              }
                            }

                            // For range flags both low and high must be present and non-blank; if
                            // either is missing the default range is left untouched. Text is
                            // passed with the invariant culture regardless of the machine's
                            // culture.
                            if (flagSetting.QuantFlag.CalcBy == FlagType.Range)
                            {
                              dest = flagNode.SelectSingleNode(ValueLowTag);
                              if (dest != null)
                              {
                                string valueLow = XmlHelper.GetNodeStringValue(dest).UnescapeTextForXML();
                                if (!string.IsNullOrWhiteSpace(valueLow))
                                {
                                  dest = flagNode.SelectSingleNode(ValueHighTag);
                                  if (dest != null)
                                  {
                                    string valueHigh = XmlHelper.GetNodeStringValue(dest).UnescapeTextForXML();
                                    if (!string.IsNullOrWhiteSpace(valueHigh))
                                    {
                                      flagSetting.SetRange(valueLow, valueHigh, CultureInfo.InvariantCulture);
                                    }
                                  }
                                }
                              }
                            }
                            else
                            {
                              // Non-range flags take a single value, again left at the default
                              // when the node is missing or blank.
                              dest = flagNode.SelectSingleNode(ValueTag);
                              if (dest != null)
                              {
                                compound = XmlHelper.GetNodeStringValue(dest).UnescapeTextForXML();
                                if (!string.IsNullOrWhiteSpace(compound))
                                {
                                  flagSetting.SetValue(compound, CultureInfo.InvariantCulture);
                                }
                              }
                            }

                            XmlNodeList levelNode = flagNode.SelectNodes(LevelTag);
                            if (levelNode != null && levelNode.Count > 0)
                            {
                              for (int levelIndex = 0; levelIndex < levelNode.Count; levelIndex++)
                              {
                                XmlNode levelElementNode = levelNode[levelIndex];
                                // A level node without a level-number child, or whose text is not
                                // an integer from -128 to 127, makes this throw and ends the whole
                                // read.
                                sbyte level = sbyte.Parse(levelElementNode.SelectSingleNode(LevelNumberTag).InnerText);
                                // Each level follows the same range-or-single-value split as the
                                // main value, keyed by the parsed level number.
                                if (flagSetting.QuantFlag.CalcBy == FlagType.Range)
                                {
                                  dest = levelElementNode.SelectSingleNode(ValueLowTag);
                                  if (dest != null)
                                  {
                                    string valueLow = XmlHelper.GetNodeStringValue(dest).UnescapeTextForXML();
                                    if (!string.IsNullOrWhiteSpace(valueLow))
                                    {
                                      dest = levelElementNode.SelectSingleNode(ValueHighTag);
                                      if (dest != null)
                                      {
                                        string valueHigh = XmlHelper.GetNodeStringValue(dest).UnescapeTextForXML();
                                        if (!string.IsNullOrWhiteSpace(valueHigh))
                                        {
                                          flagSetting.SetLevelRange(level, valueLow, valueHigh, CultureInfo.InvariantCulture);
                                        }
                                      }
                                    }
                                  }
                                }
                                else
                                {
                                  dest = levelElementNode.SelectSingleNode(ValueTag);
                                  if (dest != null)
                                  {
                                    compound = XmlHelper.GetNodeStringValue(dest).UnescapeTextForXML();
                                    if (!string.IsNullOrWhiteSpace(compound))
                                    {
                                      flagSetting.SetLevelValue(level, compound, CultureInfo.InvariantCulture);
                                    }
                                  }
                                }
                              }
                            }
                            // The setting is added even when no value node overrode the defaults,
                            // so listing a flag alone still records it with InUse true.
                            flagSettings.AddFlagSetting(flagSetting);
                          }
                        }
                      }
                    }
                  }
                }
              }
            }

            /// <summary>
            /// A plain linear scan with ordinal, case-sensitive comparison, so a name that differs
            /// only in letter case from a legacy name is not treated as legacy.
            /// </summary>
            private bool IsLegacyFlagName(string name)
            {
              foreach (string legacyName in _legacyFlags)
              {
                if (string.Equals(name, legacyName, StringComparison.Ordinal))
                {
                  return true;
                }
              }

              return false;
            }
          }
        }
      }
