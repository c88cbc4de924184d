/*
 * Holds the flag-condition logic of FlagConditionsObject: loading flag definitions from XML,
 * deep-copying and resetting its collections, and turning enum values, result-group names and
 * score-weight names into text or resource ids through InsightParam.InsightResource. Loading
 * starts at GetQuantFlagsFromXML. It checks the version attribute, then GetQuantFlagDefinitions
 * fills _flagDefinitions, _flagNameToIndex and _defaultFlagSettings. After that come sample types,
 * compound settings, score weights and version updates, in that order. _flagNameToIndex must stay
 * in step with _flagDefinitions, because each stored index is the position of that flag's
 * definition in the list. Copy and InitializeAuditTrailData build fresh nested copies, so changes
 * to one instance or snapshot do not show up in another.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Calvetix.LabSolutions.IO.Insight.Utilities;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject : InsightStorage
    {
        public partial class FlagConditionsObject : InsightObjectComponent, IEquatable<FlagConditionsObject>
        {
            /// <summary>
            /// Maps a sample-type filter to its display text by looking up a fixed key with
            /// InsightRCtoSTR. Filters without a case leave the text empty. When compoundGroup is
            /// true, the CompoundGroup text is appended in parentheses, so Blank gives "&lt;blank
            /// text&gt; (&lt;group text&gt;)" and an unmatched filter gives " (&lt;group
            /// text&gt;)".
            /// </summary>
            private static string GetSampleTypesFieldString(FlagSampleTypeFilter type, bool compoundGroup = false)
            {
                // The empty start value is what any filter without a case returns.
                string text = string.Empty;
                switch (type)
                {
                    case FlagSampleTypeFilter.Blank:
                        text = InsightParam.InsightResource.InsightRCtoSTR("SampleTypeBlank");
                        break;
                    case FlagSampleTypeFilter.Control:
                        text = InsightParam.InsightResource.InsightRCtoSTR("SampleTypeControl");
                        break;
                    case FlagSampleTypeFilter.ControlBlank:
                        text = InsightParam.InsightResource.InsightRCtoSTR("SampleTypeControlBlank");
                        break;
                    case FlagSampleTypeFilter.Spiked:
                        text = InsightParam.InsightResource.InsightRCtoSTR("SampleTypeSpiked");
                        break;
                    case FlagSampleTypeFilter.Standard:
                        text = InsightParam.InsightResource.InsightRCtoSTR("SampleTypeStandard");
                        break;
                    case FlagSampleTypeFilter.Unknown:
                        text = InsightParam.InsightResource.InsightRCtoSTR("SampleTypeUnknown");
                        break;
                    case FlagSampleTypeFilter.Unspiked:
                        text = InsightParam.InsightResource.InsightRCtoSTR("SampleTypeUnspiked");
                        break;
                    case FlagSampleTypeFilter.CC:
                        text = InsightParam.InsightResource.InsightRCtoSTR("SampleTypeCC");
                        break;
                    case FlagSampleTypeFilter.MatrixSpike:
                        text = InsightParam.InsightResource.InsightRCtoSTR("SampleTypeMatrixSpike");
                        break;
                    case FlagSampleTypeFilter.MatrixSpikeDup:
                        text = InsightParam.InsightResource.InsightRCtoSTR("SampleTypeMatrixSpikeDup");
                        break;
                    case FlagSampleTypeFilter.MatrixBlank:
                        text = InsightParam.InsightResource.InsightRCtoSTR("SampleTypeMatrixBlank");
                        break;
                }
                // The suffix is added after the switch, so it applies whether or not the filter
                // matched a case.
                if (compoundGroup)
                {
                    string groupText = InsightParam.InsightResource.InsightRCtoSTR("CompoundGroup");
                    text = string.Format("{0} ({1})", text, groupText);
                }
                return text;
            }

            /// <summary>
            /// Maps a FlagID to a resource id by passing a fixed key to InsightRCtoID. Any FlagID
            /// without a case, Uninitialized for one, returns 0. Some ids share a key:
            /// MinConcStandard with MinConcentration, MinConcWarningStandard with
            /// MinConcentrationWarning, and PIR with MinPIR.
            /// </summary>
            private static uint GetFlagIDFieldResourceId(FlagID flagId)
            {
                // Zero is the result for every FlagID that no case below handles.
                uint resourceId = 0;
                switch (flagId)
                {
                    case FlagID.Accuracy:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("accuracy");
                        break;
                    case FlagID.CalibrationRange:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("calibrationrange");
                        break;
                    case FlagID.CoefficientsOfDetermination:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("rsquared");
                        break;
                    case FlagID.ISTDPeakAreaDeviationControls:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("istdpeakareadeviationcontrols");
                        break;
                    case FlagID.ISTDPeakAreaDeviationStandards:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("istdpeakareadeviationstandards");
                        break;
                    case FlagID.LibErrorRT:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("liberrrt");
                        break;
                    case FlagID.LibMinSI:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("libminsi");
                        break;
                    case FlagID.MaxBlankConcentration:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("maxblankconcentration");
                        break;
                    case FlagID.MaxConcentration:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("maxconcentration");
                        break;
                    case FlagID.MaxConcentrationWarning:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("maxconcentrationwarning");
                        break;
                    case FlagID.MaxPercentageRSDArea:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("maxpercentagersdarea");
                        break;
                    case FlagID.MaxPercentageRSDConc:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("maxpercentagersdconc");
                        break;
                    case FlagID.MinConcentration:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("minconcentration");
                        break;
                    case FlagID.MinConcentrationWarning:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("minconcentrationwarning");
                        break;
                    case FlagID.Recovery:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("recovery");
                        break;
                    case FlagID.RefIonsAbs:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("referenceionsabs");
                        break;
                    case FlagID.RefIonsAbs1:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("referenceionsabs1");
                        break;
                    case FlagID.RefIonsAbs2:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("referenceionsabs2");
                        break;
                    case FlagID.RefIonsAbs3:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("referenceionsabs3");
                        break;
                    case FlagID.RefIonsAbs4:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("referenceionsabs4");
                        break;
                    case FlagID.RefIonsAbs5:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("referenceionsabs5");
                        break;
                    case FlagID.RefIonsRel:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("referenceionsrel");
                        break;
                    case FlagID.RefIonsRel1:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("referenceionsrel1");
                        break;
                    case FlagID.RefIonsRel2:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("referenceionsrel2");
                        break;
                    case FlagID.RefIonsRel3:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("referenceionsrel3");
                        break;
                    case FlagID.RefIonsRel4:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("referenceionsrel4");
                        break;
                    case FlagID.RefIonsRel5:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("referenceionsrel5");
                        break;
                    case FlagID.Residuals:
                        // Most keys here are lowercase forms of the enum name, but this one,
                        // Saturation and S2NFieldName are not. Each key is passed exactly as
                        // written, so editing its spelling or case changes which resource is
                        // looked up.
                        resourceId = InsightParam.InsightResource.InsightRCtoID("PercentDifferenceFlagName");
                        break;
                    case FlagID.RRTAbsolute:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("rrtabsolute");
                        break;
                    case FlagID.RRTPercent:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("rrtpercent");
                        break;
                    case FlagID.RTAbsISTD:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("rtabsistd");
                        break;
                    case FlagID.RTAbsStandards:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("rtabsstandards");
                        break;
                    case FlagID.RTToleranceAbs:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("rttoleranceabs");
                        break;
                    case FlagID.RTToleranceRel:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("rttolerancerel");
                        break;
                    case FlagID.Saturation:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("Saturation");
                        break;
                    case FlagID.SignalToNoise:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("S2NFieldName");
                        break;
                    case FlagID.TailingFactor:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("tailingfactor");
                        break;
                    // Uses the same key as MinConcentration, so both flags resolve to one resource
                    // id.
                    case FlagID.MinConcStandard:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("minconcentration");
                        break;
                    // Uses the same key as MinConcentrationWarning.
                    case FlagID.MinConcWarningStandard:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("minconcentrationwarning");
                        break;
                    case FlagID.RFDeviation:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("rfdeviation");
                        break;
                    case FlagID.MinSI:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("minsi");
                        break;
                    case FlagID.Asymmetry:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("asymmetry");
                        break;
                    case FlagID.AIResultConfidence:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("airesultconfidence");
                        break;
                    case FlagID.MassErrorMDA:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("masserrormda");
                        break;
                    case FlagID.MassErrorPPM:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("masserrorppm");
                        break;
                    case FlagID.MassErrorCriteria:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("masserrorcriteria");
                        break;
                    case FlagID.LibCompoundName:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("libcompoundname");
                        break;
                    case FlagID.IsotopeScore:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("isotopescore");
                        break;
                    case FlagID.QuantResult:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("quantresult");
                        break;
                    case FlagID.CoeffOfDetR:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("coeffofdetr");
                        break;
                    case FlagID.MinScore:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("minscore");
                        break;
                    case FlagID.MinHeight:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("minheight");
                        break;
                    case FlagID.MinISTDPeakArea:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("ministdpeakarea");
                        break;
                    case FlagID.MaxISTDPeakArea:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("maxistdpeakarea");
                        break;
                    case FlagID.MinQvalue:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("minqvalue");
                        break;
                    case FlagID.MinPeakArea:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("minpeakarea");
                        break;
                    case FlagID.MaxPeakArea:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("maxpeakarea");
                        break;
                    case FlagID.PeakWidth50:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("peakwidth50");
                        break;
                    case FlagID.RSE:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("rse");
                        break;
                    case FlagID.IstdDiffSelectedArea:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("istddiffselectedarea");
                        break;
                    case FlagID.IstdDiffCcArea:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("istddiffccarea");
                        break;
                    case FlagID.RPD:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("rpd");
                        break;
                    // PIR has no body of its own and falls through to the MinPIR case, so both get
                    // the "minpir" id.
                    case FlagID.PIR:
                    case FlagID.MinPIR:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("minpir");
                        break;
                    case FlagID.MaxPIR:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("maxpir");
                        break;
                    case FlagID.RecoveryEPA:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("recoveryepa");
                        break;
                    case FlagID.RFPercentRSDCurve:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("rfpercentrsdcurve");
                        break;
                    case FlagID.MinPeakAreaRatio:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("minpeakarearatio");
                        break;
                    case FlagID.MaxPeakAreaRatio:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("maxpeakarearatio");
                        break;
                    case FlagID.LibTargetSpec:
                        resourceId = InsightParam.InsightResource.InsightRCtoID("libtargetspec");
                        break;
                }
                return resourceId;
            }

            /// <summary>
            /// Builds the dictionary key for a result group. Tuple compares its items by value, so
            /// two keys built from equal sample type, group name and compound flag find the same
            /// entry, while ("x","y",true) and ("x","y",false) are separate groups.
            /// </summary>
            private static Tuple<string, string, bool> GetResultGroupKey(string sampleType, string resultsGroup, bool compoundGroup)
            {
                return new Tuple<string, string, bool>(sampleType, resultsGroup, compoundGroup);
            }

            /// <summary>
            /// Counts a group as created only when the dictionary exists, holds the key, and maps
            /// it to a non-null value. A key stored with a null value counts as not created.
            /// </summary>
            private static bool ResultGroupCreated(Dictionary<Tuple<string, string, bool>, FlagResultSettings> groups, Tuple<string, string, bool> key)
            {
                return groups != null && groups.ContainsKey(key) && groups[key] != null;
            }

            /// <summary>
            /// Stores settings under key through the indexer, which replaces any existing entry for
            /// that key instead of throwing as Dictionary.Add would.
            /// </summary>
            private static void CreateResultGroup(Dictionary<Tuple<string, string, bool>, FlagResultSettings> groups, Tuple<string, string, bool> key, FlagResultSettings settings)
            {
                if (groups == null)
                {
                    groups = new Dictionary<Tuple<string, string, bool>, FlagResultSettings>();
                }
                groups[key] = settings;
            }

            /// <summary>
            /// Resolves the text shown for a result group. Custom text wins when value is non-null
            /// and UseCustomText is set. Otherwise the pass, fail and inconclusive tag names are
            /// replaced by localized strings, and any other name comes back unchanged.
            /// </summary>
            private static string GetResultGroupString(string groupName, FlagResultSettings value)
            {
                if (value != null && value.UseCustomText)
                {
                    return value.CustomText;
                }
                // Null or whitespace names skip the switch and are returned as they are.
                if (!string.IsNullOrWhiteSpace(groupName))
                {
                    switch (groupName)
                    {
                        case PassTag:
                            return InsightParam.InsightResource.InsightRCtoSTR("FlagResultGroupPass");
                        case FailTag:
                            return InsightParam.InsightResource.InsightRCtoSTR("FlagResultGroupFail");
                        case InconcTag:
                            return InsightParam.InsightResource.InsightRCtoSTR("FlagResultGroupInconc");

                        // Names that are not one of the three tags fall out here and are returned
                        // unchanged below.
                        default:
                            break;
                    }
                }
                return groupName;
            }

            /// <summary>
            /// Maps the group trigger logic to its text. Only AllMet, AnyFlagged and AnyMet have
            /// their own cases, and every other value takes the default and gets the
            /// FlagResultGroupAllFlagged text.
            /// </summary>
            private static string GetResultGroupTriggerString(ResultGroupLogic trigger)
            {
                switch (trigger)
                {
                    case ResultGroupLogic.AllMet:
                        return InsightParam.InsightResource.InsightRCtoSTR("FlagResultGroupAllMet");
                    case ResultGroupLogic.AnyFlagged:
                        return InsightParam.InsightResource.InsightRCtoSTR("FlagResultGroupAnyFlagged");
                    case ResultGroupLogic.AnyMet:
                        return InsightParam.InsightResource.InsightRCtoSTR("FlagResultGroupAnyMet");

                    default:
                        return InsightParam.InsightResource.InsightRCtoSTR("FlagResultGroupAllFlagged");
                }
            }

            /// <summary>
            /// Returns the resource id for the three fixed group tags and 0 for any other name. A
            /// null name also takes the default, because switching on a null string selects default
            /// without throwing.
            /// </summary>
            private static uint GetResultGroupResourceId(string groupName)
            {
                switch (groupName)
                {
                    case PassTag:
                        return InsightParam.InsightResource.InsightRCtoID("FlagResultGroupPass");
                    case FailTag:
                        return InsightParam.InsightResource.InsightRCtoID("FlagResultGroupFail");
                    case InconcTag:
                        return InsightParam.InsightResource.InsightRCtoID("FlagResultGroupInconc");

                    default:
                        return 0;
                }
            }

            /// <summary>
            /// The tag constant itself is used as the resource key, so a weight's id depends on the
            /// key matching its tag name. Null, whitespace and unknown names return 0.
            /// </summary>
            private static uint GetScoreWeightResourceId(string scoreWeightName)
            {
                if (!string.IsNullOrWhiteSpace(scoreWeightName))
                {
                    switch (scoreWeightName)
                    {
                        case MassWeightTag:
                            return InsightParam.InsightResource.InsightRCtoID(MassWeightTag);
                        case RTWeightTag:
                            return InsightParam.InsightResource.InsightRCtoID(RTWeightTag);
                        case IsoWeightTag:
                            return InsightParam.InsightResource.InsightRCtoID(IsoWeightTag);
                        case LibWeightTag:
                            return InsightParam.InsightResource.InsightRCtoID(LibWeightTag);

                        default:
                            break;
                    }
                }
                return 0;
            }

            /// <summary>
            /// Replaces this object's flag state with deep copies of rhs. Every list and dictionary
            /// is rebuilt, definitions and settings go through their copy constructors, and result
            /// groups are cloned, so edits on either object do not reach the other. A null rhs
            /// leaves this object unchanged.
            /// </summary>
            private void Copy(FlagConditionsObject rhs, bool copyAuditData)
            {
                if (rhs == null)
                {
                    return;
                }

                // Both collections are created at rhs's flag count, because the loop below adds
                // exactly one entry to each per flag.
                _flagDefinitions = new List<InsightParam.QuantFlag>(rhs._flagDefinitions.Count);
                _flagNameToIndex = new Dictionary<string, int>(rhs._flagDefinitions.Count);
                foreach (InsightParam.QuantFlag flag in rhs._flagDefinitions)
                {
                    // The index is recorded before the Add, so Count equals the position the copy
                    // is about to take. The first flag maps to 0, the second to 1, and so on. A
                    // name that appears twice in rhs's list makes Dictionary.Add throw.
                    _flagNameToIndex.Add(flag.Name, _flagDefinitions.Count);
                    _flagDefinitions.Add(new InsightParam.QuantFlag(flag));
                }

                _defaultFlagSettings = new InsightParam.QuantFlagSettings(rhs._defaultFlagSettings);
                _updatedFlagSettings = new InsightParam.QuantFlagSettings(rhs._updatedFlagSettings);
                _blankDefaultFlags = new List<string>(rhs._blankDefaultFlags);
                _controlBlankDefaultFlags = new List<string>(rhs._controlBlankDefaultFlags);

                // Each sample type gets a new list holding the same strings, so adding or removing
                // names on one object leaves the other's lists alone.
                _sampleTypeFlagSettings = new Dictionary<string, List<string>>(rhs._sampleTypeFlagSettings.Count);
                foreach (KeyValuePair<string, List<string>> sampleType in rhs._sampleTypeFlagSettings)
                {
                    _sampleTypeFlagSettings.Add(sampleType.Key, new List<string>(sampleType.Value));
                }

                // Each group value is cloned, so the copy's result settings can be changed without
                // touching rhs.
                _flagResultGroups = new Dictionary<Tuple<string, string, bool>, FlagResultSettings>();
                foreach (KeyValuePair<Tuple<string, string, bool>, FlagResultSettings> group in rhs._flagResultGroups)
                {
                    CreateResultGroup(_flagResultGroups, group.Key, group.Value.Clone());
                }

                // Compound settings are nested two levels deep, and both the outer and inner
                // dictionaries are rebuilt with copied QuantFlagSettings values.
                _compoundFlagSettings = new Dictionary<string, Dictionary<string, InsightParam.QuantFlagSettings>>(rhs._compoundFlagSettings.Count);
                foreach (KeyValuePair<string, Dictionary<string, InsightParam.QuantFlagSettings>> compound in rhs._compoundFlagSettings)
                {
                    Dictionary<string, InsightParam.QuantFlagSettings> settings = new Dictionary<string, InsightParam.QuantFlagSettings>(compound.Value.Count);
                    foreach (KeyValuePair<string, InsightParam.QuantFlagSettings> setting in compound.Value)
                    {
                        settings.Add(setting.Key, new InsightParam.QuantFlagSettings(setting.Value));
                    }
                    _compoundFlagSettings.Add(compound.Key, settings);
                }

                // Score weights go through the ScoreWeights copy constructor, like the other
                // collections.
                ScoreWeights = new ScoreWeights(rhs.ScoreWeights);

                // The snapshot is taken from the state just copied into this object, not from
                // rhs's own snapshot fields. Without copyAuditData, the snapshot fields keep
                // whatever they held before.
                if (copyAuditData)
                {
                    InitializeAuditTrailData();
                }
            }

            /// <summary>
            /// Resets every working collection to a new empty instance and score weights to a
            /// default ScoreWeights. The snapshot fields are set to null only when clearAuditData
            /// is true. Otherwise the previous snapshot survives the reset.
            /// </summary>
            private void Initialize(bool clearAuditData)
            {
                _flagDefinitions = new List<InsightParam.QuantFlag>();
                _flagNameToIndex = new Dictionary<string, int>();
                _defaultFlagSettings = new InsightParam.QuantFlagSettings();
                _updatedFlagSettings = new InsightParam.QuantFlagSettings();
                _blankDefaultFlags = new List<string>();
                _controlBlankDefaultFlags = new List<string>();
                _sampleTypeFlagSettings = new Dictionary<string, List<string>>();
                _compoundFlagSettings = new Dictionary<string, Dictionary<string, InsightParam.QuantFlagSettings>>();
                _flagResultGroups = new Dictionary<Tuple<string, string, bool>, FlagResultSettings>();
                ScoreWeights = new ScoreWeights();

                if (clearAuditData)
                {
                    _compoundFlagSettingsLoaded = null;
                    _flagResultGroupsLoaded = null;
                    _scoreWeightsLoaded = null;
                }
            }

            /// <summary>
            /// Records the current compound settings, result groups and score weights in the Loaded
            /// fields as independent copies, so later edits to the working data do not change the
            /// snapshot. It reads _compoundFlagSettings and _flagResultGroups directly, so those
            /// must already be non-null, as Initialize or Copy leaves them.
            /// </summary>
            private void InitializeAuditTrailData()
            {
                // The nested rebuild matches the one in Copy, so each snapshot entry is a separate
                // QuantFlagSettings instance.
                _compoundFlagSettingsLoaded = new Dictionary<string, Dictionary<string, InsightParam.QuantFlagSettings>>(_compoundFlagSettings.Count);
                foreach (KeyValuePair<string, Dictionary<string, InsightParam.QuantFlagSettings>> compound in _compoundFlagSettings)
                {
                    Dictionary<string, InsightParam.QuantFlagSettings> settings = new Dictionary<string, InsightParam.QuantFlagSettings>(compound.Value.Count);
                    foreach (KeyValuePair<string, InsightParam.QuantFlagSettings> setting in compound.Value)
                    {
                        settings.Add(setting.Key, new InsightParam.QuantFlagSettings(setting.Value));
                    }
                    _compoundFlagSettingsLoaded.Add(compound.Key, settings);
                }

                _flagResultGroupsLoaded = new Dictionary<Tuple<string, string, bool>, FlagResultSettings>(_flagResultGroups.Count);
                foreach (KeyValuePair<Tuple<string, string, bool>, FlagResultSettings> group in _flagResultGroups)
                {
                    // Groups are cloned into the snapshot, so mutating a working group later does
                    // not alter the recorded one.
                    CreateResultGroup(_flagResultGroupsLoaded, group.Key, group.Value.Clone());
                }

                // Copying the score weights keeps the snapshot separate from the live ScoreWeights
                // object.
                _scoreWeightsLoaded = new ScoreWeights(ScoreWeights);
            }

            /// <summary>
            /// Loads the whole flag configuration from rootNode in a fixed order. Definitions and
            /// default settings come first, then sample types, then compound settings if any sample
            /// types were found, then score weights, and last the version-specific adjustments.
            /// Structural failures throw instead of returning a result.
            /// </summary>
            private void GetQuantFlagsFromXML(XmlNode rootNode)
            {
                // int.MaxValue is passed as the fallback. If the attribute is absent and the
                // fallback is used, that value exceeds any lower CurrentFlagsVersion and the check
                // below stops the load.
                int version = XmlHelper.GetAttributeIntValue(rootNode.Attributes.GetNamedItem(VersionTag) as XmlAttribute, int.MaxValue);
                // Files newer than CurrentFlagsVersion are rejected before any parsing. Equal or
                // older versions continue and are brought up to date by
                // HandleVersionUpdatesForFlags at the end.
                if (version > CurrentFlagsVersion)
                {
                    throw new NotImplementedException(string.Format("FlagConditions XML is version {0}, only supported up to version {1}", version, CurrentFlagsVersion));
                }
                // A false result from either parser becomes a FormatException. Any flags added
                // before the failing element remain in the collections.
                if (!GetQuantFlagDefinitions(rootNode))
                {
                    throw new FormatException("FlagConditions XML format error");
                }
                if (!GetSampleTypes(rootNode))
                {
                    throw new FormatException("FlagConditions sample types XML format error");
                }
                // Compound settings are only read when at least one sample type was loaded. With
                // zero sample types, that step is skipped entirely.
                if (_sampleTypeFlagSettings.Count > 0)
                {
                    GetCompoundSettingsForSampleTypes(rootNode);
                }
                GetScoreWeights(rootNode);
                // The version read from the file is passed on, so the adjustments can depend on
                // how old the file is.
                HandleVersionUpdatesForFlags(version);
            }

            /// <summary>
            /// Parses every flag element under the defined-flags node into a QuantFlag and a
            /// default QuantFlagSetting. It returns false when the node is missing or when any
            /// required part of a flag is blank or invalid. It returns true when every element was
            /// processed, including when there are none. A non-integer in a validation field throws
            /// from int.Parse instead of returning false.
            /// </summary>
            private bool GetQuantFlagDefinitions(XmlNode parentNode)
            {
                XmlNode flagsNode = parentNode.SelectSingleNode(DefinedFlagsTag);
                if (flagsNode == null)
                {
                    return false;
                }

                // Elements are handled in document order, and that order decides which definition
                // wins when a name repeats.
                XmlNodeList flagNodes = flagsNode.SelectNodes(FlagTag);
                for (int i = 0; i < flagNodes.Count; i++)
                {
                    XmlNode flagNode = flagNodes[i];
                    InsightParam.QuantFlag flagDef = new InsightParam.QuantFlag();
                    string str;

                    string flag = flagNode.SelectSingleNode(IDTag).GetNodeStringValue();
                    // A single flag element without an id fails the whole load, not just that
                    // flag.
                    if (string.IsNullOrWhiteSpace(flag))
                    {
                        return false;
                    }
                    else if (IsLegacyFlagName(flag) || IsExcludedFlagName(flag))
                    {
                        // Skip the remainder of processing for the XML element.
                    }
                    else
                    {
                        // Names that GetFlagID cannot map come back as Uninitialized, which also
                        // fails the load.
                        FlagID flagID = InsightParam.QuantFlag.GetFlagID(flag);
                        if (flagID == FlagID.Uninitialized)
                        {
                            return false;
                        }
                        flagDef.ID = flagID;

                        XmlNode node = flagNode.SelectSingleNode(DisplayNameTag);
                        // The inline display name is kept as the fallback text. The resource name
                        // is read from the attribute's first child node.
                        flagDef.DefaultDisplayName = node.GetNodeStringValue().UnescapeTextForXML();
                        flagDef.DisplayNameResourceId = node.Attributes[ResourceNameTag].FirstChild.Value;

                        // A localized lookup is tried first. Any exception from it is treated as
                        // an empty result, so the inline default is used instead.
                        if (!string.IsNullOrWhiteSpace(flagDef.DisplayNameResourceId))
                        {
                            try
                            {
                                flagDef.DisplayName = InsightParam.InsightResource.InsightRCtoSTR(flagDef.DisplayNameResourceId);
                            }
                            catch
                            {
                                flagDef.DisplayName = string.Empty;
                            }
                        }
                        // If neither the resource lookup nor the inline text gives a name, the
                        // element is invalid.
                        if (string.IsNullOrWhiteSpace(flagDef.DisplayName))
                        {
                            if (string.IsNullOrWhiteSpace(flagDef.DefaultDisplayName))
                            {
                                return false;
                            }
                            else
                            {
                                flagDef.DisplayName = flagDef.DefaultDisplayName;
                            }
                        }

                        node = flagNode.SelectSingleNode(DisplayHelpTag);
                        flagDef.DefaultHelpString = node.GetNodeStringValue().UnescapeTextForXML();
                        flagDef.HelpStringResourceId = node.Attributes[ResourceNameTag].FirstChild.Value;

                        if (!string.IsNullOrWhiteSpace(flagDef.HelpStringResourceId))
                        {
                            try
                            {
                                // Unlike the display-name lookup, the help resource key is
                                // lowercased before the lookup.
                                flagDef.HelpString = InsightParam.InsightResource.InsightRCtoSTR(flagDef.HelpStringResourceId.ToLower());
                            }
                            catch
                            {
                                flagDef.HelpString = string.Empty;
                            }
                        }
                        // Help text follows the same fallback rule as the display name: resource
                        // text, then the inline default, otherwise failure.
                        if (string.IsNullOrWhiteSpace(flagDef.HelpString))
                        {
                            if (string.IsNullOrWhiteSpace(flagDef.DefaultHelpString))
                            {
                                return false;
                            }
                            else
                            {
                                flagDef.HelpString = flagDef.DefaultHelpString;
                            }
                        }

                        // The type string is required. Type.GetType returns null for a name it
                        // cannot resolve, and that null is stored as is.
                        str = flagNode.SelectSingleNode(TypeTag).GetNodeStringValue();
                        if (string.IsNullOrWhiteSpace(str))
                        {
                            return false;
                        }
                        flagDef.Type = System.Type.GetType(str);

                        // Context is optional. A missing value, or one that is not a defined
                        // FlagContext member, becomes Outlier.
                        str = flagNode.SelectSingleNode(ContextTag).GetNodeStringValue();
                        if (!string.IsNullOrWhiteSpace(str))
                        {
                            // Enum.TryParse also accepts numeric strings, so a value such as "99"
                            // would parse. IsDefined rejects numbers with no named member. The
                            // false argument makes name matching case-sensitive.
                            if (Enum.TryParse(str, false, out FlagContext flagContext) && Enum.IsDefined(typeof(FlagContext), flagContext))
                            {
                                flagDef.Context = flagContext;
                            }
                            else
                            {
                                flagDef.Context = FlagContext.Outlier;
                            }
                        }
                        else
                        {
                            flagDef.Context = FlagContext.Outlier;
                        }

                        // CalcBy is required. Unlike context, an unrecognized value fails the load
                        // instead of getting a default.
                        str = flagNode.SelectSingleNode(CalcByTag).GetNodeStringValue();
                        if (string.IsNullOrWhiteSpace(str))
                        {
                            return false;
                        }
                        if (Enum.TryParse(str, false, out FlagType flagType) && Enum.IsDefined(typeof(FlagType), flagType))
                        {
                            flagDef.CalcBy = flagType;
                        }
                        else
                        {
                            return false;
                        }

                        // bool.TryParse ignores case and surrounding whitespace. A missing or
                        // unparseable value leaves AppliesToGroups false.
                        str = flagNode.SelectSingleNode(AppliesToGroupsTag).GetNodeStringValue();
                        if (!bool.TryParse(str, out bool groups))
                        {
                            groups = false;
                        }
                        flagDef.AppliesToGroups = groups;

                        // A blank value and an unparseable value both give ByLevel false, the same
                        // outcome the AppliesToGroups parse reaches in one step.
                        str = flagNode.SelectSingleNode(ByLevelTag).GetNodeStringValue();
                        if (string.IsNullOrWhiteSpace(str))
                        {
                            flagDef.ByLevel = false;
                        }
                        else
                        {
                            flagDef.ByLevel = bool.TryParse(str, out bool result) ? result : false;
                        }

                        // The validation block and each element inside it are optional. Absent
                        // entries leave the QuantFlag's own values untouched.
                        XmlNode validData = flagNode.SelectSingleNode(ValidationTag);
                        if(validData != null)
                        {
                            node = validData.SelectSingleNode(MinTag);
                            if (node != null)
                            {
                                // Min and max limits are stored as raw strings and are not parsed
                                // here.
                                flagDef.MinValue = node.GetNodeStringValue();
                            }
                            node = validData.SelectSingleNode(MaxTag);
                            if (node != null)
                            {
                                flagDef.MaxValue = node.GetNodeStringValue();
                            }
                            node = validData.SelectSingleNode(DecimalPlacesTag);
                            if(node != null)
                            {
                                // Decimal places are parsed with the invariant culture, so the XML
                                // value does not depend on the machine's regional settings.
                                flagDef.DecimalPlaces = int.Parse(node.GetNodeStringValue(), NumberStyles.Integer, CultureInfo.InvariantCulture);

                                // MinDecimalPlaces is only read when DecimalPlaces exists, and it
                                // defaults to that value. DecimalPlaces 3 with no minimum gives a
                                // minimum of 3. Without DecimalPlaces, any minimum element is
                                // ignored.
                                node = validData.SelectSingleNode(MinDecimalPlacesTag);
                                if(node != null)
                                {
                                    flagDef.MinDecimalPlaces = int.Parse(node.GetNodeStringValue(), NumberStyles.Integer, CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    flagDef.MinDecimalPlaces = flagDef.DecimalPlaces;
                                }
                            }
                            node = validData.SelectSingleNode(MaxLengthTag);
                            if(node != null)
                            {
                                flagDef.MaxLength = int.Parse(node.GetNodeStringValue(), NumberStyles.Integer, CultureInfo.InvariantCulture);
                            }
                            node = validData.SelectSingleNode(ExclusionsTag);
                            if (node != null)
                            {
                                flagDef.Exclusions = int.Parse(node.GetNodeStringValue(), NumberStyles.Integer, CultureInfo.InvariantCulture);
                            }
                        }

                        // All three start empty, and only the ones matching CalcBy are filled
                        // below.
                        string defaultValStr = string.Empty;
                        string defaultLowStr = string.Empty;
                        string defaultHighStr = string.Empty;

                        // Range flags need both a low and a high default. Other flags need a
                        // single default, which may be blank only when the flag's Type is string.
                        if (flagDef.CalcBy == FlagType.Range)
                        {
                            defaultLowStr = flagNode.SelectSingleNode(DefaultLowTag).GetNodeStringValue().UnescapeTextForXML();
                            if (string.IsNullOrWhiteSpace(defaultLowStr))
                            {
                                return false;
                            }
                            defaultHighStr = flagNode.SelectSingleNode(DefaultHighTag).GetNodeStringValue().UnescapeTextForXML();
                            if (string.IsNullOrWhiteSpace(defaultHighStr))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            defaultValStr = flagNode.SelectSingleNode(DefaultTag).GetNodeStringValue().UnescapeTextForXML();
                            // If Type.GetType returned null earlier, it is not typeof(string), so
                            // such a flag still needs a non-blank default.
                            if ((flagDef.Type != typeof(string)) && string.IsNullOrWhiteSpace(defaultValStr))
                            {
                                return false;
                            }
                        }

                        // Flag setting for this flag name that will be added to the flag configuration.
                        string name = flagDef.Name;
                        // Set in one of the branches below, then given its default value and
                        // registered.
                        InsightParam.QuantFlagSetting flagSetting = null;

                        // Protect against multiple definitions of the same flag definition.
                        // This is a hack to address a data corruption problem arising from a database bug.
                        // (See defect 2370 and 2376.) But it could also be useful for protecting against
                        // small changes to the flag XML specification. Ideally, we should protect against
                        // any possibility of multiple definitions for one flag ID, but it would be hard
                        // to change the structure of the code properly and safely at this point.
                        if (_flagNameToIndex.ContainsKey(name))
                        {
                            // Just use the last flag definition for the ID.
                            InsightParam.QuantFlag currentDef = _flagDefinitions[_flagNameToIndex[name]];
                            // UpdateFlagDefinition changes the stored instance in place, so its
                            // list position and index entry stay valid. The newly parsed flagDef
                            // is not added to the list.
                            currentDef.UpdateFlagDefinition(flagDef);

                            // If there is an existing default value, then use it and just update the definition.
                            if (_defaultFlagSettings.HasFlagSetting(name))
                            {
                                // The existing setting object is reused, so the SetValue or
                                // SetRange call below replaces its default with this later
                                // element's value.
                                flagSetting = _defaultFlagSettings.GetFlagSetting(name);
                            }
                            else
                            {
                                // The new setting is built from the updated stored definition, not
                                // from the discarded flagDef.
                                flagSetting = new InsightParam.QuantFlagSetting(currentDef);
                            }
                        }
                        else
                        {
                            // The index is taken as Count before the Add, so it matches the
                            // position the flag takes. With an empty list, the first flag maps to
                            // 0. The key is the flag ID's string form.
                            _flagNameToIndex.Add(flagDef.ID.ToString(), _flagDefinitions.Count);
                            _flagDefinitions.Add(flagDef);
                            flagSetting = new InsightParam.QuantFlagSetting(flagDef);
                        }

                        if(flagDef.CalcBy == FlagType.Range)
                        {
                            // Defaults are parsed with the invariant culture, so a file value such
                            // as "0.5" reads the same on any machine.
                            flagSetting.SetRange(defaultLowStr, defaultHighStr, CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            flagSetting.SetValue(defaultValStr, CultureInfo.InvariantCulture);
                        }

                        // The default setting is registered for both new and repeated flag names.
                        _defaultFlagSettings.AddFlagSetting(flagSetting);
                    }
                }
                // Reached only after every element was parsed or skipped as a legacy or excluded
                // name.
                return true;
            }
        }
    }
}
