using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Calvetix.LabSolutions.IO.Insight.Data;

namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>
    /// The Insight Object is the root that provides access to the Insight information
    /// </summary>
    public partial class InsightObject : InsightStorage, IDisposable
    {
        /// <summary>
        /// contains the quant flags definitions
        /// </summary>
        public partial class FlagConditionsObject : InsightObjectComponent, IEquatable<FlagConditionsObject>
        {
            #region Public Methods

            /// <summary>
            /// Compares positionally, walking every collection in enumeration order, so two
            /// instances holding the same entries in a different order compare unequal. The other
            /// instance must not be null: its fields are read before any null check.
            /// </summary>
            public bool Equals(FlagConditionsObject other)
            {
                // slow checking equals method

                // check sizes of lists and bail if not the same
                if (this._flagDefinitions.Count != other._flagDefinitions.Count ||
                    this._blankDefaultFlags.Count != other._blankDefaultFlags.Count ||
                    this._controlBlankDefaultFlags.Count != other._controlBlankDefaultFlags.Count ||
                    this._sampleTypeFlagSettings.Count != other._sampleTypeFlagSettings.Count ||
                    this._compoundFlagSettings.Count != other._compoundFlagSettings.Count ||
                    this._flagResultGroups.Count != other._flagResultGroups.Count)
                {
                    return false;
                }

                // check flag definitions
                for (int i = 0; i < this._flagDefinitions.Count; i++)
                {
                    if (this._flagDefinitions[i] != other._flagDefinitions[i])
                    {
                        return false;
                    }
                }

                // check flag settings
                if (this._defaultFlagSettings != other._defaultFlagSettings || this._updatedFlagSettings != other._updatedFlagSettings)
                {
                    return false;
                }

                // check blank default settings
                for (int i = 0; i < this._blankDefaultFlags.Count; i++)
                {
                    if (this._blankDefaultFlags[i] != other._blankDefaultFlags[i])
                    {
                        return false;
                    }
                }

                // check control blank default settings
                for (int i = 0; i < this._controlBlankDefaultFlags.Count; i++)
                {
                    if (this._controlBlankDefaultFlags[i] != other._controlBlankDefaultFlags[i])
                    {
                        return false;
                    }
                }

                // check table
                for (int i = 0, indx = 0; i < this._sampleTypeFlagSettings.Count; i++, indx++)
                {
                    KeyValuePair<string, List<string>> sampleType = this._sampleTypeFlagSettings.ElementAt(indx);
                    KeyValuePair<string, List<string>> sampleTypeOther = other._sampleTypeFlagSettings.ElementAt(indx);
                    if (sampleType.Key != sampleTypeOther.Key || sampleType.Value.Count != sampleTypeOther.Value.Count)
                    {
                        return false;
                    }
                    // Flags inside a sample type are compared in order and case-sensitively,
                    // unlike the case-insensitive lookups used elsewhere in this class.
                    for (int k = 0; k < sampleType.Value.Count; k++)
                    {
                        if (sampleType.Value[k] != sampleTypeOther.Value[k])
                        {
                            return false;
                        }
                    }
                }

                // check compound flag settings
                for (int i = 0, indx = 0; i < this._compoundFlagSettings.Count; i++, indx++)
                {
                    KeyValuePair<string, Dictionary<string, InsightParam.QuantFlagSettings>> compoundFlagSetting = this._compoundFlagSettings.ElementAt(indx);
                    KeyValuePair<string, Dictionary<string, InsightParam.QuantFlagSettings>> compoundFlagSettingOther = other._compoundFlagSettings.ElementAt(indx);
                    if (compoundFlagSetting.Key != compoundFlagSettingOther.Key || compoundFlagSetting.Value.Count != compoundFlagSettingOther.Value.Count)
                    {
                        return false;
                    }

                    // The inner dictionaries are also compared by position, so a compound override
                    // added in a different sequence counts as a difference.
                    for (int k = 0; k < compoundFlagSetting.Value.Count; k++)
                    {
                        KeyValuePair<string, InsightParam.QuantFlagSettings> compoundSetting = compoundFlagSetting.Value.ElementAt(k);
                        KeyValuePair<string, InsightParam.QuantFlagSettings> compoundSettingOther = compoundFlagSettingOther.Value.ElementAt(k);

                        if (compoundSetting.Key != compoundSettingOther.Key || compoundSetting.Value != compoundSettingOther.Value)
                        {
                            return false;
                        }
                    }
                }

                // check result groups
                for (int i = 0, indx = 0; i < this._flagResultGroups.Count; i++, indx++)
                {
                    KeyValuePair<Tuple<string, string, bool>, FlagResultSettings> flagResultGroup = this._flagResultGroups.ElementAt(indx);
                    KeyValuePair<Tuple<string, string, bool>, FlagResultSettings> flagResultGroupOther = other._flagResultGroups.ElementAt(indx);

                    // The tuple keys compare by value (sample type, group name, compound flag), so
                    // a group with the same name but a different compound flag is a different
                    // entry.
                    if (!object.Equals(flagResultGroup.Key, flagResultGroupOther.Key) ||
                        !FlagResultSettings.Equals(flagResultGroup.Value, flagResultGroupOther.Value))
                    {
                        return false;
                    }
                }

                // regular scoring
                if (!ScoreWeights.Equals(this.ScoreWeights, other.ScoreWeights))
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Any object that is not a FlagConditionsObject compares unequal.
            /// </summary>
            public override bool Equals(Object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                FlagConditionsObject flagConditions = obj as FlagConditionsObject;
                if ((System.Object)flagConditions == null)
                {
                    return false;
                }

                return Equals(flagConditions);
            }

            /// <summary>
            /// XOR makes the hash independent of order, which is looser than the order-sensitive
            /// Equals but still consistent with it. Equal items cancel each other: blank default
            /// flags ["A", "A"] add 0, the same as an empty list.
            /// </summary>
            public override int GetHashCode()
            {
                int hashCode = 0;

                // Do the easy checks first
                foreach (InsightParam.QuantFlag flagDef in this._flagDefinitions)
                {
                    hashCode ^= flagDef.GetHashCode();
                }

                hashCode ^= this._defaultFlagSettings.GetHashCode();
                hashCode ^= this._updatedFlagSettings.GetHashCode();

                // Items are hashed with the default string hash, so this must stay case-sensitive
                // to match Equals.
                foreach (string item in this._blankDefaultFlags)
                {
                    hashCode ^= item.GetHashCode();
                }

                foreach (string item in this._controlBlankDefaultFlags)
                {
                    hashCode ^= item.GetHashCode();
                }

                // check table
                foreach (KeyValuePair<string, List<string>> sampleType in this._sampleTypeFlagSettings)
                {
                    hashCode ^= sampleType.Key.GetHashCode();
                    foreach (string item in sampleType.Value)
                    {
                        hashCode ^= item.GetHashCode();
                    }
                }

                // check compound flag settings
                foreach (KeyValuePair<string, Dictionary<string, InsightParam.QuantFlagSettings>> compoundFlagSetting in this._compoundFlagSettings)
                {
                    hashCode ^= compoundFlagSetting.Key.GetHashCode();
                    foreach (KeyValuePair<string, InsightParam.QuantFlagSettings> compoundSetting in compoundFlagSetting.Value)
                    {
                        hashCode ^= compoundSetting.Key.GetHashCode();
                        hashCode ^= compoundSetting.Value.GetHashCode();
                    }
                }
                
                // check result groups
                foreach (KeyValuePair<Tuple<string, string, bool>, FlagResultSettings> flagResultGroup in this._flagResultGroups)
                {
                    hashCode ^= flagResultGroup.Key.GetHashCode();
                    hashCode ^= flagResultGroup.Value.GetHashCode();
                }

                return hashCode;
            }

            /// <summary>
            /// Invariant culture keeps the counts free of locale digit formatting.
            /// </summary>
            public override string ToString()
            {
                return "" + this.DefinedFlagsCount.ToString(System.Globalization.CultureInfo.InvariantCulture) + " Flags defined, " + this.SupportedFlagsCount.ToString(System.Globalization.CultureInfo.InvariantCulture) + " Flags supported";
            }

            /// <summary>
            /// update the flag conditions
            /// </summary>
            /// <param name="flags"></param>
            public void SetFlagConditions(FlagConditionsObject flags)
            {
                // Clears the current state first, so nothing from the previous configuration
                // survives the copy.
                this.Initialize(false);
                this.Copy(flags, false);
            }

            /// <summary>
            /// Gathers every compound that has an override under any sample type. The dictionary
            /// serves only as a set, so a compound overridden under several sample types is listed
            /// once. A compound whose overrides have all been deleted is still listed, because
            /// DeleteCompoundFlagSetting leaves its empty entry in place.
            /// </summary>
            public List<string> EnumerateCompoundsWithSpecificSettingInQuantFlags()
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();

                foreach (var sample_Type in this._compoundFlagSettings)
                {
                    foreach (var compound_name in sample_Type.Value)
                    {
                        if (dict.ContainsKey(compound_name.Key) == false)
                        {
                            dict.Add(compound_name.Key, string.Empty);
                        }
                    }
                }

                return dict.Keys.ToList();
            }

            /// <summary>
            /// Check to see if the flag name is a valid quant flag
            /// </summary>
            /// <param name="flagName">The quant flag name</param>
            /// <returns></returns>
            public bool IsValidFlagName(string flagName)
            {
                // A name counts as valid only if it is both defined and present in the default
                // settings. A definition with no default setting is rejected.
                if (this._flagNameToIndex.ContainsKey(flagName))
                {
                    return this._defaultFlagSettings.HasFlagSetting(flagName);
                }
                return false;
            }

            /// <summary>
            /// Check to see if the flag is excluded according to the sample type and flag conditions
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <param name="flagName">The flag name</param>
            /// <returns></returns>
            public bool IsFlagExcludedForSampleType(string sampleType, string flagName)
            {
                // Exclusions is a bit mask of sample-type filters. Any shared bit means the flag
                // does not apply to this sample type.
                if (this._flagNameToIndex.ContainsKey(flagName))
                {
                    InsightParam.QuantFlag flag = this._flagDefinitions[this._flagNameToIndex[flagName]];
                    FlagSampleTypeFilter type = InsightParam.QuantFlag.GetSampleType(sampleType);

                    return ((flag.Exclusions & (int)type) > 0);
                }

                //
                // There isn't such flag.
                //
                return true;
            }

            /// <summary>
            /// Check to see if the sample type is enabled for flags
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <returns>true or false</returns>
            public bool IsSampleTypeEnabled(string sampleType)
            {
                return this._sampleTypeFlagSettings.ContainsKey(sampleType);
            }

            /// <summary>
            /// Enable the sample type for flags
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <returns>true or false</returns>
            public bool EnableSampleType(string sampleType)
            {
                // Enabling a type that is already enabled is a no-op and keeps its current flag
                // list.
                if (this._sampleTypeFlagSettings.ContainsKey(sampleType))
                {
                    return false;
                }

                List<string> flags;

                // Blank and control blank start from copies of their default lists, so later edits
                // do not alter the defaults. Every other type starts with no flags enabled.
                switch (InsightParam.QuantFlag.GetSampleType(sampleType))
                {
                    case FlagSampleTypeFilter.Blank:
                        flags = new List<string>(this._blankDefaultFlags);
                        break;
                    case FlagSampleTypeFilter.ControlBlank:
                        flags = new List<string>(this._controlBlankDefaultFlags);
                        break;
                    default:
                        flags = new List<string>();
                        break;
                }

                this._sampleTypeFlagSettings.Add(sampleType, flags);
                return true;
            }

            /// <summary>
            /// Disable the sample type for flags
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <returns>true or false</returns>
            public bool DisableSampleType(string sampleType)
            {
                // Disabling a sample type also drops its compound overrides, so re-enabling it
                // starts from the defaults rather than from old overrides.
                if (this._sampleTypeFlagSettings.ContainsKey(sampleType))
                {
                    this._sampleTypeFlagSettings.Remove(sampleType);

                    if (this._compoundFlagSettings.ContainsKey(sampleType))
                        this._compoundFlagSettings.Remove(sampleType);

                    return true;
                }

                return false;
            }

            /// <summary>
            /// Check to see if the flag is enabled in the sample type
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <param name="flagID">The flag id</param>
            /// <returns></returns>
            public bool IsFlagEnabledInSampleType(string sampleType, FlagID flagID)
            {
                return IsFlagEnabledInSampleType(sampleType, flagID.ToString());
            }

            /// <summary>
            /// Check to see if the flag is enabled in the sample type
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <param name="flagName">The flag name</param>
            /// <returns></returns>
            public bool IsFlagEnabledInSampleType(string sampleType, string flagName)
            {
                // Flag names match case-insensitively here, unlike IsExcludedFlagName.
                return (this._sampleTypeFlagSettings.ContainsKey(sampleType) ?
                        this._sampleTypeFlagSettings[sampleType].Any(o => string.Compare(o, flagName, StringComparison.OrdinalIgnoreCase) == 0) :
                        false);
            }

            /// <summary>
            /// Enable a flag in the sample type if it is applicable to the sample type
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <param name="flagName">The flag name</param>
            /// <returns>true or false - false means flag is not valid under this sample type, or sample type is not enabled</returns>
            public bool EnableFlagInSampleType(string sampleType, string flagName)
            {
                if (this._sampleTypeFlagSettings.ContainsKey(sampleType))
                {
                    List<string> flagsInSampleType = this._sampleTypeFlagSettings[sampleType];

                    // This refuses duplicates (ignoring case) and flags excluded for this type; an
                    // unknown flag counts as excluded. The name is stored with the casing the
                    // caller passed in.
                    if (!flagsInSampleType.Any(o => string.Compare(o, flagName, StringComparison.OrdinalIgnoreCase) == 0) &&
                            !IsFlagExcludedForSampleType(sampleType, flagName))
                    {
                        flagsInSampleType.Add(flagName);
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Disable a flag in the sample type
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <param name="flagID">The flag id</param>
            /// <returns>true or false</returns>
            public bool DisableFlagInSampleType(string sampleType, FlagID flagID)
            {
                return DisableFlagInSampleType(sampleType, flagID.ToString());
            }

            /// <summary>
            /// Disable a flag in the sample type
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <param name="flagName">The flag name</param>
            /// <returns>true or false - false means sample type is not enabled</returns>
            public bool DisableFlagInSampleType(string sampleType, string flagName)
            {
                if (this._sampleTypeFlagSettings.ContainsKey(sampleType))
                {
                    List<string> flagsInSampleType = this._sampleTypeFlagSettings[sampleType];

                    // All case-insensitive matches are removed. The list is rebuilt and stored as
                    // a new object, so any list previously returned by GetEnabledFlagsInSampleType
                    // no longer reflects this type.
                    if (flagsInSampleType.Any(o => string.Compare(o, flagName, StringComparison.OrdinalIgnoreCase) == 0))
                    {
                        List<string> tmpFlags = new List<string>();

                        foreach (string name in flagsInSampleType)
                        {
                            if (string.Compare(name, flagName, StringComparison.OrdinalIgnoreCase) != 0)
                            {
                                tmpFlags.Add(name);
                            }
                        }

                        //
                        // update the flags
                        //
                        this._sampleTypeFlagSettings.Remove(sampleType);
                        this._sampleTypeFlagSettings.Add(sampleType, tmpFlags);
                    }

                    // Returns true whenever the sample type is enabled, even if the flag was not
                    // in its list.
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Get the enabled flags in sample type
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <returns>Null if the sample type is not enabled</returns>
            public List<string> GetEnabledFlagsInSampleType(string sampleType)
            {
                if (this._sampleTypeFlagSettings.ContainsKey(sampleType))
                {
                    // Returns the live list, not a copy: changes made by the caller alter this
                    // object's state directly.
                    return this._sampleTypeFlagSettings[sampleType];
                }

                return null;
            }

            /// <summary>
            /// Get the disabled flags in sample type
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <returns>Null if the sample type is not enabled</returns>
            public List<string> GetDisabledFlagsInSampleType(string sampleType)
            {
                if (this._sampleTypeFlagSettings.ContainsKey(sampleType))
                {
                    List<string> flags = this._sampleTypeFlagSettings[sampleType];
                    List<string> disabledFlags = new List<string>();
                    FlagSampleTypeFilter type = InsightParam.QuantFlag.GetSampleType(sampleType);

                    // Disabled means defined, applicable to this type, and not enabled. Excluded
                    // flags appear in neither the enabled nor the disabled list.
                    foreach (var flag in this._flagDefinitions)
                    {
                        if ((flag.Exclusions & (int)type) > 0)
                            continue;

                        // If flags doesn't include this flag, the flag is disabled in this sample type.
                        if (!flags.Any(o => string.Compare(o, flag.Name, StringComparison.OrdinalIgnoreCase) == 0))
                        {
                            disabledFlags.Add(flag.Name);
                        }
                    }

                    return disabledFlags;
                }

                return null;
            }

            /// <summary>
            /// Get the quant flag definition for the supplied flag id
            /// </summary>
            /// <param name="flagID">The flag id for which to look up the quant flag definition</param>
            /// <param name="qf">The quant flag definition if found</param>
            /// <returns>true or false</returns>
            public bool GetFlagDefinition(FlagID flagID, out InsightParam.QuantFlag qf)
            {
                return GetFlagDefinition(flagID.ToString(), out qf);
            }

            /// <summary>
            /// Get the quant flag definition for the supplied flag name
            /// </summary>
            /// <param name="flagName">The flag name for which to look up the quant flag definition</param>
            /// <param name="qf">The quant flag definition if found</param>
            /// <returns>true or false</returns>
            public bool GetFlagDefinition(string flagName, out InsightParam.QuantFlag qf)
            {
                if (this._flagNameToIndex.ContainsKey(flagName))
                {
                    qf = this._flagDefinitions[this._flagNameToIndex[flagName]];
                    return true;
                }

                // On failure the out value is an empty QuantFlag rather than null, so callers must
                // check the return value.
                qf = new InsightParam.QuantFlag();
                return false;
            }

            /// <summary>
            /// Get the quant flag default settings for the supplied flag ID
            /// </summary>
            /// <param name="flagID">The flag id for which to look up the quant flag default settings</param>
            /// <param name="qfs">The quant flag default settings if found</param>
            /// <returns>true or false</returns>
            public bool GetFlagDefaultSetting(FlagID flagID, out InsightParam.QuantFlagSetting qfs)
            {
                return GetFlagDefaultSetting(flagID.ToString(), out qfs);
            }

            /// <summary>
            /// Get the quant flag default setting for the supplied flag name
            /// </summary>
            /// <param name="flagName">The flag name for which to look up the quant flag default settings</param>
            /// <param name="qfs">The quant flag default settings if found</param>
            /// <returns>true or false</returns>
            public bool GetFlagDefaultSetting(string flagName, out InsightParam.QuantFlagSetting qfs)
            {
                // An updated setting takes precedence over the shipped default for the same flag.
                if (this._updatedFlagSettings.HasFlagSetting(flagName))
                {
                    qfs = this._updatedFlagSettings.GetFlagSetting(flagName);
                    return true;
                }
                else if (this._defaultFlagSettings.HasFlagSetting(flagName))
                {
                    qfs = this._defaultFlagSettings.GetFlagSetting(flagName);
                    return true;
                }

                qfs = new InsightParam.QuantFlagSetting();
                return false;
            }

            /// <summary>
            /// Get the compound-specific setting for a QuantFlag
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <param name="compoundName">The compound name</param>
            /// <param name="altCompoundName">The alt compound name</param>
            /// <param name="flagID">The flag id</param>
            /// <param name="qfs">The return quant flag settings</param>
            /// <returns></returns>
            public CompoundFlagState GetCompoundFlagSetting(string sampleType, string compoundName, string altCompoundName, FlagID flagID, out InsightParam.QuantFlagSetting qfs)
            {
                return GetCompoundFlagSetting(sampleType, compoundName, altCompoundName, flagID.ToString(), out qfs);
            }

            /// <summary>
            /// Get the compound-specific setting for a QuantFlag
            /// </summary>
            /// <param name="sampleType"></param>
            /// <param name="compoundName"></param>
            /// <param name="altCompoundName"></param>
            /// <param name="flagName"></param>
            /// <param name="qfs">The return quant flag settings</param>
            /// <returns></returns>
            public CompoundFlagState GetCompoundFlagSetting(string sampleType, string compoundName, string altCompoundName, string flagName, out InsightParam.QuantFlagSetting qfs)
            {
                // Checks run in order: the flag must be valid, then enabled for the sample type.
                // Only after both pass are the compound overrides consulted.
                if (!this.IsValidFlagName(flagName))
                {
                    qfs = new InsightParam.QuantFlagSetting();
                    return CompoundFlagState.FlagNotFound;
                }

                if (!this.IsFlagEnabledInSampleType(sampleType, flagName))
                {
                    qfs = new InsightParam.QuantFlagSetting();
                    return CompoundFlagState.DisabledForSampleType;
                }

                if (this._compoundFlagSettings.ContainsKey(sampleType))
                {
                    // check main compound name
                    if (this._compoundFlagSettings[sampleType].ContainsKey(compoundName) &&
                        this._compoundFlagSettings[sampleType][compoundName].HasFlagSetting(flagName))
                    {
                        // Returns a new QuantFlagSetting built from the stored one, so a caller
                        // editing qfs does not change the stored override.
                        qfs = new InsightParam.QuantFlagSetting(this._compoundFlagSettings[sampleType][compoundName].GetFlagSetting(flagName));
                        return CompoundFlagState.CompoundSpecific;
                    }

                    // check alt compound name - alt name isn't empty, doesn't match main compound name (ignore cases)
                    if (!string.IsNullOrWhiteSpace(altCompoundName) && !compoundName.Equals(altCompoundName, StringComparison.OrdinalIgnoreCase) &&
                        this._compoundFlagSettings[sampleType].ContainsKey(altCompoundName) &&
                        this._compoundFlagSettings[sampleType][altCompoundName].HasFlagSetting(flagName))
                    {
                        qfs = new InsightParam.QuantFlagSetting(this._compoundFlagSettings[sampleType][altCompoundName].GetFlagSetting(flagName));
                        return CompoundFlagState.CompoundSpecific;
                    }
                }

                // return default if no specific setting was found
                InsightParam.QuantFlagSetting tmp;
                // With no compound override, the result falls back to the updated setting, then to
                // the shipped default, via GetFlagDefaultSetting.
                if (!this.GetFlagDefaultSetting(flagName, out tmp))
                {
                    // shouldn't happen if IsValidFlagName is true
                    qfs = new InsightParam.QuantFlagSetting();
                    return CompoundFlagState.FlagNotFound;
                }
                qfs = new InsightParam.QuantFlagSetting(tmp);
                return CompoundFlagState.UseDefaultFlagSetting;
            }

            /// <summary>
            /// Set the compound-specific setting for a QuantFlag
            /// </summary>
            /// <param name="sampleType"></param>
            /// <param name="compoundName"></param>
            /// <param name="flagID"></param>
            /// <param name="qfs"></param>
            /// <returns></returns>
            public CompoundFlagState SetCompoundFlagSetting(string sampleType, string compoundName, FlagID flagID, InsightParam.QuantFlagSetting qfs)
            {
                return SetCompoundFlagSetting(sampleType, compoundName, flagID.ToString(), qfs);
            }

            /// <summary>
            /// Set the compound-specific setting for a QuantFlag
            /// </summary>
            /// <param name="sampleType"></param>
            /// <param name="compoundName"></param>
            /// <param name="flagName"></param>
            /// <param name="qfs"></param>
            /// <returns></returns>
            public CompoundFlagState SetCompoundFlagSetting(string sampleType, string compoundName, string flagName, InsightParam.QuantFlagSetting qfs)
            {
                // Overrides can be stored only for valid flags that are enabled in the sample
                // type, which keeps the override table consistent with the enabled lists.
                if (!this.IsValidFlagName(flagName))
                {
                    return CompoundFlagState.FlagNotFound;
                }

                if (!this.IsFlagEnabledInSampleType(sampleType, flagName))
                {
                    return CompoundFlagState.DisabledForSampleType;
                }

                // The per-type and per-compound containers are created on first use.
                if (!this._compoundFlagSettings.ContainsKey(sampleType))
                {
                    this._compoundFlagSettings.Add(sampleType, new Dictionary<string, InsightParam.QuantFlagSettings>());
                }

                if (!this._compoundFlagSettings[sampleType].ContainsKey(compoundName))
                {
                    this._compoundFlagSettings[sampleType].Add(compoundName, new InsightParam.QuantFlagSettings(compoundName));
                }

                this._compoundFlagSettings[sampleType][compoundName].AddFlagSetting(qfs);

                return CompoundFlagState.CompoundSpecific;
            }

            /// <summary>
            /// Delete the compound-specific setting for a quant flag
            /// </summary>
            /// <param name="sampleType"></param>
            /// <param name="compoundName"></param>
            /// <param name="flagID"></param>
            /// <returns></returns>
            public CompoundFlagState DeleteCompoundFlagSetting(string sampleType, string compoundName, FlagID flagID)
            {
                return DeleteCompoundFlagSetting(sampleType, compoundName, flagID.ToString());
            }

            /// <summary>
            /// Delete the compound-specific setting for a quant flag
            /// </summary>
            /// <param name="sampleType"></param>
            /// <param name="compoundName"></param>
            /// <param name="flagName"></param>
            /// <returns></returns>
            public CompoundFlagState DeleteCompoundFlagSetting(string sampleType, string compoundName, string flagName)
            {
                // The same validity and enablement checks as Set apply here. A flag that is
                // disabled for the type reports DisabledForSampleType even if an old override
                // exists.
                if (!this.IsValidFlagName(flagName))
                {
                    return CompoundFlagState.FlagNotFound;
                }

                if (!this.IsFlagEnabledInSampleType(sampleType, flagName))
                {
                    return CompoundFlagState.DisabledForSampleType;
                }

                // Empty containers are left behind after removal, so HasFlagSettings and
                // EnumerateCompoundsWithSpecificSettingInQuantFlags still see this compound.
                if (this._compoundFlagSettings.ContainsKey(sampleType) && this._compoundFlagSettings[sampleType].ContainsKey(compoundName))
                {
                    this._compoundFlagSettings[sampleType][compoundName].RemoveFlagSetting(flagName);
                }

                // Reports UseDefaultFlagSetting even when no override existed to remove.
                return CompoundFlagState.UseDefaultFlagSetting;
            }

            /// <summary>
            /// Determine if the flag object settings should be saved
            /// </summary>
            /// <returns>true if highlightflag settings should be saved, false if not</returns>
            public bool HasFlagSettings()
            {
                // Result groups and excluded flags are not considered here. An object that has
                // only those returns false.
                if (this._compoundFlagSettings.Count > 0 || this._sampleTypeFlagSettings.Count > 0)
                    return true;

                return false;
            }

            /// <summary>
            /// Exclude a flag 
            /// </summary>
            /// <param name="flagID"></param>
            public void ExcludeFlag(FlagID flagID)
            {
                // The exclusion list is created lazily, so null means nothing has been excluded
                // yet.
                if (null == this._excludedFlags)
                {
                    this._excludedFlags = new List<string>();
                }

                // The exclusion is stored as the enum name, which IsExcludedFlagName then compares
                // case-sensitively.
                if (!this._excludedFlags.Contains(flagID.ToString()))
                {
                    this._excludedFlags.Add(flagID.ToString());
                }
            }

            /// <summary>
            /// Check to see if the flag name is excluded
            /// </summary>
            /// <param name="name"></param>
            /// <returns></returns>
            public bool IsExcludedFlagName(string name)
            {
                if (null != this._excludedFlags)
                {
                    foreach (string flagName in this._excludedFlags)
                    {
                        // identifers for quantitation flags are case sensitive
                        if (0 == string.Compare(name, flagName, StringComparison.Ordinal))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }

            /// <summary>
            /// Load the default quant flags defined by Insight Native
            /// </summary>
            public bool LoadDefaultFlags()
            {
                // State is cleared before loading. If neither source yields flags, the method
                // returns false and leaves the object empty.
                this.Initialize(false);

                try
                {
                    XmlNode flagsNode = null;

                    // check if the settings for Insight component is available in My Calvetix\Calvetix Insight
                    string defaultQuantflagsFilePath = Path.Combine(AppSettingsHelper.GetDefaultCalvetixInsightPath(), DefaultInitialFlagsXMLFileName);

                    // A user copy of the file takes precedence over the embedded resource. If the
                    // user file exists but fails to load, loading falls through to the resource
                    // instead of failing.
                    if (File.Exists(defaultQuantflagsFilePath))
                    {
                        if (LoadFlagsFromFile(defaultQuantflagsFilePath, out flagsNode))
                        {
                            GetQuantFlagsFromXML(flagsNode);
                            return true;
                        }
                    }

                    // use the resource file comes with the LibraryIOModule as fallback if file is not available in My Calvetix\Calvetix Insight
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    string[] resources = assembly.GetManifestResourceNames();
                    foreach (string resource in resources)
                    {
                        // Matches any resource whose name merely contains the file name, ignoring
                        // case. The first matching resource that loads successfully wins.
                        if (resource.IndexOf(DefaultInitialFlagsXMLFileName, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            using (Stream stream = assembly.GetManifestResourceStream(resource))
                            {
                                if (stream != null)
                                {
                                    using (StreamReader reader = new StreamReader(stream))
                                    {
                                        if (reader != null)
                                        {
                                            string xml = reader.ReadToEnd();
                                            // A blank resource is skipped, so the search moves on
                                            // to the next matching resource.
                                            if (!string.IsNullOrWhiteSpace(xml) && LoadFlagsFromXML(xml, out flagsNode))
                                            {
                                                GetQuantFlagsFromXML(flagsNode);
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Exceptions propagate unchanged to the caller.
                    throw;
                }

                return false;
            }

            /// <summary>
            /// Get the list of result group names that contain conditions
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <param name="compoundGroups">Whether to include compound-specific groups or generic groups</param>
            public List<string> GetResultGroups(string sampleType, bool compoundGroups)
            {
                List<string> results = new List<string>();

                // A blank sample type yields an empty list rather than an error. Groups are
                // filtered by the compound flag, so compound and generic groups are never mixed.
                if (!string.IsNullOrWhiteSpace(sampleType))
                {
                    foreach (var key in this._flagResultGroups.Keys)
                    {
                        // The tuple holds sample type, group name and compound flag. The sample
                        // type is matched ignoring case, and the group name is what gets returned.
                        if (key.Item3 == compoundGroups && string.Equals(key.Item1, sampleType, StringComparison.OrdinalIgnoreCase))
                        {
                            results.Add(key.Item2);
                        }
                    }
                }

                return results;
            }

            /// <summary>
            /// Get the list of flags for a result group
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <param name="resultGroup">The result group name</param>
            /// <param name="compoundGroup">Whether to lookup a compound-specific group or generic group</param>
            /// <param name="trigger"></param>
            /// <param name="useCustomText"></param>
            /// <param name="customText"></param>
            /// <param name="showColor"></param>
            /// <returns>Empty list if the group doesn't exist</returns>
            public List<FlagID> GetResultGroupFlags(string sampleType, string resultGroup, bool compoundGroup, out ResultGroupLogic trigger, out bool useCustomText, out string customText, out bool showColor)
            {
                // The out values are preset to the defaults of a group that does not exist: all
                // flagged, no custom text, colour shown.
                useCustomText = false;
                customText = string.Empty;
                trigger = ResultGroupLogic.AllFlagged;
                showColor = true;

                if (!string.IsNullOrWhiteSpace(sampleType) && !string.IsNullOrWhiteSpace(resultGroup))
                {
                    Tuple<string, string, bool> resultGroupKey = GetResultGroupKey(sampleType, resultGroup, compoundGroup);
                    FlagResultSettings settings;
                    if (this._flagResultGroups.TryGetValue(resultGroupKey, out settings))
                    {
                        useCustomText = settings.UseCustomText;
                        customText = settings.CustomText;
                        trigger = settings.Trigger;
                        showColor = settings.ShowColor;
                        // Returns a copy, so the caller cannot modify the group's flags through
                        // this list.
                        return settings.Flags.ToList();
                    }
                }

                return new List<FlagID>(); // group doesn't exist
            }

            public string GetResultGroupText(string sampleType, string resultGroup, bool compoundGroup)
            {
                if (!string.IsNullOrWhiteSpace(sampleType) && !string.IsNullOrWhiteSpace(resultGroup))
                {
                    Tuple<string, string, bool> resultGroupKey = GetResultGroupKey(sampleType, resultGroup, compoundGroup);
                    FlagResultSettings settings;
                    if (this._flagResultGroups.TryGetValue(resultGroupKey, out settings))
                    {
                        return GetResultGroupString(resultGroup, settings);
                    }
                }
                return string.Empty;
            }

            public string GetResultGroupDefaultText(string resultGroup)
            {
                if (!string.IsNullOrWhiteSpace(resultGroup))
                {
                    // Passing null settings asks for the text of a group that has no settings,
                    // without consulting any stored group.
                    return GetResultGroupString(resultGroup, null);
                }

                return string.Empty;
            }

            /// <summary>
            /// Add another flag to the flag result group (settings will be defaults and created if necessary)
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <param name="resultGroup">The result group</param>
            /// <param name="compoundGroup">Whether its a compound or generic group</param>
            /// <param name="flagName">Flag to add to this group</param>
            /// <returns></returns>
            public bool AddToResultGroup(string sampleType, string resultGroup, bool compoundGroup, string flagName)
            {
                FlagID flag;
                // Enum.TryParse is case-sensitive and also accepts numeric strings, so a number
                // converts to a FlagID even if no named flag has that value.
                if (!string.IsNullOrWhiteSpace(sampleType) && !string.IsNullOrWhiteSpace(resultGroup) && !string.IsNullOrWhiteSpace(flagName) && Enum.TryParse(flagName, out flag))
                {
                    return AddToResultGroup(sampleType, resultGroup, compoundGroup, flag);
                }

                return false;
            }

            /// <summary>
            /// Add another flag to the flag result group (settings will be defaults and created if necessary)
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <param name="resultsGroup">The result group</param>
            /// <param name="compoundGroup">Whether its a compound or generic group</param>
            /// <param name="flagID">Flag to add to this group</param>
            /// <returns></returns>
            public bool AddToResultGroup(string sampleType, string resultsGroup, bool compoundGroup, FlagID flagID)
            {
                // Only null and empty are rejected here, so a whitespace-only name passes,
                // although the string overload and the getters reject it.
                if (string.IsNullOrEmpty(sampleType) || string.IsNullOrEmpty(resultsGroup))
                {
                    return false;
                }

                Tuple<string, string, bool> resultGroupKey = GetResultGroupKey(sampleType, resultsGroup, compoundGroup);
                // The group is created with default settings if it does not exist yet. This
                // pattern is shared by all the SetResultGroup* methods, so setting any property
                // also creates the group.
                if (!ResultGroupCreated(this._flagResultGroups, resultGroupKey))
                {
                    CreateResultGroup(this._flagResultGroups, resultGroupKey, new FlagResultSettings());
                }

                this._flagResultGroups[resultGroupKey].Flags.Add(flagID);
                return true;
            }

            /// <summary>
            /// Remove a flag from a flag result group
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <param name="resultsGroup">The result group</param>
            /// <param name="compoundGroup">Whether its a compound or generic group</param>
            /// <param name="flagID">Flag to remove</param>
            /// <returns></returns>
            public bool RemoveFromResultGroup(string sampleType, string resultsGroup, bool compoundGroup, FlagID flagID)
            {
                if (string.IsNullOrEmpty(sampleType) || string.IsNullOrEmpty(resultsGroup))
                {
                    return false;
                }

                Tuple<string, string, bool> resultGroupKey = GetResultGroupKey(sampleType, resultsGroup, compoundGroup);
                if (ResultGroupCreated(this._flagResultGroups, resultGroupKey))
                {
                    // Returns false when the group exists but does not contain the flag. An
                    // emptied group is kept, not removed.
                    return this._flagResultGroups[resultGroupKey].Flags.Remove(flagID);
                }

                return false; // group doesn't exist
            }

            /// <summary>
            /// Set a custom header for the flag result group
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <param name="resultsGroup">The result group</param>
            /// <param name="compoundGroup">Whether its a compound or generic group</param>
            /// <param name="use">Use custom header or default</param>
            /// <param name="text">The header text to use (ignored if use is false)</param>
            /// <returns></returns>
            public bool SetResultGroupText(string sampleType, string resultsGroup, bool compoundGroup, bool use, string text)
            {
                if (string.IsNullOrEmpty(sampleType) || string.IsNullOrEmpty(resultsGroup))
                {
                    return false;
                }

                Tuple<string, string, bool> resultGroupKey = GetResultGroupKey(sampleType, resultsGroup, compoundGroup);
                if (!ResultGroupCreated(this._flagResultGroups, resultGroupKey))
                {
                    CreateResultGroup(this._flagResultGroups, resultGroupKey, new FlagResultSettings());
                }

                this._flagResultGroups[resultGroupKey].UseCustomText = use;
                // The text is stored even when use is false, so it survives toggling the custom
                // text off and back on.
                this._flagResultGroups[resultGroupKey].CustomText = text;

                return true;
            }

            /// <summary>
            /// Set the trigger for result group
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <param name="resultsGroup">The result group</param>
            /// <param name="compoundGroup">Whether its a compound or generic group</param>
            /// <param name="trigger">The new trigger for the group</param>
            /// <returns></returns>
            public bool SetResultGroupTrigger(string sampleType, string resultsGroup, bool compoundGroup, ResultGroupLogic trigger)
            {
                if (string.IsNullOrEmpty(sampleType) || string.IsNullOrEmpty(resultsGroup))
                {
                    return false;
                }

                Tuple<string, string, bool> resultGroupKey = GetResultGroupKey(sampleType, resultsGroup, compoundGroup);
                if (!ResultGroupCreated(this._flagResultGroups, resultGroupKey))
                {
                    CreateResultGroup(this._flagResultGroups, resultGroupKey, new FlagResultSettings());
                }

                this._flagResultGroups[resultGroupKey].Trigger = trigger;

                return true;
            }

            /// <summary>
            /// Choose whether to show the text in color or not
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <param name="resultsGroup">The result group</param>
            /// <param name="compoundGroup">Whether its a compound or generic group</param>
            /// <param name="showColor">Whether or not to show the text in color</param>
            /// <returns></returns>
            public bool SetResultGroupShowColor(string sampleType, string resultsGroup, bool compoundGroup, bool showColor)
            {
                if (string.IsNullOrEmpty(sampleType) || string.IsNullOrEmpty(resultsGroup))
                {
                    return false;
                }

                Tuple<string, string, bool> resultGroupKey = GetResultGroupKey(sampleType, resultsGroup, compoundGroup);
                if (!ResultGroupCreated(this._flagResultGroups, resultGroupKey))
                {
                    CreateResultGroup(this._flagResultGroups, resultGroupKey, new FlagResultSettings());
                }

                this._flagResultGroups[resultGroupKey].ShowColor = showColor;

                return true;
            }

            /// <summary>
            /// Remove a flag result group.
            /// </summary>
            /// <param name="sampleType">The sample type</param>
            /// <param name="resultsGroup">The result group</param>
            /// <param name="compoundGroup">Whether its a compound or generic group</param>
            /// <returns></returns>
            public bool RemoveResultGroup(string sampleType, string resultsGroup, bool compoundGroup)
            {
                if (string.IsNullOrEmpty(sampleType) || string.IsNullOrEmpty(resultsGroup))
                {
                    return false;
                }

                Tuple<string, string, bool> resultGroupKey = GetResultGroupKey(sampleType, resultsGroup, compoundGroup);
                if (ResultGroupCreated(this._flagResultGroups, resultGroupKey))
                {
                    return (this._flagResultGroups.Remove(resultGroupKey));
                }

                return false; // result group doesn't exist
            }

            /// <summary>
            /// Clear the result groups
            /// </summary>
            public void ClearResultGroups()
            {
                // The null check allows this call before the collections are initialised.
                if (_flagResultGroups != null)
                    this._flagResultGroups.Clear();
            }

            #endregion // Public Methods

#region InsightObjectComponent abstract class methods

            internal override void OnLoadData(bool createAuditData)
            {
                // Resets all state before reading, so a failed load leaves no stale data from a
                // previous load.
                this.Initialize(true);

                XmlNode flagsNode = this._parentInsightObj.GetNode(FlagsTag);
                // A missing or empty section is treated as malformed data, not as an empty
                // configuration.
                if (null == flagsNode || string.IsNullOrWhiteSpace(flagsNode.InnerXml))
                {
                    throw new FormatException("FlagConditions not found");
                }

                //
                // Now get the Xml node that contains the flags
                //
                XmlNode flagsXMLNode = flagsNode.SelectSingleNode("Flags");

                // The section must contain an inner Flags element, matching the structure that
                // OnGetData writes.
                if (flagsXMLNode == null)
                {
                    throw new FormatException(string.Format("FlagConditions XML doesn't start with a {0} tag", "Flags"));
                }

                //
                // Get the flags from this XML node
                //
                GetQuantFlagsFromXML(flagsXMLNode);

                //
                // Ultimately this handles the back compatibility for the legacy method files
                //
                if (_defaultFlagSettings.Flags.Count == 0)
                {
                    // load the default flags if no flags are loaded
                    this.LoadDefaultFlags();
                }

                //
                // Create the original data for diff.
                //
                if(createAuditData == true)
                {
                    // The audit baseline is taken only when the caller asks for it, and only after
                    // the data is fully loaded.
                    InitializeAuditTrailData();
                }
            }

            internal override void OnGetData()
            {
                // The outer and inner elements must mirror what OnLoadData expects. The two
                // WriteEndElement calls close them in reverse order.
                this._parentInsightObj.ProjectWriter.WriteStartElement(FlagsTag);
                this._parentInsightObj.ProjectWriter.WriteStartElement("Flags");

                // The version is written with invariant culture so that reading it back does not
                // depend on locale.
                this._parentInsightObj.ProjectWriter.WriteAttributeString(VersionTag, FlagConditionsObject.CurrentFlagsVersion.ToString(CultureInfo.InvariantCulture));

                // Definitions are written first, then sample types, compound overrides and score
                // weights; the write order follows the reader's expectations.
                WriteQuantFlagDefinitions();
                WriteSampleTypes();
                WriteCompoundSettingsForSampleTypes();
                WriteScoreWeights();

                this._parentInsightObj.ProjectWriter.WriteEndElement(); // flags
                this._parentInsightObj.ProjectWriter.WriteEndElement(); // FlagsTag
            }

            //
            // QuantFlags.
            //
            internal override void OnGetCurrentAuditTrailList()
            {
                // Flag settings, result groups and score weights are each compared against the
                // baseline captured by InitializeAuditTrailData.
                CreateFlagSettingsAuditTrail();
                CreateFlagResultGroupAuditTrail();
                CreateScoreWeightsAuditTrail();
            }

            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                // After changes are committed, the current state becomes the new baseline, so
                // later audit lists report only newer changes.
                InitializeAuditTrailData();
            }

            internal override void OnClose()
            {
                // Closing clears every collection, the same reset used before a load.
                this.Initialize(true);
            }
#endregion
        }
    }
}
