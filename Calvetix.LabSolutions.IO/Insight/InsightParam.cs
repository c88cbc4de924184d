/*
 * Models quantitation flags and the errors they raise. A QuantFlag defines one check: its ID, data
 * type, evaluation mode, display text and optional limits. A QuantFlagSetting binds a flag to
 * configured limits and converts every value set through its SetValue, SetRange and SetLevel
 * methods to the flag's type. QuantFlagSettings holds at most one setting per flag name. When a
 * check fails, a QuantFlagError keeps the setting, the offending value and AdditionalFlagInfo
 * bits, and turns them into a priority and a localized message through InsightResource. The blank
 * names in QuantBlankItem lists go into a static map that CacheConfiguredBlankIds fills; that map
 * is shared by all QuantFlag instances and must be filled before blank names can be resolved.
 */
using Newtonsoft.Json;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Insight.Utilities;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;
using Calvetix.LabSolutions.IO.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>
    /// Class to store InsightObject's developer defined parameters.
    /// </summary>
    public class InsightParam
    {
        /// <summary>
        /// Prepended to every name that InsightResource.InsightRCtoSTR and InsightRCtoID look up,
        /// so callers pass only the suffix; the constant EvaluationGroup, for example, is looked up
        /// as INSIGHTOBJECT_EvaluationGroup. Changing this value renames every resource those two
        /// methods reach, including all message texts used by QuantFlagError.GetMessage.
        /// </summary>
        private const string InsightObjectResourcePrefix = "INSIGHTOBJECT_";

        #region Flag Classes Definitions

        /// <summary>
        /// Definition of one flag: identity, value type, evaluation mode, context, display and help
        /// text, and optional limits. Each optional limit records in a bit mask that its setter
        /// ran, so callers can tell an unset limit from one set to its default value. A static map
        /// shared by every instance, filled by CacheConfiguredBlankIds, turns configured blank
        /// names into sample-type filters. Equality compares values over almost every field, so
        /// flags held in separate copies, as QuantFlagSetting and QuantFlagError keep them, still
        /// compare equal.
        /// </summary>
        public class QuantFlag : IEquatable<QuantFlag>
        {
            /// <summary>
            /// Static, so one map serves every QuantFlag in the process. It stays null until
            /// CacheConfiguredBlankIds runs; until then GetSampleType skips it and GetBlankIds
            /// returns empty lists. Keys are configured blank names compared with the dictionary's
            /// default case-sensitive string comparison, so "Blank1" and "blank1" are different
            /// entries.
            /// </summary>
            private static Dictionary<string, FlagSampleTypeFilter> _blankSampleTypeMap;
            private string _minValue;
            private string _maxValue;
            private int _decimalPlaces;
            /// <summary>
            /// -1 means not set; the MinDecimalPlaces getter then falls back to DecimalPlaces and
            /// IsMinDecimalPlacesSet reports false. Unlike the other optional limits it has no bit
            /// in _optionalSettings.
            /// </summary>
            private int _minDecimalPlaces;
            private int _maxLength;
            /// <summary>
            /// Bit mask of sample-type filter values that IsSampleTypeExcluded ANDs against a
            /// filter's numeric value.
            /// </summary>
            private int _exclusions;
            /// <summary>
            /// One bit for each optional limit whose setter has run: 0x1 MinValue, 0x2 MaxValue,
            /// 0x4 DecimalPlaces, 0x8 MaxLength, 0x10 Exclusions. Setting MinValue and then
            /// MaxLength gives 0x1 | 0x8 = 9. The setters only add bits; InitializeData zeroes the
            /// mask and Copy overwrites it with the source's mask.
            /// </summary>
            private int _optionalSettings;

            #region Public fields, Constructors, Properties, and Operators

            /// <summary>
            /// Leaves the flag unconfigured: ID Uninitialized, Type object, which IsValidFlagType
            /// rejects, empty strings, and no optional bits.
            /// </summary>
            public QuantFlag()
            {
                InitializeData();
            }

            /// <summary>
            /// Takes every field from rhs through Copy, including the optional-settings mask, so
            /// the copy gives the same Is...Set answers as the source. rhs must be non-null because
            /// Copy reads its members directly.
            /// </summary>
            public QuantFlag(QuantFlag rhs)
            {
                Copy(rhs);
            }

            /// <summary>
            /// Chains to the default constructor so every field has its default first, then assigns
            /// DecimalPlaces through its setter, which adds bit 0x4. A flag built here therefore
            /// reports IsDecimalPlacesSet true even when decimalPlaces is 0, and
            /// AppliedOptionalSettings is 4.
            /// </summary>
            public QuantFlag(FlagID id, int decimalPlaces, Type type)
                : this()
            {
                ID = id;
                DecimalPlaces = decimalPlaces;
                Type = type;
            }

            /// <summary>
            /// List of names of the configured blanks.
            /// </summary>
            public static List<string> AllConfiguredBlankIds
            {
                // Passing null to GetBlankIds asks for every configured name, Blank and
                // ControlBlank alike. The list is new on each call, so changing it does not touch
                // the map, and it is empty before CacheConfiguredBlankIds has run.
                get { return GetBlankIds(null); }
            }

            /// <summary>
            /// Unique Flag ID assigned to FlagID enum vlaues
            /// </summary>
            public FlagID ID { get; internal set; }

            /// <summary>
            /// Name of flag
            /// </summary>
            public string Name
            {
                // The name is the enum member's text. QuantFlagSettings stores settings under it,
                // so two flags with the same ID share a key whatever their other fields hold.
                get { return ID.ToString(); }
            }

            /// <summary>
            /// Type of flag (see numeric and string types created)
            /// e.g. typeof(QuantitativeFlagTypes.Int))
            /// </summary>
            public Type Type { get; internal set; }

            /// <summary>
            /// Determines whether flag settings should be compared with NOTE: not always an availablelist of peaks to compare against (in list of unknowns)
            /// </summary>
            public FlagType CalcBy { get; internal set; }

            /// <summary>
            /// Determines whether flag will apply one value for all compounds or one value by compound
            /// </summary>
            public bool ByLevel { get; internal set; }

            /// <summary>
            /// Determines whether flag will apply to both sampls and groups or just samples.
            /// </summary>
            public bool AppliesToGroups { get; internal set; }

            /// <summary>
            /// Determines the context the flag should be understood in (e.g. Review flags)
            /// </summary>
            public FlagContext Context { get; internal set; }

            /// <summary>
            /// Determines the scope of the flag and if it is configurable via Quantitation.
            /// </summary>
            public FlagScope Scope
            {
                // GetFlagScope does not look at the ID, so every flag reports Compound scope.
                get { return GetFlagScope(ID); }
            }

            /// <summary>
            /// Resource ID of display name
            /// </summary>
            public string DisplayNameResourceId { get; internal set; }

            /// <summary>
            /// Default Display Name (if no resource id dictionary)
            /// </summary>
            public string DefaultDisplayName { get; internal set; }

            /// <summary>
            /// Display name related to the quantitative flag Localized String item.
            /// </summary>
            public string DisplayName { get; internal set; }

            /// <summary>
            /// Resource ID for help string
            /// </summary>
            public string HelpStringResourceId { get; internal set; }

            /// <summary>
            /// Default Resource String for help (if no resource id dictionary)
            /// </summary>
            public string DefaultHelpString { get; internal set; }

            /// <summary>
            /// Help string related to the quantitative flag description.
            /// </summary>
            public string HelpString { get; internal set; }

            /// <summary>
            /// Minimum Value. (as string to enable Double.Min or similar constants).
            /// </summary>
            public string MinValue
            {
                get { return _minValue; }
                internal set
                {
                    _minValue = value;
                    // The bit is recorded even for an empty string, which makes IsMinValueSet
                    // true; GetMinValueAsInteger and GetMinValueAsDouble still return their
                    // sentinel values when the text does not parse.
                    _optionalSettings |= 0x1;
                }
            }

            /// <summary>
            /// Maximum Value. (as string to enable Double.Max or similar constants).
            /// </summary>
            public string MaxValue
            {
                get { return _maxValue; }
                internal set
                {
                    _maxValue = value;
                    // Same scheme as MinValue with bit 0x2, which IsMaxValueSet and both
                    // GetMaxValueAs methods test before parsing.
                    _optionalSettings |= 0x2;
                }
            }

            /// <summary>
            /// Number of decimal places for display purposes only; 0= not specified.
            /// </summary>
            public int DecimalPlaces
            {
                get { return _decimalPlaces; }
                internal set
                {
                    _decimalPlaces = value;
                    // Bit 0x4 is added on every assignment, including 0, so "0 = not specified"
                    // and "explicitly set to 0" can be told apart only through IsDecimalPlacesSet.
                    _optionalSettings |= 0x4;
                }
            }

            /// <summary>
            /// Minimum number of decimal places for display purposes; -1= Not Set; 0= not specified.
            /// </summary>
            public int MinDecimalPlaces
            {
                get
                {
                    // A stored value of 0 or more wins; the -1 default falls back to
                    // DecimalPlaces. With DecimalPlaces 3 and nothing assigned here the getter
                    // returns 3, which QuantFlagSetting.GetFormattedValue passes on as the minimum
                    // number of digits.
                    if (0 <= _minDecimalPlaces)
                    {
                        return _minDecimalPlaces;
                    }
                    return DecimalPlaces;
                }
                internal set
                {
                    // No bit is set here. Any value of 0 or more counts as set, and assigning a
                    // negative number puts the getter back on the DecimalPlaces fallback.
                    _minDecimalPlaces = value;
                }
            }

            /// <summary>
            /// Maximum number of characters configured for flag.
            /// </summary>
            public int MaxLength
            {
                get { return _maxLength; }
                internal set
                {
                    _maxLength = value;
                    // Bit 0x8 records that a length was configured, so IsMaxLengthSet stays true
                    // even when the length assigned is 0.
                    _optionalSettings |= 0x8;
                }
            }

            /// <summary>
            /// Samples to exclude from this setting.
            /// </summary>
            public int Exclusions
            {
                get { return _exclusions; }
                internal set
                {
                    _exclusions = value;
                    // Bit 0x10 records that exclusions were configured even if the mask assigned
                    // is 0, in which case IsSampleTypeExcluded still returns false for every
                    // filter.
                    _optionalSettings |= 0x10;
                }
            }

            /// <summary>
            /// The optional settings flags which have been set/applied.
            /// </summary>
            public int AppliedOptionalSettings
            {
                // The raw mask; the field comment on _optionalSettings gives the meaning of each
                // bit.
                get { return _optionalSettings; }
            }

            /// <summary>
            /// Is minimum value set.
            /// </summary>
            public bool IsMinValueSet
            {
                get { return (_optionalSettings & 0x1) > 0; }
            }

            /// <summary>
            /// Is maximum value set.
            /// </summary>
            public bool IsMaxValueSet
            {
                get { return (_optionalSettings & 0x2) > 0; }
            }

            /// <summary>
            /// Is number of decimal places set.
            /// </summary>
            public bool IsDecimalPlacesSet
            {
                get { return (_optionalSettings & 0x4) > 0; }
            }

            /// <summary>
            /// Is minimum number of decimal places set.
            /// </summary>
            public bool IsMinDecimalPlacesSet
            {
                // Tests the -1 sentinel instead of a bit, because MinDecimalPlaces has no entry in
                // the mask.
                get { return (_minDecimalPlaces >= 0); }
            }

            /// <summary>
            /// Is max length configured.
            /// </summary>
            public bool IsMaxLengthSet
            {
                get { return (_optionalSettings & 0x8) > 0; }
            }

            /// <summary>
            /// Are exclusions set.
            /// </summary>
            public bool IsExclusionsSet
            {
                get { return (_optionalSettings & 0x10) > 0; }
            }
            #endregion

            #region Static Public Methods

            /// <summary>
            /// Returns true if type passed is a supported data type for a flag.
            /// </summary>
            /// <param name="type"></param>
            /// <returns></returns>
            public static bool IsValidFlagType(Type type)
            {
                // Exactly seven types pass. QuantFlagSetting uses this check to decide whether
                // Activator can build a default value for the flag's Type and whether
                // GetFormattedValue formats a value at all; the default Type, object, does not
                // pass.
                if (type == typeof(bool) || type == typeof(int) || type == typeof(long) ||
                    type == typeof(float) || type == typeof(double) || type == typeof(decimal) ||
                    type == typeof(string))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Gets the flags scope for defining the scope within which the flag setting can be applied.
            /// </summary>
            /// <param name="flagId">Flag ID</param>
            /// <returns></returns>
            public static FlagScope GetFlagScope(FlagID flagId)
            {
                // The flagId argument is not consulted, so every ID maps to Compound.
                return FlagScope.Compound;
            }

            /// <summary>
            /// Get a sample blank type from the string paramater supplied.
            /// </summary>
            /// <param name="sampleTypeName"></param>
            /// <returns></returns>
            public static FlagSampleTypeFilter GetSampleType(string sampleTypeName)
            {
                // Configured names are tried first, so a configured blank name that equals an enum
                // member's text still resolves to the Blank or ControlBlank it was registered
                // with.
                if (_blankSampleTypeMap != null &&
                    _blankSampleTypeMap.ContainsKey(sampleTypeName))
                {
                    return _blankSampleTypeMap[sampleTypeName];
                }

                FlagSampleTypeFilter sampleType;
                // Parsing is case-sensitive. Enum.TryParse also accepts numeric text and
                // comma-joined names, so IsDefined then rejects any parsed value that is not
                // itself a named member; the text "999" parses but is refused unless 999 is a
                // defined value.
                if (Enum.TryParse(sampleTypeName, false, out sampleType) &&
                    Enum.IsDefined(typeof(FlagSampleTypeFilter), sampleType))
                {
                    return sampleType;
                }
                // Text that neither the map nor the enum recognizes is treated as Blank, so
                // IsSampleTypeExcluded(string) tests unknown names against the Blank filter.
                return FlagSampleTypeFilter.Blank;
            }

            /// <summary>
            /// Get a flag ID from the string parameter supplied, or Uninitialized.
            /// </summary>
            /// <param name="flagIDName"></param>
            /// <returns></returns>
            public static FlagID GetFlagID(string flagIDName)
            {
                FlagID result;
                // Same parse-then-IsDefined rule as GetSampleType: names must match case exactly,
                // and numeric text is accepted only when it is a defined value.
                if (Enum.TryParse(flagIDName, false, out result) &&
                    Enum.IsDefined(typeof(FlagID), result))
                {
                    return result;
                }
                // Unknown or undefined names come back as Uninitialized rather than throwing.
                return FlagID.Uninitialized;
            }

            /// <summary>
            /// Returns true if the sample type passed is a "blank" type.
            /// </summary>
            /// <param name="sampleType"></param>
            /// <returns></returns>
            public static bool IsBlank(FlagSampleTypeFilter sampleType)
            {
                // Only these two filters count as blank; GetBlankIds returns an empty list for any
                // other filter.
                return sampleType == FlagSampleTypeFilter.Blank ||
                    sampleType == FlagSampleTypeFilter.ControlBlank;
            }

            /// <summary>
            /// Caches the blank ides from the evaluation and control policies.
            /// </summary>
            /// <param name="blankIdPolicy"></param>
            /// <param name="controlIdPolicy"></param>
            public static void CacheConfiguredBlankIds(IEnumerable<QuantBlankItem> blankIdPolicy, IEnumerable<QuantBlankItem> controlIdPolicy)
            {
                // The map is replaced, not merged, so each call drops names from earlier calls.
                // Even when both policies are null or empty the map becomes non-null and empty,
                // after which GetSampleType consults it and finds nothing.
                _blankSampleTypeMap = new Dictionary<string, FlagSampleTypeFilter>();
                // Blank names are added before control names, and AddConfiguredBlanks keeps the
                // first entry for a name, so a name listed in both policies maps to Blank. Count()
                // enumerates each sequence once before the Select enumerates it again.
                if (blankIdPolicy != null && blankIdPolicy.Count() > 0)
                {
                    // Only each item's Name reaches the map; Source and Value play no part in
                    // resolving blank types.
                    AddConfiguredBlanks(blankIdPolicy.Select(o => o.Name), FlagSampleTypeFilter.Blank);
                }

                if (controlIdPolicy != null && controlIdPolicy.Count() > 0)
                {
                    AddConfiguredBlanks(controlIdPolicy.Select(o => o.Name), FlagSampleTypeFilter.ControlBlank);
                }
                return;
            }
            #endregion

            #region Operators

            /// <summary>
            /// Casting to object keeps the null tests from calling this operator again. If either
            /// side is null, Object.Equals is true only when both are null.
            /// </summary>
            public static bool operator ==(QuantFlag flag1, QuantFlag flag2)
            {
                if (((object)flag1 == null) || ((object)flag2 == null))
                    return Object.Equals(flag1, flag2);

                return flag1.Equals(flag2);
            }

            public static bool operator !=(QuantFlag flag1, QuantFlag flag2)
            {
                // These null tests go through the == operator above, which takes its object-cast
                // path, so they do not loop back into this operator.
                if (flag1 == null || flag2 == null)
                    return !Object.Equals(flag1, flag2);

                return !(flag1.Equals(flag2));
            }

            #endregion

            #region Interface declaration for IEquatable

            /// <summary>
            /// Compares the backing fields rather than the property getters, so MinDecimalPlaces is
            /// compared as stored: -1 differs from an explicit value equal to DecimalPlaces.
            /// AppliesToGroups is not compared, and GetHashCode leaves it out as well, so equal
            /// flags still hash equally. other must be non-null.
            /// </summary>
            public bool Equals(QuantFlag other)
            {
                return (ID == other.ID &&
                        Type == other.Type &&
                        CalcBy == other.CalcBy &&
                        ByLevel == other.ByLevel &&
                        Context == other.Context &&
                        DisplayNameResourceId == other.DisplayNameResourceId &&
                        DefaultDisplayName == other.DefaultDisplayName &&
                        DisplayName == other.DisplayName &&
                        HelpStringResourceId == other.HelpStringResourceId &&
                        DefaultHelpString == other.DefaultHelpString &&
                        HelpString == other.HelpString &&
                        this._minValue == other._minValue &&
                        this._maxValue == other._maxValue &&
                        this._decimalPlaces == other._decimalPlaces &&
                        this._minDecimalPlaces == other._minDecimalPlaces &&
                        this._maxLength == other._maxLength &&
                        this._exclusions == other._exclusions &&
                        this._optionalSettings == other._optionalSettings);
            }

            public override bool Equals(Object obj)
            {
                if (obj == null)
                    return false;

                // as yields null for any object that is not a QuantFlag, which then compares
                // unequal.
                QuantFlag compareFlag = obj as QuantFlag;
                if ((Object)compareFlag == null)
                    return false;

                return this.Equals(compareFlag);
            }

            public override int GetHashCode()
            {
                // XOR of the same members Equals compares, so equal flags give equal hashes. Every
                // string member is dereferenced, so all must be non-null; InitializeData sets them
                // to empty strings.
                return
                    ID.GetHashCode() ^
                    Type.GetHashCode() ^
                    CalcBy.GetHashCode() ^
                    ByLevel.GetHashCode() ^
                    Context.GetHashCode() ^
                    DisplayNameResourceId.GetHashCode() ^
                    DefaultDisplayName.GetHashCode() ^
                    DisplayName.GetHashCode() ^
                    HelpStringResourceId.GetHashCode() ^
                    DefaultHelpString.GetHashCode() ^
                    HelpString.GetHashCode() ^
                    this._minValue.GetHashCode() ^
                    this._maxValue.GetHashCode() ^
                    this._decimalPlaces.GetHashCode() ^
                    this._minDecimalPlaces.GetHashCode() ^
                    this._maxLength.GetHashCode() ^
                    this._exclusions.GetHashCode() ^
                    this._optionalSettings.GetHashCode();
            }

            public override string ToString()
            {
                // Uses the invariant culture so the text does not vary with locale; a flag with ID
                // MinConcentration and Type double starts with "MinConcentration:
                // Type:System.Double". DisplayName must be non-null.
                return string.Format(CultureInfo.InvariantCulture,
                    "{0}: Type:{1}, Display Name:{2}", Name.ToString(), Type.ToString(),
                    DisplayName.ToString()
                    );
            }

            #endregion

            #region Public and Protected methods

            /// <summary>
            /// Gets the min value of the flag as an integer.
            /// </summary>
            /// <returns></returns>
            public int GetMinValueAsInteger()
            {
                int minValue;
                string flagMinValue = this.MinValue;
                // Both conditions matter: an unset MinValue is ignored even if its text would
                // parse. NumberStyles.Any with the invariant culture accepts signs and thousands
                // separators, so "1,000" yields 1000. An unset or unparsable value gives
                // int.MinValue, which no int falls below.
                if (IsMinValueSet && int.TryParse(flagMinValue, NumberStyles.Any, CultureInfo.InvariantCulture, out minValue))
                {
                    return minValue;
                }
                return int.MinValue;
            }

            /// <summary>
            /// Gets the min value of the flag as a double.
            /// </summary>
            /// <returns></returns>
            public double GetMinValueAsDouble()
            {
                double minValue;
                string flagMinValue = this.MinValue;
                // Same rule as GetMinValueAsInteger with double parsing; failure gives
                // double.MinValue, the most negative finite double.
                if (IsMinValueSet && double.TryParse(flagMinValue, NumberStyles.Any, CultureInfo.InvariantCulture, out minValue))
                {
                    return minValue;
                }
                return double.MinValue;
            }

            /// <summary>
            /// Gets the max value of the flag as an integer.
            /// </summary>
            /// <returns></returns>
            public int GetMaxValueAsInteger()
            {
                int maxValue;
                string flagMaxValue = this.MaxValue;
                // An unset or unparsable MaxValue gives int.MaxValue, which no int exceeds.
                if (IsMaxValueSet && int.TryParse(flagMaxValue, NumberStyles.Any, CultureInfo.InvariantCulture, out maxValue))
                {
                    return maxValue;
                }
                return int.MaxValue;
            }

            /// <summary>
            /// Gets the max value of the flag as a double.
            /// </summary>
            /// <returns></returns>
            public double GetMaxValueAsDouble()
            {
                double maxValue;
                string flagMaxValue = this.MaxValue;
                // An unset or unparsable MaxValue gives double.MaxValue, the largest finite
                // double.
                if (IsMaxValueSet && double.TryParse(flagMaxValue, NumberStyles.Any, CultureInfo.InvariantCulture, out maxValue))
                {
                    return maxValue;
                }
                return double.MaxValue;
            }

            /// <summary>
            /// Public write method controlled by friendship.
            /// Ensures data integrity.
            /// </summary>
            /// <param name="rhs"></param>
            public void UpdateFlagDefinition(QuantFlag rhs)
            {
                // Overwrites every field of this flag, including ID and the optional-settings
                // mask, with those of rhs. Settings and errors that hold this flag by reference
                // see the new definition at once. rhs must be non-null.
                Copy(rhs);
            }

            /// <summary>
            /// Whether or not the supplied blank type string is excluded from this setting/flag.
            /// </summary>
            /// <param name="type"></param>
            public bool IsSampleTypeExcluded(string type)
            {
                // Resolves the text through GetSampleType first, so both configured blank names
                // and enum names work, and unrecognized text is tested as Blank.
                return IsSampleTypeExcluded(GetSampleType(type));
            }

            /// <summary>
            /// Whether or not the supplied blank type is excluded from this setting/flag.
            /// </summary>
            /// <param name="type"></param>
            /// <returns></returns>
            public bool IsSampleTypeExcluded(FlagSampleTypeFilter type)
            {
                // A filter is excluded when its numeric value shares any bit with Exclusions. With
                // Exclusions 6, a filter whose value is 2 gives 2 & 6 = 2 and is excluded, while
                // one whose value is 1 gives 0 and is not. A filter whose value is 0 is never
                // excluded.
                return ((int)type & this.Exclusions) > 0;
            }
            #endregion

            #region Protected methods


            /// <summary>
            /// Copy another object into this object or build a new object.
            /// This ensures new data is properly validated before being stored.
            /// </summary>
            /// <param name="rhs"></param>
            protected void Copy(QuantFlag rhs)
            {
                // Writes the backing fields directly, bypassing the setters, so no bits are added
                // and the mask at the end is taken over exactly. Type is a shared Type reference;
                // every other field is a value or a string.
                this.ID = rhs.ID;
                this.Type = rhs.Type;
                this.CalcBy = rhs.CalcBy;
                this.ByLevel = rhs.ByLevel;
                this.AppliesToGroups = rhs.AppliesToGroups;
                this.Context = rhs.Context;

                this.DisplayNameResourceId = rhs.DisplayNameResourceId;
                this.DefaultDisplayName = rhs.DefaultDisplayName;
                this.DisplayName = rhs.DisplayName;

                this.HelpStringResourceId = rhs.HelpStringResourceId;
                this.DefaultHelpString = rhs.DefaultHelpString;
                this.HelpString = rhs.HelpString;

                this._minValue = rhs._minValue;
                this._maxValue = rhs._maxValue;

                this._decimalPlaces = rhs._decimalPlaces;
                this._minDecimalPlaces = rhs._minDecimalPlaces;

                this._maxLength = rhs._maxLength;

                this._exclusions = rhs._exclusions;
                this._optionalSettings = rhs._optionalSettings;
            }

            #endregion

            #region Private methods

            /// <summary>
            /// Add items to the blank map with the sample type of blank or control blank.
            /// </summary>
            /// <param name="blankIds"></param>
            /// <param name="sampleType"></param>
            private static void AddConfiguredBlanks(IEnumerable<string> blankIds, FlagSampleTypeFilter sampleType)
            {
                // A null sequence adds nothing. _blankSampleTypeMap must already exist;
                // CacheConfiguredBlankIds creates it before calling here.
                if (blankIds != null)
                {
                    foreach (string id in blankIds)
                    {
                        // The first occurrence wins: a repeated name keeps its earlier sample type
                        // instead of making Add throw.
                        if (!_blankSampleTypeMap.ContainsKey(id))
                        {
                            _blankSampleTypeMap.Add(id, sampleType);
                        }
                    }
                }
                return;
            }

            /// <summary>
            /// Returns a list of configured blank IDs requested; may be empty. If no value supplied returns all configured blanks.
            /// (Blank, Control Blank or All)
            /// </summary>
            /// <param name="sampleType"></param>
            /// <returns></returns>
            private static List<string> GetBlankIds(FlagSampleTypeFilter? sampleType)
            {
                // Three outcomes: an empty list when no map exists or the filter is not a blank
                // type, every key when no filter is given, and otherwise only the keys mapped to
                // that filter. With names A as Blank and B as ControlBlank, passing ControlBlank
                // returns [B], passing null returns A and B, and passing any non-blank filter
                // returns [].
                if (_blankSampleTypeMap == null ||
                    (sampleType.HasValue && !IsBlank(sampleType.Value)))
                {
                    return new List<string>();
                }
                else if (!sampleType.HasValue)
                {
                    return new List<string>(_blankSampleTypeMap.Keys);
                }
                else
                {
                    return _blankSampleTypeMap.Where(o => o.Value == sampleType.Value).Select(o => o.Key).ToList();
                }
            }

            /// <summary>
            /// Initialize member data.
            /// </summary>
            private void InitializeData()
            {
                // Puts the flag into its unconfigured state. Strings become empty rather than
                // null, which lets GetHashCode and ToString dereference them.
                this.ID = FlagID.Uninitialized;
                this.Type = typeof(Object);
                this.CalcBy = FlagType.MinThreshold;
                this.AppliesToGroups = false;
                this.ByLevel = false;
                this.Context = FlagContext.Outlier;
                this.DisplayNameResourceId = string.Empty;
                this.DefaultDisplayName = string.Empty;
                this.DisplayName = string.Empty;
                this.HelpStringResourceId = string.Empty;
                this.DefaultHelpString = string.Empty;
                this.HelpString = string.Empty;

                // Assigned to the fields, not the properties, so no optional bit is set;
                // _minDecimalPlaces -1 marks the minimum as unset.
                _minValue = string.Empty;
                _maxValue = string.Empty;
                _decimalPlaces = 0;
                _minDecimalPlaces = -1;
                _maxLength = 0;
                _exclusions = 0;
                _optionalSettings = 0;
            }

            #endregion
        } //class QuantFlag


        /// <summary>
        /// Record of one failed flag check for a sample and compound. It holds the applied
        /// QuantFlagSetting, the offending value, AdditionalFlagInfo bits describing the failure
        /// and, optionally, its own min and max that override the setting's range in messages.
        /// GetMessage chooses a localized text by flag ID, Priority ranks errors by flag context
        /// and limit direction, and FlagField records which result field the flag ID refers to.
        /// </summary>
        public class QuantFlagError : IEquatable<QuantFlagError>
        {
            /// <summary>
            /// Null when the error was built without a setting; ID then reports Uninitialized and
            /// GetMessage falls back to the undefined-flag text.
            /// </summary>
            private QuantFlagSetting _quantFlagSetting;
            /// <summary>
            /// Error-specific bounds set by SetFlagSpecificRange, together with _maxValue below.
            /// When null, most range messages use the setting's LowerValue and UpperValue instead;
            /// the calibration-range message leaves the bound out.
            /// </summary>
            private object _minValue;
            private object _maxValue;

            #region Public Constructors, Properties, Methods, and Operators
            /// <summary>
            /// Default constructor.
            /// </summary>
            public QuantFlagError()
            {
                // No setting, FlagField Position and AdditionalInfo None.
                InitializeData();
            }

            /// <summary>
            /// Constructor that specifies FlagID and FlagDescription.
            /// </summary>
            /// <param name="qfs"></param>
            public QuantFlagError(QuantFlagSetting qfs)
            {
                // Applies the setting through InitializeData, which also derives FlagField from
                // the flag ID. The setting is stored itself, not a copy. AdditionalInfo is not
                // assigned on this path and keeps the enum's default value.
                InitializeData(qfs);
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="rhs"></param>
            public QuantFlagError(QuantFlagError rhs)
            {
                // Copy gives this error its own QuantFlagSetting built by the setting's copy
                // constructor, so later changes to the source's setting do not reach it.
                Copy(rhs);
            }

            /// <summary>
            /// Constructor with a flag setting and additional info parameters.
            /// </summary>
            /// <param name="qfs"></param>
            /// <param name="additionalInfo"></param>
            public QuantFlagError(QuantFlagSetting qfs, AdditionalFlagInfo additionalInfo)
                : this(qfs)
            {
                // Runs after the setting constructor, so these bits replace the default value left
                // by InitializeData.
                this.AdditionalInfo = additionalInfo;
            }

            /// <summary>
            /// Constructor with no flag setting just the additional info parameters.
            /// </summary>
            /// <param name="additionalInfo"></param>
            public QuantFlagError(AdditionalFlagInfo additionalInfo)
                : this()
            {
                // Replaces the None that InitializeData assigned with the supplied bits.
                this.AdditionalInfo = additionalInfo;
            }

            /// <summary>
            /// Flag that was applied to cause the flag error.
            /// </summary>
            public FlagID ID
            {
                get
                {
                    // Reads through the setting to its flag; when a setting is present, its
                    // QuantFlag must be non-null.
                    if (_quantFlagSetting == null)
                    {
                        return FlagID.Uninitialized;
                    }
                    return _quantFlagSetting.QuantFlag.ID;
                }
            }

            /// <summary>
            /// The flag setting that applies to this error (if any).
            /// </summary>
            public QuantFlagSetting FlagSetting
            {
                get { return _quantFlagSetting; }
            }

            /// <summary>
            /// The context of the flag setting that applies to this error.
            /// </summary>
            public FlagContext Context
            {
                // Unlike ID, this reads FlagSetting without a null test, so both it and Priority,
                // which uses it, need an error that has a setting.
                get { return this.FlagSetting.QuantFlag.Context; }
            }

            /// <summary>
            /// Returns the priority of the flag error.
            /// </summary>
            public int Priority
            {
                get
                {
                    // Outlier errors rank 6, 5 or 4 and Review errors 3, 2 or 1, so any Outlier
                    // ranks above any Review; other contexts give 0. Within a context the
                    // above-limit bits are tested first, so an error carrying both above and below
                    // bits ranks as above. A Review error with WarningBelowLimit gives 2.
                    switch (this.Context)
                    {
                        case FlagContext.Outlier:
                            if (AdditionalInfo.HasFlag(AdditionalFlagInfo.AboveLimit) ||
                                AdditionalInfo.HasFlag(AdditionalFlagInfo.WarningAboveLimit))
                            {
                                return 6;
                            }
                            else if (AdditionalInfo.HasFlag(AdditionalFlagInfo.BelowLimit) ||
                                AdditionalInfo.HasFlag(AdditionalFlagInfo.WarningBelowLimit))
                            {
                                return 5;
                            }
                            else
                            {
                                return 4;
                            }
                        case FlagContext.Review:
                            if (AdditionalInfo.HasFlag(AdditionalFlagInfo.AboveLimit) ||
                                AdditionalInfo.HasFlag(AdditionalFlagInfo.WarningAboveLimit))
                            {
                                return 3;
                            }
                            else if (AdditionalInfo.HasFlag(AdditionalFlagInfo.BelowLimit) ||
                                AdditionalInfo.HasFlag(AdditionalFlagInfo.WarningBelowLimit))
                            {
                                return 2;
                            }
                            else
                            {
                                return 1;
                            }
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Sample associated with flag error (may be null).
            /// </summary>
            public string SampleFilename { get; set; }

            /// <summary>
            /// Sample type string returned by data for flagging
            /// </summary>
            public string SampleType { get; set; }

            /// <summary>
            /// Compound associated with flag error (may be null).
            /// </summary>
            public string CompoundName { get; set; }

            /// <summary>
            /// Compound field that generated the flag.
            /// </summary>
            public SampleAndCompoundFields FlagField { get; set; }

            /// <summary>
            /// Additional parameter to describe extra information associated with flag check e.g. average Area from calibration (Residual flag IDs will use this as a filter > add for fail).
            /// "NotCalculable" - means that there is no saved result or the quantitative analysis failed.
            /// "BelowLimit" - the result found is below the configured flag limit.
            /// </summary>
            public AdditionalFlagInfo AdditionalInfo { get; set; }

            /// <summary>
            /// Field value that was but was not inside acceptable range to cause flag error.
            /// </summary>
            public Object ErrorValue { get; set; }

            /// <summary>
            /// Message for the flag error using default message options.
            /// </summary>
            public string Message
            {
                // Passes no field name and no preformatted value, and assumes a peak was found,
                // reference ions matched, results are available and the instrument is not GC-MS;
                // with valid data the minimum-concentration cases therefore reach their
                // value-bearing text.
                get { return GetMessage(null, null, true, true, true, false); }
            }

            /// <summary>
            /// Generate a string containing message suitable for audit trail and print outputs.
            /// </summary>
            /// <param name="fieldDisplayName"></param>
            /// <param name="errorValue"></param>
            /// <param name="peakFound"></param>
            /// <param name="refIonsRatiosMatch"></param>
            /// <param name="quantResultsAvailable"></param>
            /// <param name="usingGCMS"></param>
            /// <returns></returns>
            public string GetMessage(string fieldDisplayName, string errorValue, bool peakFound, bool refIonsRatiosMatch, bool quantResultsAvailable, bool usingGCMS)
            {
                // Normalized so the not-calculable formats always receive text rather than null.
                if (fieldDisplayName == null)
                {
                    fieldDisplayName = string.Empty;
                }

                // Check the error value and whether we have a flag setting which to use.
                if (string.IsNullOrEmpty(errorValue) && this.ErrorValue != null && _quantFlagSetting != null)
                {
                    // A value text passed by the caller wins; otherwise the stored ErrorValue is
                    // formatted with the setting's decimal-place rules. A type GetFormattedValue
                    // does not support yields an empty string, which then leads to a default
                    // message.
                    errorValue = _quantFlagSetting.GetFormattedValue(this.ErrorValue, CultureInfo.CurrentCulture);
                }

                // Most cases need all three: a non-blank SampleType, a setting and a non-blank
                // value text. LibMinSI, MinSI, AIResultConfidence, MassErrorMDA, MassErrorPPM and
                // IsotopeScore test only the setting and the value, so they format their text even
                // without a sample type.
                bool hasValidData = (!string.IsNullOrWhiteSpace(this.SampleType) && _quantFlagSetting != null && !string.IsNullOrWhiteSpace(errorValue));

                //get the message
                switch (ID)
                {
                    // Checks run in a fixed order: no peak, then reference-ion mismatch, then
                    // missing results. Only when all three pass does the message include the
                    // measured value; the earlier texts carry just the configured limit. Without
                    // valid data the default text is returned whatever the three arguments say.
                    case FlagID.MinConcentration:
                    case FlagID.MinConcStandard:
                        if (hasValidData)
                        {
                            if (!peakFound)
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MinConcentrationFlagNoPeakMessage"), _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                            }
                            else if (!refIonsRatiosMatch)
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MinConcentrationFlagNoRefIonsMessage"), _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                            }
                            else if (!quantResultsAvailable)
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MinConcentrationFlagNoResultsMessage"), _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                            }
                            else
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MinConcentrationFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                            }
                        }
                        return InsightResource.InsightRCtoSTR("MinConcentrationFlagDefaultMessage");

                    // The common single-limit pattern: with valid data the format gets the
                    // measured value as its first argument and the setting's Value, formatted with
                    // the flag's decimal rules, as its second; otherwise a fixed default text is
                    // returned.
                    case FlagID.MaxConcentration:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MaxConcentrationFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MaxConcentrationFlagDefaultMessage");

                    // Same order of checks as the minimum-concentration case, with the
                    // warning-level texts.
                    case FlagID.MinConcentrationWarning:
                    case FlagID.MinConcWarningStandard:
                        if (hasValidData)
                        {
                            if (!peakFound)
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MinConcentrationWarningFlagNoPeakMessage"), _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                            }
                            else if (!refIonsRatiosMatch)
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MinConcentrationWarningFlagNoRefIonsMessage"), _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                            }
                            else if (!quantResultsAvailable)
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MinConcentrationWarningFlagNoResultsMessage"), _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                            }
                            else
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MinConcentrationWarningFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                            }
                        }
                        return InsightResource.InsightRCtoSTR("MinConcentrationWarningFlagDefaultMessage");

                    case FlagID.MaxConcentrationWarning:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MaxConcentrationWarningFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MaxConcentrationWarningFlagDefaultMessage");

                    case FlagID.RTToleranceAbs:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RTToleranceAbsFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        // RTToleranceAbs and RTToleranceRel share this default text and differ
                        // only in their formatted text.
                        return InsightResource.InsightRCtoSTR("RTToleranceFlagDefaultMessage");

                    case FlagID.RTToleranceRel:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RTToleranceRelFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("RTToleranceFlagDefaultMessage");

                    // All six relative reference-ion IDs share one message pair, so the text does
                    // not say which numbered ion failed.
                    case FlagID.RefIonsRel:
                    case FlagID.RefIonsRel1:
                    case FlagID.RefIonsRel2:
                    case FlagID.RefIonsRel3:
                    case FlagID.RefIonsRel4:
                    case FlagID.RefIonsRel5:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RefIonsRelFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("RefIonsRelFlagDefaultMessage");

                    // The six absolute reference-ion IDs share one message pair in the same way.
                    case FlagID.RefIonsAbs:
                    case FlagID.RefIonsAbs1:
                    case FlagID.RefIonsAbs2:
                    case FlagID.RefIonsAbs3:
                    case FlagID.RefIonsAbs4:
                    case FlagID.RefIonsAbs5:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RefIonsAbsFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("RefIonsAbsFlagDefaultMessage");

                    case FlagID.CoefficientsOfDetermination:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RSquaredFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("RSquaredFlagDefaultMessage");

                    // Delegated because its text depends on AdditionalInfo and the GC-MS switch
                    // rather than on hasValidData.
                    case FlagID.CalibrationRange:
                        return GetCalibrationRangeMessage(fieldDisplayName, errorValue, usingGCMS);

                    case FlagID.MaxBlankConcentration:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MaxBlankConcentrationFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MaxBlankConcentrationDefaultMessage");

                    case FlagID.Residuals:
                        if (hasValidData)
                        {
                            // When per-level limits exist there is no single limit to quote, so a
                            // format with only the measured value is used; otherwise the setting's
                            // Value is added as a second argument.
                            if ((_quantFlagSetting.FlagValues != null) && _quantFlagSetting.FlagValues.Count > 0)
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("ResidualsFlagFormattedMessage2"), errorValue);
                            }
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("ResidualsFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("ResidualsFlagDefaultMessage");

                    case FlagID.Accuracy:
                        if (hasValidData)
                        {
                            // The error's own bound takes precedence over the setting's
                            // LowerValue. Either source formats to an empty string when it is null
                            // or of an unsupported type.
                            string minValue = (_minValue == null) ? _quantFlagSetting.GetFormattedValue(_quantFlagSetting.LowerValue, CultureInfo.CurrentCulture) : _quantFlagSetting.GetFormattedValue(_minValue, CultureInfo.CurrentCulture);
                            string maxValue = (_maxValue == null) ? _quantFlagSetting.GetFormattedValue(_quantFlagSetting.UpperValue, CultureInfo.CurrentCulture) : _quantFlagSetting.GetFormattedValue(_maxValue, CultureInfo.CurrentCulture);
                            // Both bounds must format to text for the three-argument message. If
                            // either is blank, for instance a non-range flag whose LowerValue is
                            // null and no error-specific bound, the value-only format is used.
                            if (!string.IsNullOrWhiteSpace(minValue) && !string.IsNullOrWhiteSpace(maxValue))
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("AccuracyLevel1FlagFormattedMessage1"), errorValue, minValue, maxValue);
                            }
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("AccuracyLevel1FlagFormattedMessage2"), errorValue);
                        }
                        return InsightResource.InsightRCtoSTR("AccuracyLevel1FlagDefaultMessage");

                    case FlagID.MaxPercentageRSDConc:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MaxPercentageRSDConcFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MaxPercentageRSDConcFlagDefaultMessage");

                    case FlagID.MaxPercentageRSDArea:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MaxPercentageRSDAreaFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MaxPercentageRSDAreaFlagDefaultMessage");

                    case FlagID.SignalToNoise:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("SignalToNoiseFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("SignalToNoiseFlagDefaultMessage");

                    case FlagID.Recovery:
                        if (hasValidData)
                        {
                            // Recovery uses the same bound selection as Accuracy; the ISTD
                            // deviation, Asymmetry, IstdDiff and RecoveryEPA cases below follow it
                            // too.
                            string minValue = (_minValue == null) ? _quantFlagSetting.GetFormattedValue(_quantFlagSetting.LowerValue, CultureInfo.CurrentCulture) : _quantFlagSetting.GetFormattedValue(_minValue, CultureInfo.CurrentCulture);
                            string maxValue = (_maxValue == null) ? _quantFlagSetting.GetFormattedValue(_quantFlagSetting.UpperValue, CultureInfo.CurrentCulture) : _quantFlagSetting.GetFormattedValue(_maxValue, CultureInfo.CurrentCulture);
                            if (!string.IsNullOrWhiteSpace(minValue) && !string.IsNullOrWhiteSpace(maxValue))
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RecoveryFlagFormattedMessage1"), errorValue, minValue, maxValue);
                            }
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RecoveryFlagFormattedMessage2"), errorValue);
                        }
                        return InsightResource.InsightRCtoSTR("RecoveryFlagDefaultMessage");

                    case FlagID.ISTDPeakAreaDeviationStandards:
                        if (hasValidData)
                        {
                            string minValue = (_minValue == null) ? _quantFlagSetting.GetFormattedValue(_quantFlagSetting.LowerValue, CultureInfo.CurrentCulture) : _quantFlagSetting.GetFormattedValue(_minValue, CultureInfo.CurrentCulture);
                            string maxValue = (_maxValue == null) ? _quantFlagSetting.GetFormattedValue(_quantFlagSetting.UpperValue, CultureInfo.CurrentCulture) : _quantFlagSetting.GetFormattedValue(_maxValue, CultureInfo.CurrentCulture);
                            if (!string.IsNullOrWhiteSpace(minValue) && !string.IsNullOrWhiteSpace(maxValue))
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("ISTDPeakAreaDeviationStandardsFlagFormattedMessage1"), errorValue, minValue, maxValue);
                            }
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("ISTDPeakAreaDeviationStandardsFlagFormattedMessage2"), errorValue);
                        }
                        return InsightResource.InsightRCtoSTR("ISTDPeakAreaDeviationStandardsFlagDefaultMessage");

                    case FlagID.ISTDPeakAreaDeviationControls:
                        if (hasValidData)
                        {
                            string minValue = (_minValue == null) ? _quantFlagSetting.GetFormattedValue(_quantFlagSetting.LowerValue, CultureInfo.CurrentCulture) : _quantFlagSetting.GetFormattedValue(_minValue, CultureInfo.CurrentCulture);
                            string maxValue = (_maxValue == null) ? _quantFlagSetting.GetFormattedValue(_quantFlagSetting.UpperValue, CultureInfo.CurrentCulture) : _quantFlagSetting.GetFormattedValue(_maxValue, CultureInfo.CurrentCulture);
                            if (!string.IsNullOrWhiteSpace(minValue) && !string.IsNullOrWhiteSpace(maxValue))
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("ISTDPeakAreaDeviationControlsFlagFormattedMessage1"), errorValue, minValue, maxValue);
                            }
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("ISTDPeakAreaDeviationControlsFlagFormattedMessage2"), errorValue);
                        }
                        return InsightResource.InsightRCtoSTR("ISTDPeakAreaDeviationControlsFlagDefaultMessage");

                    case FlagID.TailingFactor:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("TailingFactorFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("TailingFactorFlagDefaultMessage");

                    // Saturation ignores the data and always gives a fixed text.
                    case FlagID.Saturation:
                        return InsightResource.InsightRCtoSTR("SaturationDefaultMessage");

                    case FlagID.LibMinSI:
                        // Tests only the setting and the value, not SampleType, unlike
                        // hasValidData.
                        if ((_quantFlagSetting != null) && !string.IsNullOrWhiteSpace(errorValue))
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("LibMinSIFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("LibMinSIFlagDefaultMessage");

                    case FlagID.RTAbsISTD:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RTAbsISTDFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("RTAbsISTDFlagDefaultMessage");

                    case FlagID.RTAbsStandards:
                        // Exact equality: the not-calculable text appears only when AdditionalInfo
                        // holds that single value; combined with any other bit it falls through to
                        // the normal checks. This branch is taken even without a setting and uses
                        // fieldDisplayName as its only argument.
                        if (AdditionalInfo == AdditionalFlagInfo.AboveLimitNotCalculable)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("NotCalculableFlagMessage"), fieldDisplayName);
                        }
                        else if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RTAbsStandardsFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("RTAbsStandardsFlagDefaultMessage");

                    case FlagID.RRTAbsolute:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RRTAbsoluteFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("RRTAbsoluteFlagDefaultMessage");

                    case FlagID.RRTPercent:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RRTPercentFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("RRTPercentFlagDefaultMessage");

                    case FlagID.LibErrorRT:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("LibErrorRTFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("LibErrRTFlagDefaultMessage");

                    case FlagID.RFDeviation:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RFDeviationFlagMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("RFDeviationDefaultMessage");

                    case FlagID.MinSI:
                        if ((_quantFlagSetting != null) && !string.IsNullOrWhiteSpace(errorValue))
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MinSIFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MinSIFlagDefaultMessage");

                    case FlagID.Asymmetry:
                        if (hasValidData)
                        {
                            string minValue = (_minValue == null) ? _quantFlagSetting.GetFormattedValue(_quantFlagSetting.LowerValue, CultureInfo.CurrentCulture) : _quantFlagSetting.GetFormattedValue(_minValue, CultureInfo.CurrentCulture);
                            string maxValue = (_maxValue == null) ? _quantFlagSetting.GetFormattedValue(_quantFlagSetting.UpperValue, CultureInfo.CurrentCulture) : _quantFlagSetting.GetFormattedValue(_maxValue, CultureInfo.CurrentCulture);
                            if (!string.IsNullOrWhiteSpace(minValue) && !string.IsNullOrWhiteSpace(maxValue))
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("AsymmetryFlagFormattedMessage1"), errorValue, minValue, maxValue);
                            }
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("AsymmetryFlagFormattedMessage2"), errorValue);
                        }
                        return InsightResource.InsightRCtoSTR("AsymmetryFlagDefaultMessage");

                    case FlagID.AIResultConfidence:
                        if ((_quantFlagSetting != null) && !string.IsNullOrWhiteSpace(errorValue))
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("AIResultConfidenceFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("AIResultConfidenceFlagDefaultMessage");

                    case FlagID.MassErrorMDA:
                        if ((_quantFlagSetting != null) && !string.IsNullOrWhiteSpace(errorValue))
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MassErrorMDAFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MassErrorMDAFlagDefaultMessage");

                    case FlagID.MassErrorPPM:
                        if ((_quantFlagSetting != null) && !string.IsNullOrWhiteSpace(errorValue))
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MassErrorPPMFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MassErrorPPMFlagDefaultMessage");

                    // This ID has no text of its own and shares the undefined-flag text with the
                    // default case.
                    case FlagID.MassErrorCriteria:
                        return InsightResource.InsightRCtoSTR("UndefinedErrorFlag");

                    // LibCompoundName, QuantResult and LibTargetSpec below always give their fixed
                    // default text, whatever the data.
                    case FlagID.LibCompoundName:
                        return InsightResource.InsightRCtoSTR("LibCompoundNameFlagDefaultMessage");

                    case FlagID.IsotopeScore:
                        if ((_quantFlagSetting != null) && !string.IsNullOrWhiteSpace(errorValue))
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("IsotopeScoreFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("IsotopeScoreDefaultMessage");

                    case FlagID.QuantResult:
                        return InsightResource.InsightRCtoSTR("QuantResultDefaultMessage");

                    case FlagID.CoeffOfDetR:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("CoeffOfDetRFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("CoeffOfDetRFlagDefaultMessage");
                        
                    case FlagID.MinScore:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MinScoreFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MinScoreFlagDefaultMessage");

                    case FlagID.MinHeight:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MinHeightFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MinHeightFlagDefaultMessage");

                    case FlagID.MinISTDPeakArea:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MinISTDPeakAreaFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MinISTDPeakAreaFlagDefaultMessage");

                    case FlagID.MaxISTDPeakArea:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MaxISTDPeakAreaFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MaxISTDPeakAreaFlagDefaultMessage");

                    case FlagID.MinQvalue:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MinQValueFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MinQValueFlagDefaultMessage");

                    case FlagID.MinPeakArea:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MinPeakAreaFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MinPeakAreaFlagDefaultMessage");

                    case FlagID.MaxPeakArea:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MaxPeakAreaFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MaxPeakAreaFlagDefaultMessage");

                    case FlagID.PeakWidth50:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("PeakWidth50FlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("PeakWidth50FlagDefaultMessage");

                    case FlagID.RSE:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RSEFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("RSEFlagDefaultMessage");

                    case FlagID.IstdDiffSelectedArea:
                        if (hasValidData)
                        {
                            string minValue = (_minValue == null) ? _quantFlagSetting.GetFormattedValue(_quantFlagSetting.LowerValue, CultureInfo.CurrentCulture) : _quantFlagSetting.GetFormattedValue(_minValue, CultureInfo.CurrentCulture);
                            string maxValue = (_maxValue == null) ? _quantFlagSetting.GetFormattedValue(_quantFlagSetting.UpperValue, CultureInfo.CurrentCulture) : _quantFlagSetting.GetFormattedValue(_maxValue, CultureInfo.CurrentCulture);
                            if (!string.IsNullOrWhiteSpace(minValue) && !string.IsNullOrWhiteSpace(maxValue))
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("IstdDiffSelectedAreaFlagFormattedMessage1"), errorValue, minValue, maxValue);
                            }
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("IstdDiffSelectedAreaFlagFormattedMessage2"), errorValue);
                        }
                        return InsightResource.InsightRCtoSTR("IstdDiffSelectedAreaFlagDefaultMessage");

                    case FlagID.IstdDiffCcArea:
                        if (hasValidData)
                        {
                            string minValue = (_minValue == null) ? _quantFlagSetting.GetFormattedValue(_quantFlagSetting.LowerValue, CultureInfo.CurrentCulture) : _quantFlagSetting.GetFormattedValue(_minValue, CultureInfo.CurrentCulture);
                            string maxValue = (_maxValue == null) ? _quantFlagSetting.GetFormattedValue(_quantFlagSetting.UpperValue, CultureInfo.CurrentCulture) : _quantFlagSetting.GetFormattedValue(_maxValue, CultureInfo.CurrentCulture);
                            if (!string.IsNullOrWhiteSpace(minValue) && !string.IsNullOrWhiteSpace(maxValue))
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("IstdDiffCcAreaFlagFormattedMessage1"), errorValue, minValue, maxValue);
                            }
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("IstdDiffCcAreaFlagFormattedMessage2"), errorValue);
                        }
                        return InsightResource.InsightRCtoSTR("IstdDiffCcAreaFlagDefaultMessage");

                    case FlagID.RPD:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RPDFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("RPDFlagDefaultMessage");

                    case FlagID.RecoveryEPA:
                        if (hasValidData)
                        {
                            string minValue = (_minValue == null) ? _quantFlagSetting.GetFormattedValue(_quantFlagSetting.LowerValue, CultureInfo.CurrentCulture) : _quantFlagSetting.GetFormattedValue(_minValue, CultureInfo.CurrentCulture);
                            string maxValue = (_maxValue == null) ? _quantFlagSetting.GetFormattedValue(_quantFlagSetting.UpperValue, CultureInfo.CurrentCulture) : _quantFlagSetting.GetFormattedValue(_maxValue, CultureInfo.CurrentCulture);
                            if (!string.IsNullOrWhiteSpace(minValue) && !string.IsNullOrWhiteSpace(maxValue))
                            {
                                return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RecoveryEPALevel1FlagFormattedMessage1"), errorValue, minValue, maxValue);
                            }
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RecoveryEPALevel1FlagFormattedMessage2"), errorValue);
                        }
                        return InsightResource.InsightRCtoSTR("RecoveryEPALevel1FlagDefaultMessage");

                    case FlagID.RFPercentRSDCurve:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("RFPercentRSDCurveFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("RFPercentRSDCurveDefaultMessage");

                    // PIR and MinPIR share the minimum-PIR texts, matching SetQuantFlagID, which
                    // maps both to LowerPIR.
                    case FlagID.PIR:
                    case FlagID.MinPIR:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MinPIRFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MinPIRFlagDefaultMessage");

                    case FlagID.MaxPIR:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MaxPIRFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MaxPIRFlagDefaultMessage");

                    case FlagID.MinPeakAreaRatio:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MinPeakAreaRatioFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MinPeakAreaRatioFlagDefaultMessage");

                    case FlagID.MaxPeakAreaRatio:
                        if (hasValidData)
                        {
                            return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("MaxPeakAreaRatioFlagFormattedMessage"), errorValue, _quantFlagSetting.GetFormattedValue(_quantFlagSetting.Value, CultureInfo.CurrentCulture));
                        }
                        return InsightResource.InsightRCtoSTR("MaxPeakAreaRatioFlagDefaultMessage");

                    case FlagID.LibTargetSpec:
                        return InsightResource.InsightRCtoSTR("LibTargetSpecFlagDefaultMessage");

                    // IDs without a case, including Uninitialized for an error with no setting,
                    // get the undefined-flag text.
                    default:
                        return InsightResource.InsightRCtoSTR("UndefinedErrorFlag");
                }
            }

            /// <summary>
            /// Set the parameter as the quantitative flag for this error.
            /// </summary>
            /// <param name="qfs"></param>
            public void SetQuantFlag(QuantFlagSetting qfs)
            {
                // FlagField is derived from the flag ID before the setting is stored; qfs and its
                // QuantFlag must be non-null. The setting is kept by reference, so later changes
                // to its limits show up in this error's messages. AdditionalInfo is not touched.
                this.SetQuantFlagID(qfs.QuantFlag.ID);
                _quantFlagSetting = qfs;
            }

            /// <summary>
            /// Sets the supplied flag on the additional flag information.
            /// </summary>
            /// <param name="info"></param>
            public void SetAdditionalInfoFlag(AdditionalFlagInfo info)
            {
                // Passing None resets the value to None alone. Otherwise any None bits present are
                // stripped first so None does not sit next to real failure bits. From None,
                // setting BelowLimit leaves BelowLimit; setting AboveLimit next gives BelowLimit |
                // AboveLimit.
                if (info == AdditionalFlagInfo.None)
                {
                    this.AdditionalInfo = AdditionalFlagInfo.None;
                }
                else if (AdditionalInfo.HasFlag(AdditionalFlagInfo.None))
                {
                    //note: equivalent of bitwise NOT (~) operation
                    this.AdditionalInfo &= ~AdditionalFlagInfo.None;
                }
                this.AdditionalInfo |= info;
            }

            /// <summary>
            /// Clears the supplied flag on the additional flag information.
            /// </summary>
            /// <param name="info"></param>
            public void ClearAdditionalInfoFlag(AdditionalFlagInfo info)
            {
                // Removes only the given bits; clearing the last real bit does not put None back.
                this.AdditionalInfo &= ~info;
            }

            /// <summary>
            /// Sets the flag specific range of values.
            /// </summary>
            /// <param name="minValue"></param>
            /// <param name="maxValue"></param>
            public void SetFlagSpecificRange(object minValue, object maxValue)
            {
                // Stored as given and read by the range messages in GetMessage and by
                // GetCalibrationRangeMessage. A null bound makes most range messages fall back to
                // the setting's bound for that side.
                _minValue = minValue;
                _maxValue = maxValue;
            }

            /// <summary>
            /// Gets the flag specific range of flags.
            /// </summary>
            /// <param name="minValue"></param>
            /// <param name="maxValue"></param>
            /// <returns></returns>
            public void GetFlagSpecificRange(out object minValue, out object maxValue)
            {
                // Hands out the stored objects, which may be null when no error-specific range was
                // set.
                minValue = _minValue;
                maxValue = _maxValue;
            }

            /// <summary>
            /// Clears any flag specific range values that have been set.
            /// </summary>
            public void ClearFlagSpecificRange()
            {
                // Afterwards the range messages use the setting's LowerValue and UpperValue again,
                // and the calibration-range text drops its bounds.
                _minValue = null;
                _maxValue = null;
            }
            #endregion

            #region Protected Methods

            /// <summary>
            /// Set the result fiueld type based on flag ID.
            /// </summary>
            /// <param name="flagID"></param>
            protected void SetQuantFlagID(FlagID flagID)
            {
                // sets FlagField enum 
                switch (flagID)
                {
                    // Several IDs share a field: all concentration checks, including Saturation
                    // and CalibrationRange, point at Concentration.
                    case FlagID.MinConcentration:
                    case FlagID.MaxConcentration:
                    case FlagID.MinConcentrationWarning:
                    case FlagID.MaxConcentrationWarning:
                    case FlagID.CalibrationRange:
                    case FlagID.MaxBlankConcentration:
                    case FlagID.Saturation:
                    case FlagID.MinConcStandard:
                    case FlagID.MinConcWarningStandard:
                        this.FlagField = SampleAndCompoundFields.Concentration;
                        break;

                    case FlagID.RTToleranceAbs:
                    case FlagID.RTToleranceRel:
                        this.FlagField = SampleAndCompoundFields.FoundRT;
                        break;

                    // Only the unnumbered RefIons IDs are listed; the numbered variants reach the
                    // default, which is also Position, so they end up with the same field.
                    case FlagID.RefIonsAbs:
                    case FlagID.RefIonsRel:
                        this.FlagField = SampleAndCompoundFields.Position;
                        break;

                    case FlagID.CoefficientsOfDetermination:
                        this.FlagField = SampleAndCompoundFields.RSquared;
                        break;

                    case FlagID.Residuals:
                        this.FlagField = SampleAndCompoundFields.PercentDiff;
                        break;

                    case FlagID.Accuracy:
                        this.FlagField = SampleAndCompoundFields.AccuracyPercent;
                        break;

                    case FlagID.MaxPercentageRSDConc:
                        this.FlagField = SampleAndCompoundFields.PercentRSDConc;
                        break;

                    case FlagID.MaxPercentageRSDArea:
                        this.FlagField = SampleAndCompoundFields.PercentRSDArea;
                        break;

                    case FlagID.SignalToNoise:
                        this.FlagField = SampleAndCompoundFields.S2N;
                        break;

                    case FlagID.Recovery:
                        this.FlagField = SampleAndCompoundFields.Recovery;
                        break;

                    case FlagID.ISTDPeakAreaDeviationStandards:
                    case FlagID.ISTDPeakAreaDeviationControls:
                        this.FlagField = SampleAndCompoundFields.Position;
                        break;

                    case FlagID.TailingFactor:
                        this.FlagField = SampleAndCompoundFields.TailingFactor;
                        break;

                    case FlagID.LibMinSI:
                        this.FlagField = SampleAndCompoundFields.MlbSimilarityIndex;
                        break;

                    case FlagID.RTAbsISTD:
                        this.FlagField = SampleAndCompoundFields.RTAbsDiffISTD;
                        break;

                    case FlagID.RTAbsStandards:
                        this.FlagField = SampleAndCompoundFields.RTAbsDiffStandard;
                        break;

                    case FlagID.RRTAbsolute:
                        this.FlagField = SampleAndCompoundFields.QuantRRT;
                        break;

                    case FlagID.RRTPercent:
                        this.FlagField = SampleAndCompoundFields.PercentDevRRT;
                        break;

                    case FlagID.LibErrorRT:
                        this.FlagField = SampleAndCompoundFields.MlbErrRT;
                        break;

                    case FlagID.RFDeviation:
                        this.FlagField = SampleAndCompoundFields.RFDeviation;
                        break;

                    case FlagID.MinSI:
                        this.FlagField = SampleAndCompoundFields.SimilarityIndex;
                        break;

                    case FlagID.Asymmetry:
                        this.FlagField = SampleAndCompoundFields.Asymmetry;
                        break;

                    case FlagID.AIResultConfidence:
                        this.FlagField = SampleAndCompoundFields.AIResultConfidence;
                        break;

                    case FlagID.MassErrorMDA:
                        this.FlagField = SampleAndCompoundFields.MassErrorMDA;
                        break;

                    case FlagID.MassErrorPPM:
                        this.FlagField = SampleAndCompoundFields.MassErrorPPM;
                        break;

                    case FlagID.LibCompoundName:
                        this.FlagField = SampleAndCompoundFields.MlbCompoundName;
                        break;

                    case FlagID.IsotopeScore:
                        this.FlagField = SampleAndCompoundFields.IsotopeScore;
                        break;

                    // QuantResult maps to FoundRT, the field the retention-time tolerance checks
                    // also use.
                    case FlagID.QuantResult:
                        this.FlagField = SampleAndCompoundFields.FoundRT;
                        break;

                    case FlagID.CoeffOfDetR:
                        this.FlagField = SampleAndCompoundFields.R;
                        break;

                    case FlagID.MinScore:
                        this.FlagField = SampleAndCompoundFields.Score;
                        break;

                    case FlagID.MinHeight:
                        this.FlagField = SampleAndCompoundFields.Height;
                        break;

                    case FlagID.MinISTDPeakArea:
                    case FlagID.MaxISTDPeakArea:
                        this.FlagField = SampleAndCompoundFields.ISTDArea;
                        break;

                    case FlagID.MinPeakArea:
                    case FlagID.MaxPeakArea:
                        this.FlagField = SampleAndCompoundFields.Area;
                        break;

                    case FlagID.MinQvalue:
                        this.FlagField = SampleAndCompoundFields.Qvalue;
                        break;

                    case FlagID.PeakWidth50:
                        this.FlagField = SampleAndCompoundFields.FullWidthAtHalfMax;
                        break;

                    case FlagID.RSE:
                        this.FlagField = SampleAndCompoundFields.RSE;
                        break;

                    case FlagID.IstdDiffSelectedArea:
                        this.FlagField = SampleAndCompoundFields.IstdPercentDiffStdMidArea;
                        break;

                    case FlagID.IstdDiffCcArea:
                        this.FlagField = SampleAndCompoundFields.IstdPercentDiffCCArea;
                        break;

                    case FlagID.RPD:
                        this.FlagField = SampleAndCompoundFields.RPD;
                        break;

                    case FlagID.PIR:
                    case FlagID.MinPIR:
                        this.FlagField = SampleAndCompoundFields.LowerPIR;
                        break;

                    case FlagID.MaxPIR:
                        this.FlagField = SampleAndCompoundFields.UpperPIR;
                        break;

                    case FlagID.RecoveryEPA:
                        this.FlagField = SampleAndCompoundFields.RecoveryEPA;
                        break;

                    case FlagID.RFPercentRSDCurve:
                        this.FlagField = SampleAndCompoundFields.RFRSDCurve;
                        break;

                    case FlagID.MinPeakAreaRatio:
                    case FlagID.MaxPeakAreaRatio:
                        this.FlagField = SampleAndCompoundFields.AreaRatio;
                        break;

                    // Shares MlbSimilarityIndex with LibMinSI.
                    case FlagID.LibTargetSpec:
                        this.FlagField = SampleAndCompoundFields.MlbSimilarityIndex;
                        break;

                    // Any ID not listed, including Uninitialized, gets Position, the same field
                    // InitializeData assigns when there is no setting.
                    default:
                        this.FlagField = SampleAndCompoundFields.Position;
                        break;
                }
            }

            /// <summary>
            /// Copy into new object.
            /// </summary>
            /// <param name="rhs"></param>
            protected void Copy(QuantFlagError rhs)
            {
                // The setting is rebuilt by its copy constructor, which also rebuilds its
                // QuantFlag, so the copy shares neither with rhs. FlagField is taken over as
                // stored, not derived again from the ID.
                this._quantFlagSetting = (rhs._quantFlagSetting == null) ?
                    null : new QuantFlagSetting(rhs._quantFlagSetting);
                this.SampleFilename = rhs.SampleFilename;
                this.SampleType = rhs.SampleType;
                this.CompoundName = rhs.CompoundName;

                this.FlagField = rhs.FlagField;
                this.AdditionalInfo = rhs.AdditionalInfo;

                this.ErrorValue = (rhs.ErrorValue == null) ? 
                    null : Convert.ChangeType(rhs.ErrorValue, rhs.ErrorValue.GetType());

                this._minValue = (rhs._minValue == null) ? 
                    null : Convert.ChangeType(rhs._minValue, rhs._minValue.GetType());
                this._maxValue = (rhs._maxValue == null) ?
                    null : Convert.ChangeType(rhs._maxValue, rhs._maxValue.GetType());
            }
            #endregion

            #region Private Methods
            /// <summary>
            /// Initialize member data.
            /// </summary>
            /// <param name="qfs"></param>
            private void InitializeData(QuantFlagSetting qfs = null)
            {
                if (null != qfs)
                {
                    // Applied quant flag must be set first.
                    SetQuantFlag(qfs);
                }
                else
                {
                    // Without a setting there is no ID to derive a field from, so Position, the
                    // default SetQuantFlagID also uses, is assigned along with AdditionalInfo
                    // None.
                    this.FlagField = SampleAndCompoundFields.Position;
                    this.AdditionalInfo = AdditionalFlagInfo.None;
                }
                // The sample details start null on both paths and are filled in through their
                // public setters.
                this.SampleFilename = null;
                this.CompoundName = null;
                this.SampleType = null;
            }

            /// <summary>
            /// Gets the message for the calibration range flag error.
            /// </summary>
            /// <param name="fieldDisplayName"></param>
            /// <param name="errorValue"></param>
            /// <param name="usingGCMS"></param>
            /// <returns></returns>
            private string GetCalibrationRangeMessage(string fieldDisplayName, string errorValue, bool usingGCMS)
            {
                // Only these exact values select the not-calculable texts; a value combining
                // either one with another bit falls through to the range checks.
                if (AdditionalInfo == AdditionalFlagInfo.AboveLimitNotCalculable)
                {
                    return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("NotCalculableHighFlagMessage"), fieldDisplayName);
                }
                else if (AdditionalInfo == AdditionalFlagInfo.BelowLimitNotCalculable)
                {
                    // For the low side, GC-MS uses the general not-calculable text and other
                    // instruments the low-specific one; the high side has a single text for both.
                    if (usingGCMS)
                    {
                        return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("NotCalculableFlagMessage"), fieldDisplayName);
                    }
                    else
                    {
                        return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("NotCalculableLowFlagMessage"), fieldDisplayName);
                    }
                }
                else if (_quantFlagSetting != null && !string.IsNullOrWhiteSpace(errorValue))
                {
                    // Unlike the other range cases there is no fallback to the setting's
                    // LowerValue and UpperValue: without SetFlagSpecificRange both bounds are
                    // empty and the value-only text is chosen. SampleType is not required here.
                    string minValue = (_minValue == null) ? string.Empty : _quantFlagSetting.GetFormattedValue(_minValue, CultureInfo.CurrentCulture);
                    string maxValue = (_maxValue == null) ? string.Empty : _quantFlagSetting.GetFormattedValue(_maxValue, CultureInfo.CurrentCulture);
                    if (!string.IsNullOrWhiteSpace(minValue) && !string.IsNullOrWhiteSpace(maxValue))
                    {
                        return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("CalibrationRangeFlagFormattedMessage1"), errorValue, minValue, maxValue);
                    }
                    return string.Format(CultureInfo.CurrentCulture, InsightResource.InsightRCtoSTR("CalibrationRangeFlagFormattedMessage2"), errorValue);
                }
                // Reached when there is no setting or no value text and AdditionalInfo is neither
                // not-calculable value.
                return InsightResource.InsightRCtoSTR("CalibrationRangeFlagDefaultMessage");
            }
            #endregion

            #region Interface declaration for IEquatable
            public bool Equals(QuantFlagError other)
            {
                // Uses the overloaded == operator, which handles null without calling this method
                // again.
                if (other == null)
                    return false;

                // Values are compared as invariant-culture strings from ConversionHelper, with
                // null swapped for an empty string first, so a null value and an empty string
                // start from the same input.
                string thisValue = ConversionHelper.ConvertValueToType<string>(
                    this.ErrorValue == null ? string.Empty : this.ErrorValue,
                    CultureInfo.InvariantCulture);

                string otherValue = ConversionHelper.ConvertValueToType<string>(
                    other.ErrorValue == null ? String.Empty : other.ErrorValue,
                    CultureInfo.InvariantCulture);

                string thisMin = ConversionHelper.ConvertValueToType<string>(
                    this._minValue == null ? string.Empty : this._minValue,
                    CultureInfo.InvariantCulture);

                string otherMin = ConversionHelper.ConvertValueToType<string>(
                    other._minValue == null ? string.Empty : other._minValue,
                    CultureInfo.InvariantCulture);

                string thisMax = ConversionHelper.ConvertValueToType<string>(
                    this._maxValue == null ? string.Empty : this._maxValue,
                    CultureInfo.InvariantCulture);

                string otherMax = ConversionHelper.ConvertValueToType<string>(
                    other._maxValue == null ? String.Empty : other._maxValue,
                    CultureInfo.InvariantCulture);
                
                // The setting comparison uses QuantFlagSetting's == operator, so two separately
                // built but equal settings match, and two null settings match too.
                return (this._quantFlagSetting == other._quantFlagSetting &&
                        this.SampleFilename == other.SampleFilename &&
                        this.SampleType == other.SampleType &&
                        this.CompoundName == other.CompoundName &&
                        this.FlagField == other.FlagField &&
                        this.AdditionalInfo == other.AdditionalInfo &&
                        thisValue == otherValue &&
                        thisMin == otherMin &&
                        thisMax == otherMax);
            }

            public override bool Equals(Object obj)
            {
                if (obj == null)
                    return false;

                QuantFlagError compareFlag = obj as QuantFlagError;
                if ((Object)compareFlag == null)
                    return false;

                return this.Equals(compareFlag);
            }

            public override int GetHashCode()
            {
                // Builds the same strings Equals compares so equal errors give equal hashes; a
                // null setting or null text property contributes 0.
                string errorValue = ConversionHelper.ConvertValueToType<string>(
                    this.ErrorValue == null ? string.Empty : this.ErrorValue,
                    CultureInfo.InvariantCulture);

                string min = ConversionHelper.ConvertValueToType<string>(
                    this._minValue == null ? string.Empty : this._minValue,
                    CultureInfo.InvariantCulture);
                string max = ConversionHelper.ConvertValueToType<string>(
                    this._maxValue == null ? string.Empty : this._maxValue,
                    CultureInfo.InvariantCulture);
                return
                    (this._quantFlagSetting == null ? 0 : this._quantFlagSetting.GetHashCode()) ^
                    (this.SampleFilename == null ? 0 : this.SampleFilename.GetHashCode()) ^
                    (this.SampleType == null ? 0 : this.SampleType.GetHashCode()) ^
                    (this.CompoundName == null ? 0 : this.CompoundName.GetHashCode()) ^
                    this.FlagField.GetHashCode() ^
                    this.AdditionalInfo.GetHashCode() ^
                    errorValue.GetHashCode() ^
                    min.GetHashCode() ^
                    max.GetHashCode();
            }

            public override string ToString()
            {
                // Shows only the enum text of AdditionalInfo, without sample, compound or value.
                return AdditionalInfo.ToString();
            }
            #endregion

            #region Operators
            public static bool operator ==(QuantFlagError flag1, QuantFlagError flag2)
            {
                // The object casts keep the null tests from calling this operator again.
                if (((object)flag1 == null) || ((object)flag2 == null))
                    return Object.Equals(flag1, flag2);

                return flag1.Equals(flag2);
            }

            public static bool operator !=(QuantFlagError flag1, QuantFlagError flag2)
            {
                // These null tests go through the == operator above rather than recursing into
                // this one.
                if (flag1 == null || flag2 == null)
                    return !Object.Equals(flag1, flag2);

                return !(flag1.Equals(flag2));
            }
            #endregion
        } //class QuantFlagError


        /// <summary>
        /// Binds a QuantFlag to its configured limits: a single Value, a lower and upper range, or
        /// per-level entries in FlagValues. The SetValue, SetRange and SetLevel methods funnel
        /// through SetObjectValue and the typed Set helpers, which convert each input to
        /// QuantFlag.Type. InitializeFlagValue decides from the flag's Type and CalcBy whether
        /// Value or the range starts with a default instance, and that starting state decides which
        /// property setters have any effect.
        /// </summary>
        public class QuantFlagSetting : IEquatable<QuantFlagSetting>
        {
            /// <summary>
            /// Held by reference from the constructor; only the copy constructor gives this setting
            /// a QuantFlag of its own.
            /// </summary>
            private QuantFlag _quantFlag;
            private object _value;
            private object _lowerValue;
            private object _upperValue;
            /// <summary>
            /// Per-level entries keyed by level number. Non-null once a constructor has run; the
            /// SetLevel methods replace an entry by removing it and adding a new one.
            /// </summary>
            private Dictionary<int, FlagValue> _flagValues;

            #region Public Constructors, Properties, Methods, and Operators
            /// <summary>
            /// Default constructor.
            /// </summary>
            public QuantFlagSetting()
            {
                // Without a flag, all limits stay null, SetValue(object) and SetRange with objects
                // or strings throw InvalidOperationException, and the GetTyped methods return
                // default values.
                InUse = false;
                _quantFlag = null;
                InitializeFlagValue();
            }

            /// <summary>
            /// Constructor that setup flag as int or float and include descriptive string.
            /// </summary>
            /// <param name="quantFlag"></param>
            public QuantFlagSetting(QuantFlag quantFlag)
            {
                InUse = false;
                // The flag is kept by reference, so later changes to it, such as
                // UpdateFlagDefinition, also change how this setting converts and formats values.
                _quantFlag = quantFlag;
                InitializeFlagValue();
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="rhs"></param>
            public QuantFlagSetting(QuantFlagSetting rhs)
            {
                // rhs and its QuantFlag must be non-null, because Copy builds a new QuantFlag from
                // rhs's.
                Copy(rhs);
            }

            /// <summary>
            /// Flag used.
            /// </summary>
            public bool InUse { get; set; }

            /// <summary>
            /// Flag requested.
            /// </summary>
            public QuantFlag QuantFlag
            {
                get { return _quantFlag; }
            }

            /// <summary>
            /// Flag limit settings by level.
            /// </summary>
            public Dictionary<int, FlagValue> FlagValues
            {
                // Returns the live dictionary, so changes made by callers alter this setting's
                // levels directly.
                get { return _flagValues; }
            }

            /// <summary>
            /// Flag limit (as object may cast if required).
            /// </summary>
            public Object Value
            {
                get
                {
                    return _value;
                }
                set
                {
                    // The setter does nothing when the current value is null, as for a Range flag
                    // or after RemoveValue, or when given null. The new value keeps its own
                    // runtime type; unlike SetValue it is not converted to QuantFlag.Type, and any
                    // exception from the conversion is swallowed, leaving the old value.
                    if (_value != null)
                    {
                        if (value != null)
                        {
                            try
                            {
                                var converted = Convert.ChangeType(value, value.GetType());
                                _value = converted;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Flag limit Lower range (as object may cast as required).
            /// </summary>
            public Object LowerValue
            {
                get
                {
                    return _lowerValue;
                }
                set
                {
                    // Same rules as Value: only an existing non-null bound is replaced, so this
                    // has an effect only for Range flags of a supported type or after SetRange.
                    if (_lowerValue != null)
                    {
                        if (value != null)
                        {
                            try
                            {
                                var converted = Convert.ChangeType(value, value.GetType());
                                _lowerValue = converted;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Flag limit Upper range (as object may cast as required).
            /// </summary>
            public Object UpperValue
            {
                get
                {
                    return _upperValue;
                }
                set
                {
                    // Same rules as LowerValue, applied to the upper bound.
                    if (_upperValue != null)
                    {
                        if (value != null)
                        {
                            try
                            {
                                var converted = Convert.ChangeType(value, value.GetType());
                                _upperValue = converted;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            #endregion

            #region Operators

            public static bool operator ==(QuantFlagSetting flag1, QuantFlagSetting flag2)
            {
                // The object casts keep the null tests from calling this operator again.
                if (((object)flag1 == null) || ((object)flag2 == null))
                    return Object.Equals(flag1, flag2);

                return flag1.Equals(flag2);
            }

            public static bool operator !=(QuantFlagSetting flag1, QuantFlagSetting flag2)
            {
                // These null tests go through the == operator above rather than recursing.
                if (flag1 == null || flag2 == null)
                    return !Object.Equals(flag1, flag2);

                return !(flag1.Equals(flag2));
            }
            #endregion

            #region Interface declaration for IEquatable
            public bool Equals(QuantFlagSetting other)
            {
                // _quantFlag is compared with QuantFlag's value-based == operator, and the limits
                // as current-culture strings from the GetTyped methods. FlagValues are not
                // compared here; QuantFlagSettings.Equals checks them for ByLevel flags. other
                // must be non-null.
                return this._quantFlag == other._quantFlag &&
                    this.GetTypedValue<string>(CultureInfo.CurrentCulture) == other.GetTypedValue<string>(CultureInfo.CurrentCulture) &&
                    this.GetTypedLowerValue<string>(CultureInfo.CurrentCulture) == other.GetTypedLowerValue<string>(CultureInfo.CurrentCulture) &&
                    this.GetTypedUpperValue<string>(CultureInfo.CurrentCulture) == other.GetTypedUpperValue<string>(CultureInfo.CurrentCulture) &&
                    this.InUse == other.InUse;
            }

            public override bool Equals(Object obj)
            {
                if (obj == null)
                    return false;

                QuantFlagSetting compareFlag = obj as QuantFlagSetting;
                if ((Object)compareFlag == null)
                    return false;

                return this.Equals(compareFlag);
            }

            public override int GetHashCode()
            {
                // Uses the same members as Equals. _quantFlag must be non-null, and each GetTyped
                // string must be non-null for GetHashCode to be called on it.
                return
                    _quantFlag.GetHashCode() ^
                    this.GetTypedValue<string>(CultureInfo.CurrentCulture).GetHashCode() ^
                    this.GetTypedLowerValue<string>(CultureInfo.CurrentCulture).GetHashCode() ^
                    this.GetTypedUpperValue<string>(CultureInfo.CurrentCulture).GetHashCode() ^
                    this.InUse.GetHashCode();
            }

            public override string ToString()
            {
                if (_quantFlag != null)
                {
                    // Range flags print both bounds, other flags print Value; a single-limit flag
                    // gives text such as "<flag text> - Value 5 [Use:True]".
                    if (_quantFlag.CalcBy == FlagType.Range)
                    {
                        return string.Format("{0} - Range {1} to {2} [Use:{3}]",
                            _quantFlag.ToString(),
                            this.GetTypedLowerValue<string>(CultureInfo.CurrentCulture),
                            this.GetTypedUpperValue<string>(CultureInfo.CurrentCulture),
                            InUse.ToString());
                    }
                    else
                    {
                        return string.Format("{0} - Value {1} [Use:{2}]",
                            _quantFlag.ToString(),
                            this.GetTypedValue<string>(CultureInfo.CurrentCulture),
                            InUse.ToString());
                    }
                }

                // Text for a setting built without a flag.
                return "Not Initialized";
            }
            #endregion

            #region Public and protected Methods

            /// <summary>
            /// Wrapper for SetObjectValue(). Sets the flag member to the corresponding supplied value and returns true if successful.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            /// <returns></returns>
            public void SetValue(Object value, IFormatProvider format)
            {
                // The general entry point: SetObjectValue converts value to the flag's Type or
                // throws, leaving _value unchanged in that case.
                _value = SetObjectValue(value, format);
            }

            /// <summary>
            /// Sets the value of the object to a given boolean.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            public void SetValue(bool value, IFormatProvider format)
            {
                _value = SetBoolValue(value, format);
            }

            /// <summary>
            /// Sets the value of the object to a given int.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            public void SetValue(int value, IFormatProvider format)
            {
                _value = SetIntValue(value, format);
            }

            /// <summary>
            /// Sets the value of the object to a given long.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            public void SetValue(long value, IFormatProvider format)
            {
                _value = SetLongValue(value, format);
            }

            /// <summary>
            /// Sets the value of the object to a given float.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            public void SetValue(float value, IFormatProvider format)
            {
                _value = SetFloatValue(value, format);
            }

            /// <summary>
            /// Sets the value of the object to a given double.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            public void SetValue(double value, IFormatProvider format)
            {
                _value = SetDoubleValue(value, format);
            }

            /// <summary>
            /// Sets the value of the object to a given decimal.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            public void SetValue(decimal value, IFormatProvider format)
            {
                _value = SetDecimalValue(value, format);
            }

            /// <summary>
            /// Sets the value of the object to a given string.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            public void SetValue(string value, IFormatProvider format)
            {
                // For a string flag, null or whitespace text is stored as an empty string. For
                // other types the text is parsed with format, and null throws
                // ArgumentNullException.
                _value = SetStringValue(value, format);
            }

            /// <summary>
            /// Sets the value of the object on level supplied to the given string value.
            /// </summary>
            /// <param name="level"></param>
            /// <param name="value"></param>
            /// <param name="format"></param>
            public void SetLevelValue(sbyte level, string value, IFormatProvider format)
            {
                // Remove and Add to replace value
                if (_flagValues.ContainsKey(level))
                {
                    // Removing before Add keeps Add from throwing on an existing level. The
                    // earlier entry, including any range, is replaced by a new FlagValue in which
                    // only Value is set.
                    _flagValues.Remove(level);
                }

                _flagValues.Add(level, new FlagValue { Value = SetStringValue(value, format) });
            }

            /// <summary>
            /// Attempts to set the range with the generic object lower and upper value settings.
            /// </summary>
            /// <param name="lowerValue"></param>
            /// <param name="upperValue"></param>
            /// <param name="format"></param>
            public void SetRange(Object lowerValue, Object upperValue, IFormatProvider format)
            {
                // Each bound is converted on its own; if the upper bound fails to convert, the
                // lower bound has already been stored.
                _lowerValue = SetObjectValue(lowerValue, format);
                _upperValue = SetObjectValue(upperValue, format);
            }

            /// <summary>
            /// Attempts to set the range with the supplied int values.
            /// </summary>
            /// <param name="lowerValue"></param>
            /// <param name="upperValue"></param>
            /// <param name="format"></param>
            public void SetRange(int lowerValue, int upperValue, IFormatProvider format)
            {
                // Int bounds are stored as given for an int flag and converted through
                // SetObjectValue otherwise; a double flag given 1 and 10 stores 1.0 and 10.0.
                _lowerValue = SetIntValue(lowerValue, format);
                _upperValue = SetIntValue(upperValue, format);
            }

            /// <summary>
            /// Attempts to set the range with the supplied long values.
            /// </summary>
            /// <param name="lowerValue"></param>
            /// <param name="upperValue"></param>
            /// <param name="format"></param>
            public void SetRange(long lowerValue, long upperValue, IFormatProvider format)
            {
                _lowerValue = SetLongValue(lowerValue, format);
                _upperValue = SetLongValue(upperValue, format);
            }


            /// <summary>
            /// Attempts to set the range with the supplied float values.
            /// </summary>
            /// <param name="lowerValue"></param>
            /// <param name="upperValue"></param>
            /// <param name="format"></param>
            public void SetRange(float lowerValue, float upperValue, IFormatProvider format)
            {
                _lowerValue = SetFloatValue(lowerValue, format);
                _upperValue = SetFloatValue(upperValue, format);
            }

            /// <summary>
            /// Attempts to set the range with the supplied double values.
            /// </summary>
            /// <param name="lowerValue"></param>
            /// <param name="upperValue"></param>
            /// <param name="format"></param>
            public void SetRange(double lowerValue, double upperValue, IFormatProvider format)
            {
                _lowerValue = SetDoubleValue(lowerValue, format);
                _upperValue = SetDoubleValue(upperValue, format);
            }

            /// <summary>
            /// Attempts to set the range with the supplied decimal values.
            /// </summary>
            /// <param name="lowerValue"></param>
            /// <param name="upperValue"></param>
            /// <param name="format"></param>
            public void SetRange(decimal lowerValue, decimal upperValue, IFormatProvider format)
            {
                _lowerValue = SetDecimalValue(lowerValue, format);
                _upperValue = SetDecimalValue(upperValue, format);
            }

            /// <summary>
            /// Attempts to set the range with the supplied string values.
            /// </summary>
            /// <param name="lowerValue"></param>
            /// <param name="upperValue"></param>
            /// <param name="format"></param>
            public void SetRange(string lowerValue, string upperValue, IFormatProvider format)
            {
                // Goes through SetObjectValue rather than SetStringValue: for a string flag the
                // text is still normalized by SetStringValue, but null throws
                // ArgumentNullException instead of becoming empty.
                _lowerValue = SetObjectValue(lowerValue, format);
                _upperValue = SetObjectValue(upperValue, format);
            }

            /// <summary>
            /// Sets the value of the object on level supplied to the given decimal lower and upper value.
            /// </summary>
            /// <param name="level"></param>
            /// <param name="lowerValue"></param>
            /// <param name="upperValue"></param>
            /// <param name="format"></param>
            public void SetLevelRange(sbyte level, decimal lowerValue, decimal upperValue, IFormatProvider format)
            {
                // Remove and Add to replace value.
                if (_flagValues.ContainsKey(level))
                {
                    _flagValues.Remove(level);
                }

                // Writes through the FlagValues property, which returns the same dictionary the
                // ContainsKey test used. Value is left null so the level carries only a range.
                FlagValues.Add(level, new FlagValue
                {
                    Value = null,
                    LowerValue = SetDecimalValue(lowerValue, format),
                    UpperValue = SetDecimalValue(upperValue, format)
                });
            }

            /// <summary>
            /// Sets the value of the object on level supplied to the given int lower and upper value.
            /// </summary>
            /// <param name="level"></param>
            /// <param name="lowerValue"></param>
            /// <param name="upperValue"></param>
            /// <param name="format"></param>
            public void SetLevelRange(sbyte level, int lowerValue, int upperValue, IFormatProvider format)
            {
                // Remove and Add to replace value.
                if (_flagValues.ContainsKey(level))
                {
                    _flagValues.Remove(level);
                }

                _flagValues.Add(level, new FlagValue
                {
                    Value = null,
                    LowerValue = SetIntValue(lowerValue, format),
                    UpperValue = SetIntValue(upperValue, format)
                });
            }

            /// <summary>
            /// Sets the value of the object on level supplied to the given string lower and upper value.
            /// </summary>
            /// <param name="level"></param>
            /// <param name="lowerValue"></param>
            /// <param name="upperValue"></param>
            /// <param name="format"></param>
            public void SetLevelRange(sbyte level, string lowerValue, string upperValue, IFormatProvider format)
            {
                // Remove and Add to replace value.
                if (_flagValues.ContainsKey(level))
                {
                    _flagValues.Remove(level);
                }

                _flagValues.Add(level, new FlagValue
                {
                    Value = null,
                    LowerValue = SetStringValue(lowerValue, format),
                    UpperValue = SetStringValue(upperValue, format)
                });
            }

            /// <summary>
            /// Removes the values of all possible flags on the level.
            /// </summary>
            public void RemoveLevels()
            {
                // Clears the per-level entries only; Value and the flag-wide range stay.
                _flagValues.Clear();
            }

            /// <summary>
            /// Clears the flag value of on the level supplied.
            /// </summary>
            public void RemoveValue()
            {
                // Clears the flag-wide limits but not the level entries. Afterwards the Value,
                // LowerValue and UpperValue property setters do nothing, so new limits must come
                // through SetValue or SetRange.
                _lowerValue = null;
                _upperValue = null;
                _value = null;
            }

            /// <summary>
            /// Returns the value of the object type to return. Supports primitive types and string.
            /// </summary>
            /// <typeparam name="T"></typeparam>
            /// <param name="format"></param>
            /// <returns></returns>
            public T GetTypedValue<T>(IFormatProvider format)
            {
                if (_quantFlag != null)
                {
                    // Conversion is left to ConversionHelper; without a flag, default(T) is
                    // returned, such as null for string or 0 for int.
                    return ConversionHelper.ConvertValueToType<T>(_value, format);
                }

                return default(T);
            }

            /// <summary>
            /// Returns the level value of the object type to return. Supports primitive types and string.
            /// </summary>
            /// <typeparam name="T"></typeparam>
            /// <param name="level"></param>
            /// <param name="format"></param>
            /// <returns></returns>
            public T GetTypedLevelValue<T>(int level, IFormatProvider format)
            {
                if (_quantFlag != null)
                {
                    // Indexes the dictionary directly, so a level with no entry throws
                    // KeyNotFoundException; test FlagValues.ContainsKey first when the level may
                    // be absent.
                    return ConversionHelper.ConvertValueToType<T>(_flagValues[level].Value, format);
                }

                return default(T);
            }

            /// <summary>
            /// Returns the lower value of the object type to return. Supports primitive types and string.
            /// </summary>
            /// <typeparam name="T"></typeparam>
            /// <param name="format"></param>
            /// <returns></returns>
            public T GetTypedLowerValue<T>(IFormatProvider format)
            {
                if (_quantFlag != null)
                {
                    // Returns the converted lower bound, which is null for non-range flags until
                    // SetRange stores one.
                    return ConversionHelper.ConvertValueToType<T>(_lowerValue, format);
                }

                return default(T);
            }

            /// <summary>
            /// Returns the lower level value of the object type to return. Supports primitive types and string.
            /// </summary>
            /// <typeparam name="T"></typeparam>
            /// <param name="level"></param>
            /// <param name="format"></param>
            /// <returns></returns>
            public T GetTypedLevelLowerValue<T>(int level, IFormatProvider format)
            {
                if (_quantFlag != null)
                {
                    // Same direct indexing as GetTypedLevelValue: a missing level throws
                    // KeyNotFoundException.
                    return ConversionHelper.ConvertValueToType<T>(_flagValues[level].LowerValue, format);
                }

                return default(T);
            }

            /// <summary>
            /// Returns the upper value of the object type to return. Supports primitive types and string.
            /// </summary>
            /// <typeparam name="T"></typeparam>
            /// <param name="format"></param>
            /// <returns></returns>
            public T GetTypedUpperValue<T>(IFormatProvider format)
            {
                if (_quantFlag != null)
                {
                    return ConversionHelper.ConvertValueToType<T>(_upperValue, format);
                }

                return default(T);
            }

            /// <summary>
            /// Returns the level upper range value of the object type to return. Supports primitive types and string.
            /// </summary>
            /// <typeparam name="T"></typeparam>
            /// <param name="level"></param>
            /// <param name="format"></param>
            /// <returns></returns>
            public T GetTypedLevelUpperValue<T>(int level, IFormatProvider format)
            {
                if (_quantFlag != null)
                {
                    // Same direct indexing as GetTypedLevelValue: a missing level throws
                    // KeyNotFoundException.
                    return ConversionHelper.ConvertValueToType<T>(_flagValues[level].UpperValue, format);
                }

                return default(T);
            }

            /// <summary>
            /// Returns the formatted value of the value parameter supplied as a string (supports primitive types only).
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            /// <returns></returns>
            public string GetFormattedValue(Object value, IFormatProvider format)
            {
                string formattedValue = string.Empty;
                // Null values and types outside IsValidFlagType give an empty string, which
                // GetMessage treats as missing data.
                if (value != null && QuantFlag.IsValidFlagType(value.GetType()))
                {
                    Type type = value.GetType();

                    // if decimal types, dynamic decimal place formatting using min/max decimal parameters
                    if (type.IsFloatingPointNumericType())
                    {
                        if (type == typeof(double))
                        {
                            // DecimalPlaces and MinDecimalPlaces, which falls back to
                            // DecimalPlaces when unset, are passed to FormatHelper, which builds
                            // the text. This path reads QuantFlag, so the setting must have a
                            // flag.
                            formattedValue = FormatHelper.GetFormattingStringForDPs(
                                format, (double)value, this.QuantFlag.DecimalPlaces, this.QuantFlag.MinDecimalPlaces);
                        }
                        else if (type == typeof(float))
                        {
                            // float is widened to double and then formatted the same way as a
                            // double.
                            formattedValue = FormatHelper.GetFormattingStringForDPs(
                                format, (double)(float)value, this.QuantFlag.DecimalPlaces, this.QuantFlag.MinDecimalPlaces);
                        }
                        else if (type == typeof(decimal))
                        {
                            formattedValue = FormatHelper.GetFormattingStringForDPs(
                                format, (decimal)value, this.QuantFlag.DecimalPlaces, this.QuantFlag.MinDecimalPlaces);
                        }
                    }
                    // just convert to string if not dec place formatting required
                    else
                    {
                        // int, long, bool and string go through Convert.ToString with the caller's
                        // format provider; 1500 becomes "1500" and true becomes "True".
                        formattedValue = Convert.ToString(value, format);
                    }
                }
                return formattedValue;
            }
            #endregion

            #region Protected Methods

            /// <summary>
            /// Copy method used by several other methods.
            /// </summary>
            /// <param name="rhs"></param>
            protected void Copy(QuantFlagSetting rhs)
            {
                this.InUse = rhs.InUse;
                // A new QuantFlag is built from rhs's, so rhs._quantFlag must be non-null and the
                // copy does not share the flag.
                this._quantFlag = new QuantFlag(rhs._quantFlag);
                this._value = rhs._value == null ? null : Convert.ChangeType(rhs._value, rhs._value.GetType());
                this._lowerValue = rhs._lowerValue == null ? null : Convert.ChangeType(rhs._lowerValue, rhs._lowerValue.GetType());
                this._upperValue = rhs._upperValue == null ? null : Convert.ChangeType(rhs._upperValue, rhs._upperValue.GetType());
                // A new dictionary holding rhs's entries; _flagValues is non-null afterwards
                // whether or not rhs had levels.
                if (rhs.FlagValues != null && rhs.FlagValues.Count > 0)
                {
                    _flagValues = new Dictionary<int, FlagValue>(rhs.FlagValues);
                }
                else
                {
                    _flagValues = new Dictionary<int, FlagValue>();
                }
                return;
            }
            #endregion

            #region Private Methods

            /// <summary>
            /// Initializes the flag value after checking to ensure the QuantFlag object has been assigned.
            /// </summary>
            private void InitializeFlagValue()
            {
                // Decides which limits start with a default instance from the flag's Type and
                // CalcBy; that choice decides which property setters can later replace a value.
                InUse = false;
                if (_quantFlag == null)
                {
                    _value = null;
                    _lowerValue = null;
                    _upperValue = null;
                }
                else if (_quantFlag.Type == typeof(string))
                {
                    // String flags are tested before CalcBy, so a string flag never gets range
                    // values even if CalcBy is Range. Value starts empty rather than null, so the
                    // Value setter can replace it.
                    _value = string.Empty;
                    _lowerValue = null;
                    _upperValue = null;
                }
                else if (_quantFlag.CalcBy == FlagType.Range)
                {
                    // For a Range flag of type double, both bounds start as 0.0 from
                    // Activator.CreateInstance, which lets the LowerValue and UpperValue setters
                    // replace them later; Value stays null, so the Value setter does nothing.
                    _value = null;
                    // Only initializes range if supported primitive type.
                    _lowerValue = QuantFlag.IsValidFlagType(_quantFlag.Type) ? Activator.CreateInstance(_quantFlag.Type) : null;
                    _upperValue = QuantFlag.IsValidFlagType(_quantFlag.Type) ? Activator.CreateInstance(_quantFlag.Type) : null;
                }
                else
                {
                    // Single-limit flags of a supported type start with that type's default, such
                    // as 0 for int; an unsupported Type such as the default object leaves Value
                    // null.
                    _value = QuantFlag.IsValidFlagType(_quantFlag.Type) ? Activator.CreateInstance(_quantFlag.Type) : null;
                    _lowerValue = null;
                    _upperValue = null;
                }

                // An existing dictionary is kept, so running this again does not drop level
                // entries.
                if (_flagValues == null)
                {
                    _flagValues = new Dictionary<int, FlagValue>();
                }
            }

            /// <summary>
            /// Sets the value of the object to the given object type.
            /// Object must be one of primitive types or string.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            /// <returns></returns>
            private Object SetObjectValue(Object value, IFormatProvider format)
            {
                // Both checks come before any conversion. SetStringValue with null text reaches
                // the second one for flags that are not string flags.
                if (_quantFlag == null)
                {
                    throw new InvalidOperationException("Quant Flags Object not initialized");
                }
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                // Dispatch on the flag's Type: the input is converted with the matching Convert
                // method and handed to the typed helper, which now sees a matching type and
                // returns it, so the mutual calls stop after one round. Exceptions from Convert,
                // such as FormatException or OverflowException, reach the caller. An int flag
                // given "12" under the invariant culture stores 12.
                if (_quantFlag.Type == typeof(bool))
                {
                    return SetBoolValue(Convert.ToBoolean(value, format), format);
                }
                else if (_quantFlag.Type == typeof(int))
                {
                    return SetIntValue(Convert.ToInt32(value, format), format);
                }
                else if (_quantFlag.Type == typeof(long))
                {
                    return SetLongValue(Convert.ToInt64(value, format), format);
                }
                else if (_quantFlag.Type == typeof(float))
                {
                    // There is no direct float conversion here: the value goes through double and
                    // is narrowed, so a double beyond float's range becomes infinity.
                    return SetFloatValue((float)Convert.ToDouble(value, format), format);
                }
                else if (_quantFlag.Type == typeof(double))
                {
                    return SetDoubleValue(Convert.ToDouble(value, format), format);
                }
                else if (_quantFlag.Type == typeof(decimal))
                {
                    return SetDecimalValue(Convert.ToDecimal(value, format), format);
                }
                else if (_quantFlag.Type == typeof(string))
                {
                    return SetStringValue(Convert.ToString(value, format), format);
                }
                // Any Type outside the seven supported ones, such as the default object, throws
                // NotSupportedException carrying the type name.
                throw new NotSupportedException(_quantFlag.Type.ToString());
            }

            /// <summary>
            /// Sets the value of the object to the given boolean value.
            /// Object must be one of primitive types or string.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            /// <returns></returns>
            private Object SetBoolValue(bool value, IFormatProvider format)
            {
                // Stored as given for a bool flag; otherwise SetObjectValue converts it, so true
                // becomes 1 for an int flag.
                if (_quantFlag.Type == typeof(bool))
                {
                    return value;
                }
                return SetObjectValue(value, format);
            }

            /// <summary>
            /// Sets the value of the object to the given int value.
            /// Object must be one of primitive types or string.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            /// <returns></returns>
            private Object SetIntValue(int value, IFormatProvider format)
            {
                // Stored as given for an int flag; for a string flag 7 becomes "7" through
                // Convert.ToString and SetStringValue.
                if (_quantFlag.Type == typeof(int))
                {
                    return value;
                }
                return SetObjectValue(value, format);
            }

            /// <summary>
            /// Sets the value of the object to the given long value.
            /// Object must be one of primitive types or string.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            /// <returns></returns>
            private Object SetLongValue(long value, IFormatProvider format)
            {
                // Stored as given for a long flag; otherwise converted, and a value outside int's
                // range throws OverflowException for an int flag.
                if (_quantFlag.Type == typeof(long))
                {
                    return value;
                }
                return SetObjectValue(value, format);
            }

            /// <summary>
            /// Sets the value of the object to the given float value.
            /// Object must be one of primitive types or string.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            /// <returns></returns>
            private Object SetFloatValue(float value, IFormatProvider format)
            {
                // Stored as given for a float flag; otherwise converted, going through double and
                // back for types that need it.
                if (_quantFlag.Type == typeof(float))
                {
                    return value;
                }
                return SetObjectValue(value, format);
            }

            /// <summary>
            /// Sets the value of the object to the given double value.
            /// Object must be one of primitive types or string.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            /// <returns></returns>
            private Object SetDoubleValue(double value, IFormatProvider format)
            {
                // Stored as given for a double flag; for an int flag Convert.ToInt32 rounds to the
                // nearest integer, so 2.5 becomes 2 and 3.5 becomes 4.
                if (_quantFlag.Type == typeof(double))
                {
                    return value;
                }
                return SetObjectValue(value, format);
            }

            /// <summary>
            /// Sets the value of the object to the given decimal value.
            /// Object must be one of primitive types or string.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            /// <returns></returns>
            private Object SetDecimalValue(decimal value, IFormatProvider format)
            {
                if (_quantFlag.Type == typeof(decimal))
                {
                    return value;
                }
                return SetObjectValue(value, format);

            }

            /// <summary>
            /// Sets the value of the object to the given string value.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="format"></param>
            /// <returns></returns>
            private Object SetStringValue(string value, IFormatProvider format)
            {
                if (_quantFlag.Type == typeof(string))
                {
                    // protect from illegal string values by ensuring non-null
                    return (string.IsNullOrWhiteSpace(value)) ? string.Empty : value;
                }
                // Other flag types parse the text with format through SetObjectValue; null throws
                // ArgumentNullException there.
                return SetObjectValue(value, format);
            }
            #endregion
        } //class QuantFlagSetting


        /// <summary>
        /// Named collection of QuantFlagSettings with at most one entry per flag name, that is, per
        /// FlagID. AddFlagSetting replaces any earlier entry for the same flag, lookups go by name,
        /// and the copy constructor rebuilds every setting so the copy shares none with the source.
        /// </summary>
        public class QuantFlagSettings : IEquatable<QuantFlagSettings>
        {
            /// <summary>
            /// Keyed by QuantFlag.Name, the text of the flag's FlagID.
            /// </summary>
            private Dictionary<string, QuantFlagSetting> _flagSettings;

            #region Public Constructors, Properties, Methods, and Operators

            /// <summary>
            /// Default constructor.
            /// </summary>
            public QuantFlagSettings()
            {
                InitializeData();
            }

            /// <summary>
            /// Constructor with a supplied name.
            /// </summary>
            /// <param name="name"></param>
            public QuantFlagSettings(string name)
            {
                InitializeData();
                // Runs after InitializeData, so it replaces the empty default name.
                this.Name = name;
            }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="rhs"></param>
            public QuantFlagSettings(QuantFlagSettings rhs)
            {
                Copy(rhs);
            }

            /// <summary>
            /// Name for settings.
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Flags.
            /// </summary>
            public List<QuantFlagSetting> Flags
            {
                // A new list on each access, in the dictionary's enumeration order; adding to the
                // list does not add a setting.
                get { return _flagSettings.Values.ToList<QuantFlagSetting>(); }
            }

            #endregion

            #region Operators

            public static bool operator ==(QuantFlagSettings flag1, QuantFlagSettings flag2)
            {
                if (((object)flag1 == null) || ((object)flag2 == null))
                    return Object.Equals(flag1, flag2);

                return flag1.Equals(flag2);
            }

            public static bool operator !=(QuantFlagSettings flag1, QuantFlagSettings flag2)
            {
                if (flag1 == null || flag2 == null)
                    return !Object.Equals(flag1, flag2);

                return !(flag1.Equals(flag2));
            }

            #endregion

            #region Interface declaration for IEquatable
            public bool Equals(QuantFlagSettings other)
            {
                if (this.Name != other.Name)
                    return false;

                if (_flagSettings.Count != other._flagSettings.Count)
                    return false;

                // Entries are paired by their position in each dictionary's enumeration rather
                // than looked up by key, so the result depends on enumeration order as well as
                // content.
                for (int i = 0; i < _flagSettings.Count; i++)
                {
                    KeyValuePair<string, QuantFlagSetting>? thisItem = _flagSettings.ElementAt(i);
                    KeyValuePair<string, QuantFlagSetting>? otherItem = other._flagSettings.ElementAt(i);

                    // The setting comparison uses QuantFlagSetting's != operator, which compares
                    // flag, limits and InUse by value.
                    if (thisItem.Value.Key != otherItem.Value.Key ||
                        thisItem.Value.Value != otherItem.Value.Value)
                        return false;

                    //by level setting individual values
                    if (thisItem.Value.Value.QuantFlag.ByLevel)
                    {
                        // Level entries are compared only for ByLevel flags, because
                        // QuantFlagSetting.Equals ignores them. The counts must match, and each of
                        // this side's levels must exist on the other side and be Equal to it.
                        if (thisItem.Value.Value.FlagValues.Values.Count != otherItem.Value.Value.FlagValues.Count)
                            return false;

                        foreach (var thisKVP in thisItem.Value.Value.FlagValues)
                        {
                            if (otherItem.Value.Value.FlagValues.Keys.Contains(thisKVP.Key))
                            {
                                if (!thisKVP.Value.Equals(otherItem.Value.Value.FlagValues[thisKVP.Key]))
                                    return false;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                return true;
            }

            public override bool Equals(Object obj)
            {
                if (obj == null)
                    return false;

                QuantFlagSettings compareFlag = obj as QuantFlagSettings;
                if ((Object)compareFlag == null)
                    return false;

                return this.Equals(compareFlag);
            }

            public override int GetHashCode()
            {
                // XOR does not depend on order, so the hash is the same whatever the enumeration
                // order; Name must be non-null.
                int result = this.Name.GetHashCode();
                foreach (var item in _flagSettings)
                {
                    result ^= item.Key.GetHashCode();
                    result ^= item.Value.GetHashCode();
                }
                return result;
            }

            public override string ToString()
            {
                // Gives text such as Name="Default", Flags set=3.
                return string.Format("Name=\"{0}\", Flags set={1}", Name, _flagSettings.Count);
            }
            #endregion

            #region Public and protected Methods

            /// <summary>
            /// Add/update a flag setting independent of usage state.
            /// </summary>
            /// <param name="flagSetting"></param>
            public void AddFlagSetting(QuantFlagSetting flagSetting)
            {
                // The key comes from the flag's name, so the setting and its QuantFlag must be
                // non-null. The setting is stored by reference, not copied.
                if (_flagSettings.ContainsKey(flagSetting.QuantFlag.Name))
                {
                    _flagSettings.Remove(flagSetting.QuantFlag.Name);
                }

                _flagSettings.Add(flagSetting.QuantFlag.Name, flagSetting);
            }

            /// <summary>
            /// Returns true if named flag setting exists.
            /// </summary>
            /// <param name="flagName"></param>
            /// <returns></returns>
            public bool HasFlagSetting(string flagName)
            {
                return _flagSettings.ContainsKey(flagName);
            }

            /// <summary>
            /// Gets the named flag settings which may be null if it doesn't exist.
            /// </summary>
            /// <param name="flagName"></param>
            /// <returns></returns>
            public QuantFlagSetting GetFlagSetting(string flagName)
            {
                // Returns the stored instance itself, so changes to it alter this collection's
                // setting.
                if (_flagSettings.ContainsKey(flagName))
                {
                    return _flagSettings[flagName];
                }
                return null;
            }

            /// <summary>
            /// Removes the named flag setting, if it exists, and returns its value.
            /// </summary>
            /// <param name="flagName"></param>
            /// <returns></returns>
            public QuantFlagSetting RemoveFlagSetting(string flagName)
            {
                // Returns null when nothing is stored under the name, and the removed instance
                // otherwise.
                QuantFlagSetting setting = null;
                if (_flagSettings.ContainsKey(flagName))
                {
                    setting = _flagSettings[flagName];
                    _flagSettings.Remove(flagName);
                }
                return setting;
            }

            /// <summary>
            /// Copy method used by several other methods to assist copy constructor.
            /// </summary>
            /// <param name="rhs"></param>
            protected void Copy(QuantFlagSettings rhs)
            {
                // Each entry is rebuilt by QuantFlagSetting's copy constructor and keyed by the
                // source flag's name; the copy's flag has the same ID, so the keys match.
                _flagSettings = new Dictionary<string, QuantFlagSetting>();
                foreach (QuantFlagSetting item in rhs._flagSettings.Values)
                {
                    _flagSettings.Add(item.QuantFlag.Name, new QuantFlagSetting(item));
                }
                this.Name = rhs.Name;
            }
            #endregion

            #region Private Methods
            /// <summary>
            /// Initializes member data.
            /// </summary>
            private void InitializeData()
            {
                // A fresh, empty dictionary and an empty name; the copy constructor skips this
                // because Copy assigns both.
                _flagSettings = new Dictionary<string, QuantFlagSetting>();
                this.Name = string.Empty;
            }
            #endregion
        }
        #endregion

        #region Resource Data

        /// <summary>
        /// Resolves Insight resource names to localized text and numeric IDs. The private constants
        /// are name suffixes; InsightRCtoSTR and InsightRCtoID add InsightObjectResourcePrefix,
        /// read the string from the assembly's ResourceManager and pass it to Tool. The public
        /// static fields are filled once, in declaration order, when the class is first used.
        /// </summary>
        internal static class InsightResource
        {
            /// <summary>
            /// Suffixes passed to InsightRCtoID or InsightRCtoSTR by the fields below; each one
            /// must name an existing resource once the prefix is added.
            /// </summary>
            private const string EvaluationGroup = "EvaluationGroup";
            private const string HiddenCompoundsSection = "HiddenCompoundsSection";
            private const string ReviewStatusSection = "ReviewStatusSection";
            private const string FlagConditionSection = "FlagConditionSection";
            private const string SampleInformationSection = "SampleInformationSection";
            private const string FlagResultGroupSection = "FlagResultGroupSection";
            private const string ScreeningParametersSection = "ScreeningParametersSection";
            private const string QualitativeSection = "QualitativeSection";
            private const string DeconvolutionParametersSection = "DeconvolutionParametersSection";
            private const string ChangeParam = "ChangeParam";
            private const string SampleTypeParam = "SampleTypeParam";
            private const string Algorithm = "Algorithm";
            private const string ExcludePrecursor = "ExcludePrecursor";
            private const string Fill = "Fill";
            private const string FillInRangeOnly = "FillInRangeOnly";
            private const string MinCentroidsToMatch = "MinCentroidsToMatch";
            private const string MaxCentroidsToMiss = "MaxCentroidsToMiss";
            private const string MassPower = "MassPower";
            private const string IntensityPower = "IntensityPower";
            private const string ScoringMode = "ScoringMode";
            private const string AlgorithmLabSolutions = "AlgorithmLabSolutions";
            private const string AlgorithmInsight = "AlgorithmInsight";
            private const string ScoringModeNormal = "ScoringModeNormal";
            private const string ScoringModeBothAverage = "ScoringModeBothAverage";
            private const string ScoringModeBothBest = "ScoringModeBothBest";
            private const string Off = "Off";
            private const string On = "On";
            private const string SelectedSamples = "SelectedSamples";
            private const string MatrixSpikeGroup = "MatrixSpikeGroup";
            private const string NotSet = "NotSet";
            private const string ScreeningFile = "ScreeningFile";
            private const string UseCompoundTable = "UseCompoundTable";
            private const string DefaultMzTol = "DefaultMzTol";
            private const string DefaultRtTol = "DefaultRtTol";
            private const string DefaultRITol = "DefaultRITol";
            private const string IonsAboveBasePeakPercent = "IonsAboveBasePeakPercent";
            private const string ApplyCompoundScreening = "ApplyCompoundScreening";
            private const string ApplyLibrarySearch = "ApplyLibrarySearch";
            private const string KeepAddedManualResults = "KeepAddedManualResults";
            private const string PerformProcWhenResultsManuallyAdded = "PerformProcWhenResultsManuallyAdded";
            private const string MaximumPenalty = "MaximumPenalty";
            private const string PenaltyToUseIfNoRIInLibrary = "PenaltyToUseIfNoRIInLibrary";
            private const string LevelFactor = "LevelFactor";
            private const string RIWindow = "RIWindow";
            private const string LevelFactorTypeVeryLow = "LevelFactorTypeVeryLow";
            private const string LevelFactorTypeLow = "LevelFactorTypeLow";
            private const string LevelFactorTypeMedium = "LevelFactorTypeMedium";
            private const string LevelFactorTypeHigh = "LevelFactorTypeHigh";
            private const string LevelFactorTypeVeryHigh = "LevelFactorTypeVeryHigh";
            private const string MinimumScore = "MinimumScore";
            private const string LibraryHitOrder = "LibraryHitOrder";
            private const string LibraryHitOrderTypeSimilarity = "LibraryHitOrderTypeSimilarity";
            private const string LibraryHitOrderTypeScore = "LibraryHitOrderTypeScore";
            private const string DefaultPreferredCompoundName = "DefaultPreferredCompoundName";
            private const string TargetName = "TargetName";
            private const string LibCompoundName = "libcompoundname";
            private const string EnableDeconvolution = "EnableDeconvolution";
            private const string DeconvType = "DeconvType";
            private const string ComponentWidth = "ComponentWidth";
            private const string OmitMz = "OmitMz";
            private const string AdjacentPeakNum = "AdjacentPeakNum";
            private const string ResolutionLevel = "ResolutionLevel";
            private const string SensitivityLevel = "SensitivityLevel";
            private const string ShapeRequirementsLevel = "ShapeRequirementsLevel";
            private const string DeconvSpecScoreThreshold = "DeconvSpecScoreThreshold";
            private const string ResponseThreshold = "ResponseThreshold";
            private const string SnFilter = "SnFilter";
            private const string StartMass = "StartMass";
            private const string EndMass = "EndMass";
            private const string StartRT = "StartRT";
            private const string EndRT = "EndRT";
            private const string WidthIntensityThreshold = "WidthIntensityThreshold";
            private const string PeakWidthThreshold = "PeakWidthThreshold";
            private const string SharpnessThreshold = "SharpnessThreshold";
            private const string MinModelPeaks = "MinModelPeaks";
            private const string ModelPeakSharpnessThreshold = "ModelPeakSharpnessThreshold";
            private const string OtherComponentThreshold = "OtherComponentThreshold";
            private const string InitialSelectedModelPeakIndex = "InitialSelectedModelPeakIndex";
            private const string DeconvolutionTypeNone = "DeconvolutionTypeNone";
            private const string DeconvolutionTypePeakIDEA = "DeconvolutionTypePeakIDEA";
            private const string LevelTypeLow = "LevelTypeLow";
            private const string LevelTypeMedium = "LevelTypeMedium";
            private const string LevelTypeHigh = "LevelTypeHigh";
            private const string BlankAuditTrailContent = "BlankAuditTrailContent";
            private const string AddedContent = "AddedContent";
            private const string DeletedContent = "DeletedContent";
            private const string ChangedContent = "ChangedContent";
            private const string SampleTypeUnknownContent = "SampleTypeUnknown";
            private const string SampleTypeControlContent = "SampleTypeControl";
            private const string SampleTypeCCContent = "SampleTypeCC";
            private const string SampleTypeMatrixSpikeContent = "SampleTypeMatrixSpike";
            private const string SampleTypeMatrixSpikeDupContent = "SampleTypeMatrixSpikeDup";
            private const string SampleTypeMatrixBlankContent = "SampleTypeMatrixBlank";

            /// <summary>
            /// Any exception from the lookup or from Tool.RCtoSTR is logged at verbose level and
            /// becomes an empty string, so GetMessage returns empty text instead of failing when a
            /// lookup throws.
            /// </summary>
            public static string InsightRCtoSTR(string res)
            {
                try
                {
                    return Calvetix.LabSolutions.IO.Generic.Tool.RCtoSTR(Calvetix.LabSolutions.IO.Properties.Resources.ResourceManager.GetString(InsightObjectResourcePrefix + res));
                }
                catch (Exception ex)
                {
                    IoModuleLogger.Verbose($"InsightRCtoSTR: Invalid resource name: {res}. Reason: {ex.Message}.");
                    return string.Empty;
                }
            }
            /// <summary>
            /// Same handling as InsightRCtoSTR, but a failing lookup yields 0.
            /// </summary>
            public static uint InsightRCtoID(string res)
            {
                try
                {
                    return Calvetix.LabSolutions.IO.Generic.Tool.RCtoID(Calvetix.LabSolutions.IO.Properties.Resources.ResourceManager.GetString(InsightObjectResourcePrefix + res));
                }
                catch (Exception ex)
                {
                    IoModuleLogger.Verbose($"InsightRCtoID: Invalid resource name: {res}. Reason: {ex.Message}.");
                    return 0U;
                }
            }

            /// <summary>
            /// Read straight from Resources and passed to Tool.RCtoID without the prefix and
            /// without a try/catch; an exception here is thrown from the static initializer and
            /// surfaces as TypeInitializationException on first use of the class.
            /// </summary>
            public static readonly uint DataViewParametersGroupId = Calvetix.LabSolutions.IO.Generic.Tool.RCtoID(Calvetix.LabSolutions.IO.Properties.Resources.IDS_GLB_PROCMETHOD_DATAVIEWGROUP);

            /// <summary>
            /// A prefixed lookup; a failing name gives 0 rather than an exception.
            /// </summary>
            public static readonly uint EvaluationGroupId = InsightRCtoID(EvaluationGroup);

            public static readonly uint PropertiesGroupId = Calvetix.LabSolutions.IO.Generic.Tool.RCtoID(Calvetix.LabSolutions.IO.Properties.Resources.IDS_GLB_PROP);

            public static readonly uint QualitativeParametersGroupId = Calvetix.LabSolutions.IO.Generic.Tool.RCtoID(Calvetix.LabSolutions.IO.Properties.Resources.IDS_GLB_PROCMETHOD_QUALIFGROUP);

            public static readonly uint HiddenCompoundsSectionId = InsightRCtoID(HiddenCompoundsSection);

            public static readonly uint ReviewStatusSectionId = InsightRCtoID(ReviewStatusSection);

            public static readonly uint FlagConditionSectionId = InsightRCtoID(FlagConditionSection);

            public static readonly uint SampleInformationSectionId = InsightRCtoID(SampleInformationSection);

            public static readonly uint FlagResultGroupSectionId = InsightRCtoID(FlagResultGroupSection);

            /// <summary>
            /// Like DataViewParametersGroupId, these Resources-backed IDs bypass InsightRCtoID and
            /// its error handling.
            /// </summary>
            public static readonly uint MSnLibrarySearchParametersSectionId = Calvetix.LabSolutions.IO.Generic.Tool.RCtoID(Calvetix.LabSolutions.IO.Properties.Resources.IDS_GLB_MASS_PROCMETHOD_MLBPARAMSECTION);

            public static readonly uint LibrarySearchParametersSectionId = Calvetix.LabSolutions.IO.Generic.Tool.RCtoID(Calvetix.LabSolutions.IO.Properties.Resources.IDS_GLB_MASS_PROCMETHOD_LIBPARAMSECTION);

            public static readonly uint DataSetSectionId = Calvetix.LabSolutions.IO.Generic.Tool.RCtoID(Calvetix.LabSolutions.IO.Properties.Resources.PROCFILEOBJECT_DATASET);

            public static readonly uint ScreeningParametersSectionId = InsightRCtoID(ScreeningParametersSection);

            public static readonly uint QualitativeSectionId = InsightRCtoID(QualitativeSection);

            public static readonly uint DeconvolutionParametersSectionId = InsightRCtoID(DeconvolutionParametersSection);

            public static readonly uint ChangeParamId = InsightRCtoID(ChangeParam);

            public static readonly uint SampleTypeParamId = InsightRCtoID(SampleTypeParam);

            public static readonly uint AlgorithmId = InsightRCtoID(Algorithm);

            public static readonly uint ExcludePrecursorId = InsightRCtoID(ExcludePrecursor);

            public static readonly uint FillId = InsightRCtoID(Fill);

            public static readonly uint FillInRangeOnlyId = InsightRCtoID(FillInRangeOnly);

            public static readonly uint MinCentroidsToMatchId = InsightRCtoID(MinCentroidsToMatch);

            public static readonly uint MaxCentroidsToMissId = InsightRCtoID(MaxCentroidsToMiss);

            public static readonly uint MassPowerId = InsightRCtoID(MassPower);

            public static readonly uint IntensityPowerId = InsightRCtoID(IntensityPower);

            public static readonly uint ScoringModeId = InsightRCtoID(ScoringMode);

            public static readonly uint SelectedSamplesId = InsightRCtoID(SelectedSamples);

            public static readonly uint MatrixSpikeGroupId = InsightRCtoID(MatrixSpikeGroup);

            public static readonly uint ScreeningFileId = InsightRCtoID(ScreeningFile);

            public static readonly uint UseCompoundTableId = InsightRCtoID(UseCompoundTable);

            public static readonly uint DefaultMzTolId = InsightRCtoID(DefaultMzTol);

            public static readonly uint DefaultRtTolId = InsightRCtoID(DefaultRtTol);

            public static readonly uint DefaultRITolId = InsightRCtoID(DefaultRITol);

            public static readonly uint IonsAboveBasePeakPercentId = InsightRCtoID(IonsAboveBasePeakPercent);

            public static readonly uint ApplyCompoundScreeningId = InsightRCtoID(ApplyCompoundScreening);

            public static readonly uint ApplyLibrarySearchId = InsightRCtoID(ApplyLibrarySearch);

            public static readonly uint KeepAddedManualResultsId = InsightRCtoID(KeepAddedManualResults);

            public static readonly uint PerformProcWhenResultsManuallyAddedId = InsightRCtoID(PerformProcWhenResultsManuallyAdded);

            public static readonly uint MaximumPenaltyId = InsightRCtoID(MaximumPenalty);

            public static readonly uint PenaltyToUseIfNoRIInLibraryId = InsightRCtoID(PenaltyToUseIfNoRIInLibrary);

            public static readonly uint LevelFactorId = InsightRCtoID(LevelFactor);

            public static readonly uint RIWindowId = InsightRCtoID(RIWindow);

            public static readonly uint MinimumScoreId = InsightRCtoID(MinimumScore);

            public static readonly uint LibraryHitOrderId = InsightRCtoID(LibraryHitOrder);

            public static readonly uint DefaultPreferredCompoundNameId = InsightRCtoID(DefaultPreferredCompoundName);

            public static readonly uint EnableDeconvolutionId = InsightRCtoID(EnableDeconvolution);

            public static readonly uint DeconvTypeId = InsightRCtoID(DeconvType);

            public static readonly uint ComponentWidthId = InsightRCtoID(ComponentWidth);

            public static readonly uint OmitMzId = InsightRCtoID(OmitMz);

            public static readonly uint AdjacentPeakNumId = InsightRCtoID(AdjacentPeakNum);

            public static readonly uint ResolutionLevelId = InsightRCtoID(ResolutionLevel);

            public static readonly uint SensitivityLevelId = InsightRCtoID(SensitivityLevel);

            public static readonly uint ShapeRequirementsLevelId = InsightRCtoID(ShapeRequirementsLevel);

            public static readonly uint DeconvSpecScoreThresholdId = InsightRCtoID(DeconvSpecScoreThreshold);

            public static readonly uint ResponseThresholdId = InsightRCtoID(ResponseThreshold);

            public static readonly uint SnFilterId = InsightRCtoID(SnFilter);

            public static readonly uint StartMassId = InsightRCtoID(StartMass);

            public static readonly uint EndMassId = InsightRCtoID(EndMass);

            public static readonly uint StartRTId = InsightRCtoID(StartRT);

            public static readonly uint EndRTId = InsightRCtoID(EndRT);

            public static readonly uint WidthIntensityThresholdId = InsightRCtoID(WidthIntensityThreshold);

            public static readonly uint PeakWidthThresholdId = InsightRCtoID(PeakWidthThreshold);

            public static readonly uint SharpnessThresholdId = InsightRCtoID(SharpnessThreshold);

            public static readonly uint MinModelPeaksId = InsightRCtoID(MinModelPeaks);

            public static readonly uint ModelPeakSharpnessThresholdId = InsightRCtoID(ModelPeakSharpnessThreshold);

            public static readonly uint OtherComponentThresholdId = InsightRCtoID(OtherComponentThreshold);

            public static readonly uint InitialSelectedModelPeakIndexId = InsightRCtoID(InitialSelectedModelPeakIndex);

            /// <summary>
            /// Strings are resolved once, at type initialization, under the UI culture in effect
            /// then; later culture changes do not update them.
            /// </summary>
            public static readonly string BlankAuditTrailContentsString = InsightRCtoSTR(BlankAuditTrailContent);

            public static readonly string AddedContentString = InsightRCtoSTR(AddedContent);

            public static readonly string DeletedContentString = InsightRCtoSTR(DeletedContent);

            public static readonly string ChangedContentString = InsightRCtoSTR(ChangedContent);

            public static readonly string SampleTypeUnknownContentString = InsightRCtoSTR(SampleTypeUnknownContent);

            public static readonly string SampleTypeControlContentString = InsightRCtoSTR(SampleTypeControlContent);

            public static readonly string SampleTypeCCContentString = InsightRCtoSTR(SampleTypeCCContent);

            public static readonly string SampleTypeMatrixSpikeContentString = InsightRCtoSTR(SampleTypeMatrixSpikeContent);

            public static readonly string SampleTypeMatrixSpikeDupContentString = InsightRCtoSTR(SampleTypeMatrixSpikeDupContent);

            public static readonly string SampleTypeMatrixBlankContentString = InsightRCtoSTR(SampleTypeMatrixBlankContent);

            public static readonly string OffString = InsightRCtoSTR(Off);

            public static readonly string OnString = InsightRCtoSTR(On);

            public static readonly string AlgorithmLabSolutionsString = InsightRCtoSTR(AlgorithmLabSolutions);

            public static readonly string AlgorithmInsightString = InsightRCtoSTR(AlgorithmInsight);

            public static readonly string ScoringModeNormalString = InsightRCtoSTR(ScoringModeNormal);

            public static readonly string ScoringModeBothAverageString = InsightRCtoSTR(ScoringModeBothAverage);

            public static readonly string ScoringModeBothBestString = InsightRCtoSTR(ScoringModeBothBest);

            public static readonly string NotSetString = InsightRCtoSTR(NotSet);

            public static readonly string DeconvolutionTypeNoneString = InsightRCtoSTR(DeconvolutionTypeNone);

            public static readonly string DeconvolutionTypePeakIDEAString = InsightRCtoSTR(DeconvolutionTypePeakIDEA);

            public static readonly string LevelTypeLowString = InsightRCtoSTR(LevelTypeLow);

            public static readonly string LevelTypeMediumString = InsightRCtoSTR(LevelTypeMedium);

            public static readonly string LevelTypeHighString = InsightRCtoSTR(LevelTypeHigh);

            public static readonly string LevelFactorTypeVeryLowString = InsightRCtoSTR(LevelFactorTypeVeryLow);

            public static readonly string LevelFactorTypeLowString = InsightRCtoSTR(LevelFactorTypeLow);

            public static readonly string LevelFactorTypeMediumString = InsightRCtoSTR(LevelFactorTypeMedium);

            public static readonly string LevelFactorTypeHighString = InsightRCtoSTR(LevelFactorTypeHigh);

            public static readonly string LevelFactorTypeVeryHighString = InsightRCtoSTR(LevelFactorTypeVeryHigh);

            public static readonly string TargetNameString = InsightRCtoSTR(TargetName);

            public static readonly string LibCompoundNameString = InsightRCtoSTR(LibCompoundName);

            public static readonly string LibraryHitOrderTypeSimilarityString = InsightRCtoSTR(LibraryHitOrderTypeSimilarity);

            public static readonly string LibraryHitOrderTypeScoreString = InsightRCtoSTR(LibraryHitOrderTypeScore);
        }
        #endregion

        #region Quantitation enumerations, structures and classes

        /// <summary>
        /// One configured blank identifier. CacheConfiguredBlankIds keys the shared blank map by
        /// Name only; Source and Value take part in equality, hashing and ToString.
        /// </summary>
        public class QuantBlankItem : IEquatable<QuantBlankItem>
        {
            #region Constructors, Properties, Methods, and Operators
            /// <summary>
            /// Default constructor
            /// </summary>
            public QuantBlankItem() { Initialize(); }

            /// <summary>
            /// Copy constructor.
            /// </summary>
            /// <param name="rhs"></param>
            public QuantBlankItem(QuantBlankItem rhs)
            {
                // rhs must be non-null; all three properties are taken over.
                Copy(rhs);
            }

            /// <summary>
            /// Source of blank data (checked the same way sample name, data file name or sample ID)
            /// E.g. The blank value is found in a line Sample name Air Blank contains the phrase Air Blank hence blank.
            /// </summary>
            public BlankIdSource Source
            {
                get;
                set;
            }

            /// <summary>
            /// Value that is uses as the identifier.
            /// </summary>
            public string Value
            {
                get;
                set;
            }

            /// <summary>
            /// Unique name used for display and selection.
            /// </summary>
            public string Name
            {
                // The key used by QuantFlag.CacheConfiguredBlankIds; a name repeated across items
                // keeps the blank type of its first occurrence.
                get;
                set;
            }

            /// <summary>
            /// Overriden == operator.
            /// </summary>
            /// <param name="item1"></param>
            /// <param name="item2"></param>
            /// <returns></returns>
            public static bool operator ==(QuantBlankItem item1, QuantBlankItem item2)
            {
                // The object casts keep the null tests from calling this operator again.
                if (((object)item1 == null) || ((object)item2 == null))
                    return Object.Equals(item1, item2);

                return item1.Equals(item2);
            }

            /// <summary>
            /// Overriden != operator.
            /// </summary>
            /// <param name="item1"></param>
            /// <param name="item2"></param>
            /// <returns></returns>
            public static bool operator !=(QuantBlankItem item1, QuantBlankItem item2)
            {
                // These null tests go through the == operator above rather than recursing.
                if (item1 == null || item2 == null)
                    return !Object.Equals(item1, item2);

                return !(item1.Equals(item2));
            }
            #endregion

            #region Interface declaration for IEquatable
            public bool Equals(QuantBlankItem other)
            {
                // A plain member-by-member comparison with ordinal string equality; other must be
                // non-null.
                return (this.Source == other.Source &&
                        this.Name == other.Name &&
                        this.Value == other.Value);
            }

            public override bool Equals(Object obj)
            {
                if (obj == null)
                    return false;

                QuantBlankItem compareItem = obj as QuantBlankItem;
                if ((Object)compareItem == null)
                    return false;

                return this.Equals(compareItem);
            }

            public override int GetHashCode()
            {
                // Name and Value must be non-null; Initialize sets them to empty strings.
                return
                    Source.GetHashCode() ^
                    Name.GetHashCode() ^
                    Value.GetHashCode();
            }

            public override string ToString()
            {
                // Gives text such as "Solvent: Source=[SampleName] Value=[Solv]".
                return string.Format("{0}: Source=[{1}] Value=[{2}]",
                    this.Name, this.Source.ToString(), this.Value);
            }
            #endregion

            #region Protected Methods
            protected void Copy(QuantBlankItem rhs)
            {
                this.Source = rhs.Source;
                this.Name = rhs.Name;
                this.Value = rhs.Value;
            }
            #endregion

            #region Private Methods
            /// <summary>
            /// Initializes member data.
            /// </summary>
            private void Initialize()
            {
                // SampleName is the default source; the empty strings keep GetHashCode from
                // receiving null.
                this.Source = BlankIdSource.SampleName;
                this.Name = string.Empty;
                this.Value = string.Empty;
            }
            #endregion
        } //class QuantBlankItem
        #endregion
    }
}
