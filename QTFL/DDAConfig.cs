/*
 * Holds one set of DDA configuration values and converts them to and from the protocol buffers
 * binary format. It has 40 scalar and enum settings, three repeated message lists (IncludeIon,
 * ExcludeIon, IsotopePatternList) and one optional nested DDAVersionTwoParam message. Parser
 * builds an empty instance and fills it through MergeFrom(CodedInputStream), which dispatches on
 * each wire tag. Output goes through CalculateSize and WriteTo, which must agree byte for byte and
 * which both skip zero, false and null values. The copy constructor and Clone cover every field,
 * and so do Equals and GetHashCode, so clones compare equal and hash alike.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace QTFL {

  /// <summary>DDA Config Parameters</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DDAConfig : pb::IMessage<DDAConfig> {

    /// <summary>
    /// Shared by all callers; its factory builds a fresh empty DDAConfig for every parse, and the
    /// parser then fills that instance through MergeFrom(CodedInputStream), so parsed objects never
    /// share state.
    /// </summary>
    private static readonly pb::MessageParser<DDAConfig> _parser = new pb::MessageParser<DDAConfig>(() => new DDAConfig());
    /// <summary>
    /// Tag 2002 is field 250 times 8 plus wire type 2 (length-delimited). WriteTo, CalculateSize
    /// and the stream MergeFrom all go through this codec for IncludeIon elements, so it must stay
    /// in step with the case 2002 branch.
    /// </summary>
    private static readonly pb::FieldCodec<global::QTFL.IncludeIon> _repeated_includeIon_codec
        = pb::FieldCodec.ForMessage(2002, global::QTFL.IncludeIon.Parser);
    /// <summary>
    /// Tag 2082 is field 260 times 8 plus wire type 2; each ExcludeIon element is written and read
    /// with this tag and a length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<global::QTFL.ExcludeIon> _repeated_excludeIon_codec
        = pb::FieldCodec.ForMessage(2082, global::QTFL.ExcludeIon.Parser);
    /// <summary>
    /// Tag 2162 is field 270 times 8 plus wire type 2; it frames each IsotopePatternList element on
    /// the wire.
    /// </summary>
    private static readonly pb::FieldCodec<global::QTFL.IsotopePatternList> _repeated_isotopePatternList_codec
        = pb::FieldCodec.ForMessage(2162, global::QTFL.IsotopePatternList.Parser);
    /// <summary>
    /// Created empty and never null; readonly, so only a constructor can swap it, which the copy
    /// constructor does by replacing this empty list with a clone of the source's list.
    /// </summary>
    private readonly pbc::RepeatedField<global::QTFL.IncludeIon> includeIon_ = new pbc::RepeatedField<global::QTFL.IncludeIon>();
    /// <summary>
    /// Same rules as includeIon_: never null, starts empty, and replaced only by the copy
    /// constructor.
    /// </summary>
    private readonly pbc::RepeatedField<global::QTFL.ExcludeIon> excludeIon_ = new pbc::RepeatedField<global::QTFL.ExcludeIon>();
    /// <summary>
    /// Same rules as includeIon_: never null, starts empty, and replaced only by the copy
    /// constructor.
    /// </summary>
    private readonly pbc::RepeatedField<global::QTFL.IsotopePatternList> isotopePatternList_ = new pbc::RepeatedField<global::QTFL.IsotopePatternList>();

    /// <summary>interval</summary>
    public const int SearchMzFirstNmzFieldNumber = 10;
    /// <summary>
    /// Sent as a varint int64 under field 10, whose tag 80 (10 * 8 + 0) is the only tag in this
    /// message that fits in one byte; 0 is treated as unset and never written.
    /// </summary>
    private long searchMzFirstNmz_;

    /// <summary>Field number for the "search_mz_last_nmz" field.</summary>
    public const int SearchMzLastNmzFieldNumber = 20;
    /// <summary>
    /// Field 20 gives tag 160, which needs two varint bytes (160, 1) on the wire; no check ties it
    /// to searchMzFirstNmz_, so any pair of longs is kept.
    /// </summary>
    private long searchMzLastNmz_;

    /// <summary>intensity threadshold</summary>
    public const int IsMinimumIonIntensityFieldNumber = 30;
    /// <summary>
    /// Stays false unless set; because false is the default, it cannot be sent on the wire and so
    /// cannot clear a true value during MergeFrom(DDAConfig).
    /// </summary>
    private bool isMinimumIonIntensity_;

    /// <summary>Field number for the "minimum_ion_intensity" field.</summary>
    public const int MinimumIonIntensityFieldNumber = 40;
    /// <summary>
    /// Unsigned 32-bit count sent as a plain varint under field 40 (tag 320); 0 is the unset value
    /// and is left out of the output.
    /// </summary>
    private uint minimumIonIntensity_;

    /// <summary>valence</summary>
    public const int IsSelectIntensityOrderFieldNumber = 76;
    /// <summary>
    /// Field 76 gives tag 608 (76 * 8), written as the bytes 224, 4 in WriteTo and matched by case
    /// 608 in the stream MergeFrom.
    /// </summary>
    private bool isSelectIntensityOrder_;

    /// <summary>Field number for the "is_valence" field.</summary>
    public const int IsValenceFieldNumber = 80;
    private bool isValence_;

    /// <summary>Field number for the "valence_first" field.</summary>
    public const int ValenceFirstFieldNumber = 90;
    /// <summary>
    /// Paired with valenceLast_; neither the setters nor the merges check that first is less than
    /// or equal to last.
    /// </summary>
    private uint valenceFirst_;

    /// <summary>Field number for the "valence_last" field.</summary>
    public const int ValenceLastFieldNumber = 100;
    /// <summary>
    /// Independent of valenceFirst_: a value of 2 with valenceFirst_ 5 is stored and serialized
    /// unchanged.
    /// </summary>
    private uint valenceLast_;

    /// <summary>Field number for the "include_unknown_valence" field.</summary>
    public const int IncludeUnknownValenceFieldNumber = 110;
    private bool includeUnknownValence_;

    /// <summary>Field number for the "choose_only_mono_isotopic" field.</summary>
    public const int ChooseOnlyMonoIsotopicFieldNumber = 120;
    private bool chooseOnlyMonoIsotopic_;

    /// <summary>Field number for the "look_on_mono_isotopic" field.</summary>
    public const int LookOnMonoIsotopicFieldNumber = 130;
    private bool lookOnMonoIsotopic_;

    /// <summary>exclude measured precursor ion</summary>
    public const int RepeatMeasureCountFieldNumber = 140;
    /// <summary>
    /// Unsigned count; 0 means unset and is skipped by WriteTo, CalculateSize and
    /// MergeFrom(DDAConfig).
    /// </summary>
    private uint repeatMeasureCount_;

    /// <summary>Field number for the "mz_tolerance_ppm" field.</summary>
    public const int MzTolerancePpmFieldNumber = 160;
    /// <summary>
    /// Kept separate from mzTolerancePpmExclude_; the two values are copied, compared, hashed and
    /// merged independently of each other.
    /// </summary>
    private uint mzTolerancePpm_;

    /// <summary>Field number for the "mz_tolerance_ppm_exclude" field.</summary>
    public const int MzTolerancePpmExcludeFieldNumber = 165;
    private uint mzTolerancePpmExclude_;

    /// <summary>Field number for the "exclude_precursor_ion" field.</summary>
    public const int ExcludePrecursorIonFieldNumber = 170;
    private bool excludePrecursorIon_;

    /// <summary>Field number for the "auto_exclusion_period_msec" field.</summary>
    public const int AutoExclusionPeriodMsecFieldNumber = 180;
    /// <summary>
    /// Unsigned 32-bit value, so it cannot hold a negative period; 0 is its default and is not
    /// written.
    /// </summary>
    private uint autoExclusionPeriodMsec_;

    /// <summary>Field number for the "exclude_isotope" field.</summary>
    public const int ExcludeIsotopeFieldNumber = 190;
    private bool excludeIsotope_;

    /// <summary>Field number for the "exclude_other_valence_ion" field.</summary>
    public const int ExcludeOtherValenceIonFieldNumber = 200;
    private bool excludeOtherValenceIon_;

    /// <summary>Field number for the "adduct_ion_assumption" field.</summary>
    public const int AdductIonAssumptionFieldNumber = 210;
    /// <summary>
    /// The "= 0" sets the enum's numeric zero member, which is also the wire default, so this value
    /// is omitted by WriteTo and ignored as a source by MergeFrom(DDAConfig).
    /// </summary>
    private global::QTFL.ADDUCT_ION adductIonAssumption_ = 0;

    /// <summary>Field number for the "adduct_ion_mass_nmz" field.</summary>
    public const int AdductIonMassNmzFieldNumber = 220;
    /// <summary>
    /// Signed 64-bit value under field 220 (tag 1760); negative values are allowed and cost the
    /// full 10-byte varint in CalculateSize.
    /// </summary>
    private long adductIonMassNmz_;

    /// <summary>Field number for the "use_exclude_ion" field.</summary>
    public const int UseExcludeIonFieldNumber = 230;
    private bool useExcludeIon_;

    /// <summary>include</summary>
    public const int SearchOrderIncludeFieldNumber = 245;
    /// <summary>
    /// Starts at the enum's numeric zero, so a config that never sets an include search order
    /// writes nothing for field 245.
    /// </summary>
    private global::QTFL.SEARCH_ORDER searchOrderInclude_ = 0;

    /// <summary>Field number for the "include_ion" field.</summary>
    public const int IncludeIonFieldNumber = 250;

    /// <summary>Field number for the "use_include_ion" field.</summary>
    public const int UseIncludeIonFieldNumber = 255;
    /// <summary>
    /// Flag kept apart from the includeIon_ list; the code stores it whether the list is empty or
    /// not.
    /// </summary>
    private bool useIncludeIon_;

    /// <summary>Field number for the "exclude_ion" field.</summary>
    public const int ExcludeIonFieldNumber = 260;

    /// <summary>isotope</summary>
    public const int SearchOrderIsotopeFieldNumber = 265;
    /// <summary>
    /// Enum default zero, as for searchOrderInclude_; it is read from the wire by a direct cast to
    /// SEARCH_ORDER.
    /// </summary>
    private global::QTFL.SEARCH_ORDER searchOrderIsotope_ = 0;

    /// <summary>Field number for the "isotope_pattern_list" field.</summary>
    public const int IsotopePatternListFieldNumber = 270;

    /// <summary>Field number for the "use_isotope_pattern" field.</summary>
    public const int UseIsotopePatternFieldNumber = 275;
    /// <summary>
    /// Flag kept apart from isotopePatternList_; no code here links the two.
    /// </summary>
    private bool useIsotopePattern_;

    /// <summary>correct retention time on multiplexing measurement</summary>
    public const int SearchDelayTimeMsecFieldNumber = 280;
    /// <summary>
    /// Unsigned millisecond count under field 280 (tag 2240); 0 is the default and is skipped.
    /// </summary>
    private uint searchDelayTimeMsec_;

    /// <summary>Field number for the "exclusion_for_surveys_with_different_retention_time" field.</summary>
    public const int ExclusionForSurveysWithDifferentRetentionTimeFieldNumber = 290;
    private bool exclusionForSurveysWithDifferentRetentionTime_;

    /// <summary>cluster</summary>
    public const int IsotopicClusterUpperChargeStateFieldNumber = 300;
    /// <summary>
    /// Unsigned field 300 (tag 2400); any uint is accepted by the setter.
    /// </summary>
    private uint isotopicClusterUpperChargeState_;

    /// <summary>Field number for the "isotopic_cluster_allowable_tolerance_ppm" field.</summary>
    public const int IsotopicClusterAllowableTolerancePpmFieldNumber = 310;
    private uint isotopicClusterAllowableTolerancePpm_;

    /// <summary>Field number for the "isotopic_cluster_lower_intensity_001pct" field.</summary>
    public const int IsotopicClusterLowerIntensity001PctFieldNumber = 320;
    /// <summary>
    /// Unsigned value; its name carries the unit suffix and nothing here scales or converts it.
    /// </summary>
    private uint isotopicClusterLowerIntensity001Pct_;

    /// <summary>ce</summary>
    public const int DdaCeModeFieldNumber = 330;
    /// <summary>
    /// Enum starting at numeric zero; read from the stream by a cast so an unrecognised number is
    /// still kept as that integer.
    /// </summary>
    private global::QTFL.DDA_CE_MODE ddaCeMode_ = 0;

    /// <summary>Field number for the "ce_fixed_mv" field.</summary>
    public const int CeFixedMvFieldNumber = 340;
    /// <summary>
    /// Signed int sent with protobuf int32 encoding, so a negative value such as -5 takes 10 bytes
    /// and its field 12 bytes in total, while a positive 5 takes 1 byte and 3 in total.
    /// </summary>
    private int ceFixedMv_;

    /// <summary>Field number for the "ce_quadratic_factor_mv" field.</summary>
    public const int CeQuadraticFactorMvFieldNumber = 350;
    /// <summary>
    /// Signed int32, same encoding cost rules as ceFixedMv_.
    /// </summary>
    private int ceQuadraticFactorMv_;

    /// <summary>Field number for the "ce_linear_factor_mv" field.</summary>
    public const int CeLinearFactorMvFieldNumber = 360;
    private int ceLinearFactorMv_;

    /// <summary>Field number for the "ce_offset_factor_mv" field.</summary>
    public const int CeOffsetFactorMvFieldNumber = 370;
    private int ceOffsetFactorMv_;

    /// <summary>Field number for the "ce_spread_sign" field.</summary>
    public const int CeSpreadSignFieldNumber = 380;
    /// <summary>
    /// Enum field 380 (tag 3040) with numeric-zero default; only nonzero values reach the wire.
    /// </summary>
    private global::QTFL.CE_SPREAD ceSpreadSign_ = 0;

    /// <summary>Field number for the "ce_spread_mv" field.</summary>
    public const int CeSpreadMvFieldNumber = 390;
    /// <summary>
    /// Signed int32; zero is skipped and negative values use the 10-byte varint.
    /// </summary>
    private int ceSpreadMv_;

    /// <summary>Field number for the "dda_version_two_param" field.</summary>
    public const int DdaVersionTwoParamFieldNumber = 400;
    /// <summary>
    /// The only singular message field here; presence is tracked by null rather than by a zero
    /// value, so null means absent and is never written, while an empty instance is written as a
    /// zero-length message.
    /// </summary>
    private global::QTFL.DDAConfig.Types.DDAVersionTwoParam ddaVersionTwoParam_;

    /// <summary>qone_width</summary>
    public const int QOneWidthExclude001PctFieldNumber = 410;
    /// <summary>
    /// Highest field number in this message (410, tag 3280); it is written last by WriteTo.
    /// </summary>
    private uint qOneWidthExclude001Pct_;

    /// <summary>
    /// The debugger attribute on each member makes the debugger step over these members as non-user
    /// code.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<DDAConfig> Parser { get { return _parser; } }

    /// <summary>
    /// Returns the eleventh entry (zero-based index 10) of the message types listed by
    /// QTFLParametersReflection, so this index must match where DDAConfig sits in that list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::QTFL.QTFLParametersReflection.Descriptor.MessageTypes[10]; }
    }

    /// <summary>
    /// Explicit IMessage implementation that hands back the same static descriptor, so reflection
    /// over any instance sees the one shared descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every scalar at 0 or false, every enum at its numeric zero, each list empty and
    /// ddaVersionTwoParam_ null, which is exactly the state that serializes to zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DDAConfig() {
    }

    /// <summary>
    /// Copies each scalar and enum by value, gives the copy its own list objects through
    /// RepeatedField.Clone, and clones the nested message when present, so later edits to one list
    /// object do not show up in the other's.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DDAConfig(DDAConfig other) : this() {
      searchMzFirstNmz_ = other.searchMzFirstNmz_;
      searchMzLastNmz_ = other.searchMzLastNmz_;
      isMinimumIonIntensity_ = other.isMinimumIonIntensity_;
      minimumIonIntensity_ = other.minimumIonIntensity_;
      isSelectIntensityOrder_ = other.isSelectIntensityOrder_;
      isValence_ = other.isValence_;
      valenceFirst_ = other.valenceFirst_;
      valenceLast_ = other.valenceLast_;
      includeUnknownValence_ = other.includeUnknownValence_;
      chooseOnlyMonoIsotopic_ = other.chooseOnlyMonoIsotopic_;
      lookOnMonoIsotopic_ = other.lookOnMonoIsotopic_;
      repeatMeasureCount_ = other.repeatMeasureCount_;
      mzTolerancePpm_ = other.mzTolerancePpm_;
      mzTolerancePpmExclude_ = other.mzTolerancePpmExclude_;
      excludePrecursorIon_ = other.excludePrecursorIon_;
      autoExclusionPeriodMsec_ = other.autoExclusionPeriodMsec_;
      excludeIsotope_ = other.excludeIsotope_;
      excludeOtherValenceIon_ = other.excludeOtherValenceIon_;
      adductIonAssumption_ = other.adductIonAssumption_;
      adductIonMassNmz_ = other.adductIonMassNmz_;
      useExcludeIon_ = other.useExcludeIon_;
      searchOrderInclude_ = other.searchOrderInclude_;
      // Replaces the empty list created by the field initializer; without this the copy would
      // start with no IncludeIon entries.
      includeIon_ = other.includeIon_.Clone();
      useIncludeIon_ = other.useIncludeIon_;
      excludeIon_ = other.excludeIon_.Clone();
      searchOrderIsotope_ = other.searchOrderIsotope_;
      isotopePatternList_ = other.isotopePatternList_.Clone();
      useIsotopePattern_ = other.useIsotopePattern_;
      searchDelayTimeMsec_ = other.searchDelayTimeMsec_;
      exclusionForSurveysWithDifferentRetentionTime_ = other.exclusionForSurveysWithDifferentRetentionTime_;
      isotopicClusterUpperChargeState_ = other.isotopicClusterUpperChargeState_;
      isotopicClusterAllowableTolerancePpm_ = other.isotopicClusterAllowableTolerancePpm_;
      isotopicClusterLowerIntensity001Pct_ = other.isotopicClusterLowerIntensity001Pct_;
      ddaCeMode_ = other.ddaCeMode_;
      ceFixedMv_ = other.ceFixedMv_;
      ceQuadraticFactorMv_ = other.ceQuadraticFactorMv_;
      ceLinearFactorMv_ = other.ceLinearFactorMv_;
      ceOffsetFactorMv_ = other.ceOffsetFactorMv_;
      ceSpreadSign_ = other.ceSpreadSign_;
      ceSpreadMv_ = other.ceSpreadMv_;
      // Clones only when the source has a nested message; otherwise the copy keeps null so it also
      // stays absent on the wire.
      DdaVersionTwoParam = other.ddaVersionTwoParam_ != null ? other.DdaVersionTwoParam.Clone() : null;
      qOneWidthExclude001Pct_ = other.qOneWidthExclude001Pct_;
    }

    /// <summary>
    /// Delegates to the copy constructor, so Clone always yields an object that Equals this one at
    /// the time of the call.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DDAConfig Clone() {
      return new DDAConfig(this);
    }

    /// <summary>interval</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long SearchMzFirstNmz {
      get { return searchMzFirstNmz_; }
      // Setters store any value without range checks; validity of values such as tolerances or
      // valence ranges is left to the code that uses this config.
      set {
        searchMzFirstNmz_ = value;
      }
    }

    /// <summary>Field number for the "search_mz_last_nmz" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long SearchMzLastNmz {
      get { return searchMzLastNmz_; }
      set {
        searchMzLastNmz_ = value;
      }
    }

    /// <summary>intensity threadshold</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsMinimumIonIntensity {
      get { return isMinimumIonIntensity_; }
      set {
        isMinimumIonIntensity_ = value;
      }
    }

    /// <summary>Field number for the "minimum_ion_intensity" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint MinimumIonIntensity {
      get { return minimumIonIntensity_; }
      set {
        minimumIonIntensity_ = value;
      }
    }

    /// <summary>valence</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsSelectIntensityOrder {
      get { return isSelectIntensityOrder_; }
      set {
        isSelectIntensityOrder_ = value;
      }
    }

    /// <summary>Field number for the "is_valence" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsValence {
      get { return isValence_; }
      set {
        isValence_ = value;
      }
    }

    /// <summary>Field number for the "valence_first" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ValenceFirst {
      // ValenceFirst and ValenceLast are set separately, so a caller may pass through an inverted
      // pair such as 5 and 2 mid-update.
      get { return valenceFirst_; }
      set {
        valenceFirst_ = value;
      }
    }

    /// <summary>Field number for the "valence_last" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ValenceLast {
      get { return valenceLast_; }
      set {
        valenceLast_ = value;
      }
    }

    /// <summary>Field number for the "include_unknown_valence" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IncludeUnknownValence {
      get { return includeUnknownValence_; }
      set {
        includeUnknownValence_ = value;
      }
    }

    /// <summary>Field number for the "choose_only_mono_isotopic" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool ChooseOnlyMonoIsotopic {
      get { return chooseOnlyMonoIsotopic_; }
      set {
        chooseOnlyMonoIsotopic_ = value;
      }
    }

    /// <summary>Field number for the "look_on_mono_isotopic" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool LookOnMonoIsotopic {
      get { return lookOnMonoIsotopic_; }
      set {
        lookOnMonoIsotopic_ = value;
      }
    }

    /// <summary>exclude measured precursor ion</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint RepeatMeasureCount {
      get { return repeatMeasureCount_; }
      set {
        repeatMeasureCount_ = value;
      }
    }

    /// <summary>Field number for the "mz_tolerance_ppm" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint MzTolerancePpm {
      get { return mzTolerancePpm_; }
      set {
        mzTolerancePpm_ = value;
      }
    }

    /// <summary>Field number for the "mz_tolerance_ppm_exclude" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint MzTolerancePpmExclude {
      get { return mzTolerancePpmExclude_; }
      set {
        mzTolerancePpmExclude_ = value;
      }
    }

    /// <summary>Field number for the "exclude_precursor_ion" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool ExcludePrecursorIon {
      get { return excludePrecursorIon_; }
      set {
        excludePrecursorIon_ = value;
      }
    }

    /// <summary>Field number for the "auto_exclusion_period_msec" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint AutoExclusionPeriodMsec {
      get { return autoExclusionPeriodMsec_; }
      set {
        autoExclusionPeriodMsec_ = value;
      }
    }

    /// <summary>Field number for the "exclude_isotope" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool ExcludeIsotope {
      get { return excludeIsotope_; }
      set {
        excludeIsotope_ = value;
      }
    }

    /// <summary>Field number for the "exclude_other_valence_ion" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool ExcludeOtherValenceIon {
      get { return excludeOtherValenceIon_; }
      set {
        excludeOtherValenceIon_ = value;
      }
    }

    /// <summary>Field number for the "adduct_ion_assumption" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.ADDUCT_ION AdductIonAssumption {
      get { return adductIonAssumption_; }
      set {
        adductIonAssumption_ = value;
      }
    }

    /// <summary>Field number for the "adduct_ion_mass_nmz" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long AdductIonMassNmz {
      get { return adductIonMassNmz_; }
      set {
        adductIonMassNmz_ = value;
      }
    }

    /// <summary>Field number for the "use_exclude_ion" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool UseExcludeIon {
      get { return useExcludeIon_; }
      set {
        useExcludeIon_ = value;
      }
    }

    /// <summary>include</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.SEARCH_ORDER SearchOrderInclude {
      get { return searchOrderInclude_; }
      set {
        searchOrderInclude_ = value;
      }
    }

    /// <summary>Field number for the "include_ion" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::QTFL.IncludeIon> IncludeIon {
      // Get-only: callers add, remove or clear entries on the live list, and the property can
      // never be set to null.
      get { return includeIon_; }
    }

    /// <summary>Field number for the "use_include_ion" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool UseIncludeIon {
      get { return useIncludeIon_; }
      set {
        useIncludeIon_ = value;
      }
    }

    /// <summary>Field number for the "exclude_ion" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::QTFL.ExcludeIon> ExcludeIon {
      // Live list with no setter; changes made through it show up directly in WriteTo, Equals and
      // GetHashCode.
      get { return excludeIon_; }
    }

    /// <summary>isotope</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.SEARCH_ORDER SearchOrderIsotope {
      get { return searchOrderIsotope_; }
      set {
        searchOrderIsotope_ = value;
      }
    }

    /// <summary>Field number for the "isotope_pattern_list" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::QTFL.IsotopePatternList> IsotopePatternList {
      // Live list with no setter, like IncludeIon; an empty list contributes no bytes to the
      // output.
      get { return isotopePatternList_; }
    }

    /// <summary>Field number for the "use_isotope_pattern" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool UseIsotopePattern {
      get { return useIsotopePattern_; }
      set {
        useIsotopePattern_ = value;
      }
    }

    /// <summary>correct retention time on multiplexing measurement</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint SearchDelayTimeMsec {
      get { return searchDelayTimeMsec_; }
      set {
        searchDelayTimeMsec_ = value;
      }
    }

    /// <summary>Field number for the "exclusion_for_surveys_with_different_retention_time" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool ExclusionForSurveysWithDifferentRetentionTime {
      get { return exclusionForSurveysWithDifferentRetentionTime_; }
      set {
        exclusionForSurveysWithDifferentRetentionTime_ = value;
      }
    }

    /// <summary>cluster</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint IsotopicClusterUpperChargeState {
      get { return isotopicClusterUpperChargeState_; }
      set {
        isotopicClusterUpperChargeState_ = value;
      }
    }

    /// <summary>Field number for the "isotopic_cluster_allowable_tolerance_ppm" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint IsotopicClusterAllowableTolerancePpm {
      get { return isotopicClusterAllowableTolerancePpm_; }
      set {
        isotopicClusterAllowableTolerancePpm_ = value;
      }
    }

    /// <summary>Field number for the "isotopic_cluster_lower_intensity_001pct" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint IsotopicClusterLowerIntensity001Pct {
      get { return isotopicClusterLowerIntensity001Pct_; }
      set {
        isotopicClusterLowerIntensity001Pct_ = value;
      }
    }

    /// <summary>ce</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.DDA_CE_MODE DdaCeMode {
      get { return ddaCeMode_; }
      set {
        ddaCeMode_ = value;
      }
    }

    /// <summary>Field number for the "ce_fixed_mv" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CeFixedMv {
      get { return ceFixedMv_; }
      set {
        ceFixedMv_ = value;
      }
    }

    /// <summary>Field number for the "ce_quadratic_factor_mv" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CeQuadraticFactorMv {
      get { return ceQuadraticFactorMv_; }
      set {
        ceQuadraticFactorMv_ = value;
      }
    }

    /// <summary>Field number for the "ce_linear_factor_mv" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CeLinearFactorMv {
      get { return ceLinearFactorMv_; }
      set {
        ceLinearFactorMv_ = value;
      }
    }

    /// <summary>Field number for the "ce_offset_factor_mv" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CeOffsetFactorMv {
      get { return ceOffsetFactorMv_; }
      set {
        ceOffsetFactorMv_ = value;
      }
    }

    /// <summary>Field number for the "ce_spread_sign" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.CE_SPREAD CeSpreadSign {
      get { return ceSpreadSign_; }
      set {
        ceSpreadSign_ = value;
      }
    }

    /// <summary>Field number for the "ce_spread_mv" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CeSpreadMv {
      get { return ceSpreadMv_; }
      set {
        ceSpreadMv_ = value;
      }
    }

    /// <summary>Field number for the "dda_version_two_param" field.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.DDAConfig.Types.DDAVersionTwoParam DdaVersionTwoParam {
      get { return ddaVersionTwoParam_; }
      // Accepts null, which clears the nested message so WriteTo and CalculateSize skip field 400.
      set {
        ddaVersionTwoParam_ = value;
      }
    }

    /// <summary>qone_width</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint QOneWidthExclude001Pct {
      get { return qOneWidthExclude001Pct_; }
      set {
        qOneWidthExclude001Pct_ = value;
      }
    }

    /// <summary>
    /// The "as" cast yields null for any other type or null, so the typed Equals then returns
    /// false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as DDAConfig);
    }

    /// <summary>
    /// Checks null first, then reference identity as a shortcut, then every field in declaration
    /// order, returning false at the first difference.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(DDAConfig other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SearchMzFirstNmz != other.SearchMzFirstNmz) return false;
      if (SearchMzLastNmz != other.SearchMzLastNmz) return false;
      if (IsMinimumIonIntensity != other.IsMinimumIonIntensity) return false;
      if (MinimumIonIntensity != other.MinimumIonIntensity) return false;
      if (IsSelectIntensityOrder != other.IsSelectIntensityOrder) return false;
      if (IsValence != other.IsValence) return false;
      if (ValenceFirst != other.ValenceFirst) return false;
      if (ValenceLast != other.ValenceLast) return false;
      if (IncludeUnknownValence != other.IncludeUnknownValence) return false;
      if (ChooseOnlyMonoIsotopic != other.ChooseOnlyMonoIsotopic) return false;
      if (LookOnMonoIsotopic != other.LookOnMonoIsotopic) return false;
      if (RepeatMeasureCount != other.RepeatMeasureCount) return false;
      if (MzTolerancePpm != other.MzTolerancePpm) return false;
      if (MzTolerancePpmExclude != other.MzTolerancePpmExclude) return false;
      if (ExcludePrecursorIon != other.ExcludePrecursorIon) return false;
      if (AutoExclusionPeriodMsec != other.AutoExclusionPeriodMsec) return false;
      if (ExcludeIsotope != other.ExcludeIsotope) return false;
      if (ExcludeOtherValenceIon != other.ExcludeOtherValenceIon) return false;
      if (AdductIonAssumption != other.AdductIonAssumption) return false;
      if (AdductIonMassNmz != other.AdductIonMassNmz) return false;
      if (UseExcludeIon != other.UseExcludeIon) return false;
      if (SearchOrderInclude != other.SearchOrderInclude) return false;
      // RepeatedField equality compares entries position by position, so the same ions in a
      // different order make the configs unequal.
      if(!includeIon_.Equals(other.includeIon_)) return false;
      if (UseIncludeIon != other.UseIncludeIon) return false;
      if(!excludeIon_.Equals(other.excludeIon_)) return false;
      if (SearchOrderIsotope != other.SearchOrderIsotope) return false;
      if(!isotopePatternList_.Equals(other.isotopePatternList_)) return false;
      if (UseIsotopePattern != other.UseIsotopePattern) return false;
      if (SearchDelayTimeMsec != other.SearchDelayTimeMsec) return false;
      if (ExclusionForSurveysWithDifferentRetentionTime != other.ExclusionForSurveysWithDifferentRetentionTime) return false;
      if (IsotopicClusterUpperChargeState != other.IsotopicClusterUpperChargeState) return false;
      if (IsotopicClusterAllowableTolerancePpm != other.IsotopicClusterAllowableTolerancePpm) return false;
      if (IsotopicClusterLowerIntensity001Pct != other.IsotopicClusterLowerIntensity001Pct) return false;
      if (DdaCeMode != other.DdaCeMode) return false;
      if (CeFixedMv != other.CeFixedMv) return false;
      if (CeQuadraticFactorMv != other.CeQuadraticFactorMv) return false;
      if (CeLinearFactorMv != other.CeLinearFactorMv) return false;
      if (CeOffsetFactorMv != other.CeOffsetFactorMv) return false;
      if (CeSpreadSign != other.CeSpreadSign) return false;
      if (CeSpreadMv != other.CeSpreadMv) return false;
      // object.Equals treats two nulls as equal and one null against an instance as unequal before
      // calling the nested Equals.
      if (!object.Equals(DdaVersionTwoParam, other.DdaVersionTwoParam)) return false;
      if (QOneWidthExclude001Pct != other.QOneWidthExclude001Pct) return false;
      return true;
    }

    /// <summary>
    /// Starts at 1 and XORs in each non-default field's hash; skipping defaults means an unset
    /// field and a field explicitly set to its default give the same hash, matching Equals, which
    /// also sees no difference between them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (SearchMzFirstNmz != 0L) hash ^= SearchMzFirstNmz.GetHashCode();
      if (SearchMzLastNmz != 0L) hash ^= SearchMzLastNmz.GetHashCode();
      if (IsMinimumIonIntensity != false) hash ^= IsMinimumIonIntensity.GetHashCode();
      if (MinimumIonIntensity != 0) hash ^= MinimumIonIntensity.GetHashCode();
      if (IsSelectIntensityOrder != false) hash ^= IsSelectIntensityOrder.GetHashCode();
      if (IsValence != false) hash ^= IsValence.GetHashCode();
      if (ValenceFirst != 0) hash ^= ValenceFirst.GetHashCode();
      if (ValenceLast != 0) hash ^= ValenceLast.GetHashCode();
      if (IncludeUnknownValence != false) hash ^= IncludeUnknownValence.GetHashCode();
      if (ChooseOnlyMonoIsotopic != false) hash ^= ChooseOnlyMonoIsotopic.GetHashCode();
      if (LookOnMonoIsotopic != false) hash ^= LookOnMonoIsotopic.GetHashCode();
      if (RepeatMeasureCount != 0) hash ^= RepeatMeasureCount.GetHashCode();
      if (MzTolerancePpm != 0) hash ^= MzTolerancePpm.GetHashCode();
      if (MzTolerancePpmExclude != 0) hash ^= MzTolerancePpmExclude.GetHashCode();
      if (ExcludePrecursorIon != false) hash ^= ExcludePrecursorIon.GetHashCode();
      if (AutoExclusionPeriodMsec != 0) hash ^= AutoExclusionPeriodMsec.GetHashCode();
      if (ExcludeIsotope != false) hash ^= ExcludeIsotope.GetHashCode();
      if (ExcludeOtherValenceIon != false) hash ^= ExcludeOtherValenceIon.GetHashCode();
      if (AdductIonAssumption != 0) hash ^= AdductIonAssumption.GetHashCode();
      if (AdductIonMassNmz != 0L) hash ^= AdductIonMassNmz.GetHashCode();
      if (UseExcludeIon != false) hash ^= UseExcludeIon.GetHashCode();
      if (SearchOrderInclude != 0) hash ^= SearchOrderInclude.GetHashCode();
      // List hashes are XORed in unconditionally, because an empty list still has a defined hash
      // and Equals always compares the lists.
      hash ^= includeIon_.GetHashCode();
      if (UseIncludeIon != false) hash ^= UseIncludeIon.GetHashCode();
      hash ^= excludeIon_.GetHashCode();
      if (SearchOrderIsotope != 0) hash ^= SearchOrderIsotope.GetHashCode();
      hash ^= isotopePatternList_.GetHashCode();
      if (UseIsotopePattern != false) hash ^= UseIsotopePattern.GetHashCode();
      if (SearchDelayTimeMsec != 0) hash ^= SearchDelayTimeMsec.GetHashCode();
      if (ExclusionForSurveysWithDifferentRetentionTime != false) hash ^= ExclusionForSurveysWithDifferentRetentionTime.GetHashCode();
      if (IsotopicClusterUpperChargeState != 0) hash ^= IsotopicClusterUpperChargeState.GetHashCode();
      if (IsotopicClusterAllowableTolerancePpm != 0) hash ^= IsotopicClusterAllowableTolerancePpm.GetHashCode();
      if (IsotopicClusterLowerIntensity001Pct != 0) hash ^= IsotopicClusterLowerIntensity001Pct.GetHashCode();
      if (DdaCeMode != 0) hash ^= DdaCeMode.GetHashCode();
      if (CeFixedMv != 0) hash ^= CeFixedMv.GetHashCode();
      if (CeQuadraticFactorMv != 0) hash ^= CeQuadraticFactorMv.GetHashCode();
      if (CeLinearFactorMv != 0) hash ^= CeLinearFactorMv.GetHashCode();
      if (CeOffsetFactorMv != 0) hash ^= CeOffsetFactorMv.GetHashCode();
      if (CeSpreadSign != 0) hash ^= CeSpreadSign.GetHashCode();
      if (CeSpreadMv != 0) hash ^= CeSpreadMv.GetHashCode();
      // Tests the backing field rather than calling through the property first, so a null nested
      // message adds nothing to the hash.
      if (ddaVersionTwoParam_ != null) hash ^= DdaVersionTwoParam.GetHashCode();
      if (QOneWidthExclude001Pct != 0) hash ^= QOneWidthExclude001Pct.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Produces a JSON rendering meant for diagnostics, via the protobuf JsonFormatter.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field number order, each as a precomputed tag followed by its
    /// value, skipping zero, false and null; the repeated lists are emitted at their own field
    /// positions between the scalars.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SearchMzFirstNmz != 0L) {
        // Tag 80 (field 10, varint) is below 128 and so takes a single byte.
        output.WriteRawTag(80);
        output.WriteInt64(SearchMzFirstNmz);
      }
      if (SearchMzLastNmz != 0L) {
        // Tag 160 does not fit in 7 bits, so its varint form is 160 & 127 with the high bit set
        // (160) followed by 160 >> 7 (1).
        output.WriteRawTag(160, 1);
        output.WriteInt64(SearchMzLastNmz);
      }
      if (IsMinimumIonIntensity != false) {
        output.WriteRawTag(240, 1);
        output.WriteBool(IsMinimumIonIntensity);
      }
      if (MinimumIonIntensity != 0) {
        // Tag 320 for field 40 encodes as 320 & 127 = 64 plus the continuation bit, giving 192,
        // then 320 >> 7 = 2.
        output.WriteRawTag(192, 2);
        output.WriteUInt32(MinimumIonIntensity);
      }
      if (IsSelectIntensityOrder != false) {
        // Tag 608 (field 76) encodes as 96 + 128 = 224 and then 608 >> 7 = 4.
        output.WriteRawTag(224, 4);
        output.WriteBool(IsSelectIntensityOrder);
      }
      if (IsValence != false) {
        output.WriteRawTag(128, 5);
        output.WriteBool(IsValence);
      }
      if (ValenceFirst != 0) {
        output.WriteRawTag(208, 5);
        output.WriteUInt32(ValenceFirst);
      }
      if (ValenceLast != 0) {
        output.WriteRawTag(160, 6);
        output.WriteUInt32(ValenceLast);
      }
      if (IncludeUnknownValence != false) {
        output.WriteRawTag(240, 6);
        output.WriteBool(IncludeUnknownValence);
      }
      if (ChooseOnlyMonoIsotopic != false) {
        output.WriteRawTag(192, 7);
        output.WriteBool(ChooseOnlyMonoIsotopic);
      }
      if (LookOnMonoIsotopic != false) {
        output.WriteRawTag(144, 8);
        output.WriteBool(LookOnMonoIsotopic);
      }
      if (RepeatMeasureCount != 0) {
        output.WriteRawTag(224, 8);
        output.WriteUInt32(RepeatMeasureCount);
      }
      if (MzTolerancePpm != 0) {
        output.WriteRawTag(128, 10);
        output.WriteUInt32(MzTolerancePpm);
      }
      if (MzTolerancePpmExclude != 0) {
        output.WriteRawTag(168, 10);
        output.WriteUInt32(MzTolerancePpmExclude);
      }
      if (ExcludePrecursorIon != false) {
        output.WriteRawTag(208, 10);
        output.WriteBool(ExcludePrecursorIon);
      }
      if (AutoExclusionPeriodMsec != 0) {
        output.WriteRawTag(160, 11);
        output.WriteUInt32(AutoExclusionPeriodMsec);
      }
      if (ExcludeIsotope != false) {
        output.WriteRawTag(240, 11);
        output.WriteBool(ExcludeIsotope);
      }
      if (ExcludeOtherValenceIon != false) {
        output.WriteRawTag(192, 12);
        output.WriteBool(ExcludeOtherValenceIon);
      }
      if (AdductIonAssumption != 0) {
        output.WriteRawTag(144, 13);
        // Enums go on the wire as their integer value, so the cast keeps any number stored in the
        // field, including ones read in without a named member.
        output.WriteEnum((int) AdductIonAssumption);
      }
      if (AdductIonMassNmz != 0L) {
        output.WriteRawTag(224, 13);
        output.WriteInt64(AdductIonMassNmz);
      }
      if (UseExcludeIon != false) {
        output.WriteRawTag(176, 14);
        output.WriteBool(UseExcludeIon);
      }
      if (SearchOrderInclude != 0) {
        output.WriteRawTag(168, 15);
        output.WriteEnum((int) SearchOrderInclude);
      }
      // Each IncludeIon entry is written with tag 2002 and its own length prefix through the
      // codec; an empty list writes nothing.
      includeIon_.WriteTo(output, _repeated_includeIon_codec);
      if (UseIncludeIon != false) {
        output.WriteRawTag(248, 15);
        output.WriteBool(UseIncludeIon);
      }
      excludeIon_.WriteTo(output, _repeated_excludeIon_codec);
      if (SearchOrderIsotope != 0) {
        output.WriteRawTag(200, 16);
        output.WriteEnum((int) SearchOrderIsotope);
      }
      isotopePatternList_.WriteTo(output, _repeated_isotopePatternList_codec);
      if (UseIsotopePattern != false) {
        output.WriteRawTag(152, 17);
        output.WriteBool(UseIsotopePattern);
      }
      if (SearchDelayTimeMsec != 0) {
        output.WriteRawTag(192, 17);
        output.WriteUInt32(SearchDelayTimeMsec);
      }
      if (ExclusionForSurveysWithDifferentRetentionTime != false) {
        output.WriteRawTag(144, 18);
        output.WriteBool(ExclusionForSurveysWithDifferentRetentionTime);
      }
      if (IsotopicClusterUpperChargeState != 0) {
        output.WriteRawTag(224, 18);
        output.WriteUInt32(IsotopicClusterUpperChargeState);
      }
      if (IsotopicClusterAllowableTolerancePpm != 0) {
        output.WriteRawTag(176, 19);
        output.WriteUInt32(IsotopicClusterAllowableTolerancePpm);
      }
      if (IsotopicClusterLowerIntensity001Pct != 0) {
        output.WriteRawTag(128, 20);
        output.WriteUInt32(IsotopicClusterLowerIntensity001Pct);
      }
      if (DdaCeMode != 0) {
        output.WriteRawTag(208, 20);
        output.WriteEnum((int) DdaCeMode);
      }
      if (CeFixedMv != 0) {
        output.WriteRawTag(160, 21);
        // WriteInt32 sign-extends negative values, so any negative millivolt setting costs 10
        // bytes after its tag.
        output.WriteInt32(CeFixedMv);
      }
      if (CeQuadraticFactorMv != 0) {
        output.WriteRawTag(240, 21);
        output.WriteInt32(CeQuadraticFactorMv);
      }
      if (CeLinearFactorMv != 0) {
        output.WriteRawTag(192, 22);
        output.WriteInt32(CeLinearFactorMv);
      }
      if (CeOffsetFactorMv != 0) {
        output.WriteRawTag(144, 23);
        output.WriteInt32(CeOffsetFactorMv);
      }
      if (CeSpreadSign != 0) {
        output.WriteRawTag(224, 23);
        output.WriteEnum((int) CeSpreadSign);
      }
      if (CeSpreadMv != 0) {
        output.WriteRawTag(176, 24);
        output.WriteInt32(CeSpreadMv);
      }
      if (ddaVersionTwoParam_ != null) {
        // Tag 3202 is field 400 * 8 + 2; as a varint it becomes 3202 & 127 = 2 plus 128 (130) and
        // then 3202 >> 7 = 25.
        output.WriteRawTag(130, 25);
        // WriteMessage writes the nested message's size first and then its fields, which is why
        // CalculateSize must count the nested size plus its length prefix.
        output.WriteMessage(DdaVersionTwoParam);
      }
      if (QOneWidthExclude001Pct != 0) {
        // Tag 3280 is field 410 * 8, encoded as 80 + 128 = 208 and then 3280 >> 7 = 25.
        output.WriteRawTag(208, 25);
        output.WriteUInt32(QOneWidthExclude001Pct);
      }
    }

    /// <summary>
    /// Sums the same tag and value sizes that WriteTo emits, with the same skip rules; any field
    /// added to or removed from WriteTo must be changed here too, or the declared length and the
    /// bytes written will disagree.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (SearchMzFirstNmz != 0L) {
        // One byte for tag 80 plus the varint length of the long; for example a value of 300 adds
        // 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SearchMzFirstNmz);
      }
      if (SearchMzLastNmz != 0L) {
        // Every other tag in this message lies between 128 and 16383, so each costs exactly 2
        // bytes.
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(SearchMzLastNmz);
      }
      if (IsMinimumIonIntensity != false) {
        // A bool is always a single varint byte, so each true flag adds exactly 3 bytes: 2 of tag
        // and 1 of value.
        size += 2 + 1;
      }
      if (MinimumIonIntensity != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MinimumIonIntensity);
      }
      if (IsSelectIntensityOrder != false) {
        size += 2 + 1;
      }
      if (IsValence != false) {
        size += 2 + 1;
      }
      if (ValenceFirst != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ValenceFirst);
      }
      if (ValenceLast != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ValenceLast);
      }
      if (IncludeUnknownValence != false) {
        size += 2 + 1;
      }
      if (ChooseOnlyMonoIsotopic != false) {
        size += 2 + 1;
      }
      if (LookOnMonoIsotopic != false) {
        size += 2 + 1;
      }
      if (RepeatMeasureCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RepeatMeasureCount);
      }
      if (MzTolerancePpm != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MzTolerancePpm);
      }
      if (MzTolerancePpmExclude != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MzTolerancePpmExclude);
      }
      if (ExcludePrecursorIon != false) {
        size += 2 + 1;
      }
      if (AutoExclusionPeriodMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AutoExclusionPeriodMsec);
      }
      if (ExcludeIsotope != false) {
        size += 2 + 1;
      }
      if (ExcludeOtherValenceIon != false) {
        size += 2 + 1;
      }
      if (AdductIonAssumption != 0) {
        // Enum size is the varint size of its integer value; a member numbered 1 adds 2 + 1 = 3
        // bytes.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) AdductIonAssumption);
      }
      if (AdductIonMassNmz != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(AdductIonMassNmz);
      }
      if (UseExcludeIon != false) {
        size += 2 + 1;
      }
      if (SearchOrderInclude != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SearchOrderInclude);
      }
      // The codec counts tag, length prefix and body for every IncludeIon entry; an empty list
      // adds 0.
      size += includeIon_.CalculateSize(_repeated_includeIon_codec);
      if (UseIncludeIon != false) {
        size += 2 + 1;
      }
      size += excludeIon_.CalculateSize(_repeated_excludeIon_codec);
      if (SearchOrderIsotope != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) SearchOrderIsotope);
      }
      size += isotopePatternList_.CalculateSize(_repeated_isotopePatternList_codec);
      if (UseIsotopePattern != false) {
        size += 2 + 1;
      }
      if (SearchDelayTimeMsec != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SearchDelayTimeMsec);
      }
      if (ExclusionForSurveysWithDifferentRetentionTime != false) {
        size += 2 + 1;
      }
      if (IsotopicClusterUpperChargeState != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IsotopicClusterUpperChargeState);
      }
      if (IsotopicClusterAllowableTolerancePpm != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IsotopicClusterAllowableTolerancePpm);
      }
      if (IsotopicClusterLowerIntensity001Pct != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(IsotopicClusterLowerIntensity001Pct);
      }
      if (DdaCeMode != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) DdaCeMode);
      }
      if (CeFixedMv != 0) {
        // Int32 sizing matches WriteInt32, so a negative value yields 10 here and the field costs
        // 12 bytes.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CeFixedMv);
      }
      if (CeQuadraticFactorMv != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CeQuadraticFactorMv);
      }
      if (CeLinearFactorMv != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CeLinearFactorMv);
      }
      if (CeOffsetFactorMv != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CeOffsetFactorMv);
      }
      if (CeSpreadSign != 0) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) CeSpreadSign);
      }
      if (CeSpreadMv != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CeSpreadMv);
      }
      if (ddaVersionTwoParam_ != null) {
        // ComputeMessageSize covers the nested body plus its own length prefix; with a nested
        // message of 4 bytes this adds 2 + 1 + 4 = 7.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DdaVersionTwoParam);
      }
      if (QOneWidthExclude001Pct != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(QOneWidthExclude001Pct);
      }
      return size;
    }

    /// <summary>
    /// Overlays another config onto this one: nonzero scalars and true flags overwrite, lists are
    /// appended, and the nested message is merged field by field rather than replaced.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(DDAConfig other) {
      // Merging from null leaves this instance unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // A zero in the source never wins: if this SearchMzFirstNmz is 500 and other's is 0, it
      // stays 500; if other's is 700, it becomes 700.
      if (other.SearchMzFirstNmz != 0L) {
        SearchMzFirstNmz = other.SearchMzFirstNmz;
      }
      if (other.SearchMzLastNmz != 0L) {
        SearchMzLastNmz = other.SearchMzLastNmz;
      }
      // Only true can be carried over, so merging can turn a flag on but can never turn it off.
      if (other.IsMinimumIonIntensity != false) {
        IsMinimumIonIntensity = other.IsMinimumIonIntensity;
      }
      if (other.MinimumIonIntensity != 0) {
        MinimumIonIntensity = other.MinimumIonIntensity;
      }
      if (other.IsSelectIntensityOrder != false) {
        IsSelectIntensityOrder = other.IsSelectIntensityOrder;
      }
      if (other.IsValence != false) {
        IsValence = other.IsValence;
      }
      if (other.ValenceFirst != 0) {
        ValenceFirst = other.ValenceFirst;
      }
      if (other.ValenceLast != 0) {
        ValenceLast = other.ValenceLast;
      }
      if (other.IncludeUnknownValence != false) {
        IncludeUnknownValence = other.IncludeUnknownValence;
      }
      if (other.ChooseOnlyMonoIsotopic != false) {
        ChooseOnlyMonoIsotopic = other.ChooseOnlyMonoIsotopic;
      }
      if (other.LookOnMonoIsotopic != false) {
        LookOnMonoIsotopic = other.LookOnMonoIsotopic;
      }
      if (other.RepeatMeasureCount != 0) {
        RepeatMeasureCount = other.RepeatMeasureCount;
      }
      if (other.MzTolerancePpm != 0) {
        MzTolerancePpm = other.MzTolerancePpm;
      }
      if (other.MzTolerancePpmExclude != 0) {
        MzTolerancePpmExclude = other.MzTolerancePpmExclude;
      }
      if (other.ExcludePrecursorIon != false) {
        ExcludePrecursorIon = other.ExcludePrecursorIon;
      }
      if (other.AutoExclusionPeriodMsec != 0) {
        AutoExclusionPeriodMsec = other.AutoExclusionPeriodMsec;
      }
      if (other.ExcludeIsotope != false) {
        ExcludeIsotope = other.ExcludeIsotope;
      }
      if (other.ExcludeOtherValenceIon != false) {
        ExcludeOtherValenceIon = other.ExcludeOtherValenceIon;
      }
      // Only a nonzero enum replaces the current one; a source still at the zero member leaves
      // this value as it was.
      if (other.AdductIonAssumption != 0) {
        AdductIonAssumption = other.AdductIonAssumption;
      }
      if (other.AdductIonMassNmz != 0L) {
        AdductIonMassNmz = other.AdductIonMassNmz;
      }
      if (other.UseExcludeIon != false) {
        UseExcludeIon = other.UseExcludeIon;
      }
      if (other.SearchOrderInclude != 0) {
        SearchOrderInclude = other.SearchOrderInclude;
      }
      // Appends rather than replaces: two IncludeIon entries here plus three in other leave five,
      // kept in that order.
      includeIon_.Add(other.includeIon_);
      if (other.UseIncludeIon != false) {
        UseIncludeIon = other.UseIncludeIon;
      }
      excludeIon_.Add(other.excludeIon_);
      if (other.SearchOrderIsotope != 0) {
        SearchOrderIsotope = other.SearchOrderIsotope;
      }
      isotopePatternList_.Add(other.isotopePatternList_);
      if (other.UseIsotopePattern != false) {
        UseIsotopePattern = other.UseIsotopePattern;
      }
      if (other.SearchDelayTimeMsec != 0) {
        SearchDelayTimeMsec = other.SearchDelayTimeMsec;
      }
      if (other.ExclusionForSurveysWithDifferentRetentionTime != false) {
        ExclusionForSurveysWithDifferentRetentionTime = other.ExclusionForSurveysWithDifferentRetentionTime;
      }
      if (other.IsotopicClusterUpperChargeState != 0) {
        IsotopicClusterUpperChargeState = other.IsotopicClusterUpperChargeState;
      }
      if (other.IsotopicClusterAllowableTolerancePpm != 0) {
        IsotopicClusterAllowableTolerancePpm = other.IsotopicClusterAllowableTolerancePpm;
      }
      if (other.IsotopicClusterLowerIntensity001Pct != 0) {
        IsotopicClusterLowerIntensity001Pct = other.IsotopicClusterLowerIntensity001Pct;
      }
      if (other.DdaCeMode != 0) {
        DdaCeMode = other.DdaCeMode;
      }
      if (other.CeFixedMv != 0) {
        CeFixedMv = other.CeFixedMv;
      }
      if (other.CeQuadraticFactorMv != 0) {
        CeQuadraticFactorMv = other.CeQuadraticFactorMv;
      }
      if (other.CeLinearFactorMv != 0) {
        CeLinearFactorMv = other.CeLinearFactorMv;
      }
      if (other.CeOffsetFactorMv != 0) {
        CeOffsetFactorMv = other.CeOffsetFactorMv;
      }
      if (other.CeSpreadSign != 0) {
        CeSpreadSign = other.CeSpreadSign;
      }
      if (other.CeSpreadMv != 0) {
        CeSpreadMv = other.CeSpreadMv;
      }
      // Merges only when the source has the nested message; a null source leaves this one, null or
      // not, untouched.
      if (other.ddaVersionTwoParam_ != null) {
        // Creates an empty nested message first so the merge below has a target; without it the
        // property getter would return null and the call would fail.
        if (ddaVersionTwoParam_ == null) {
          ddaVersionTwoParam_ = new global::QTFL.DDAConfig.Types.DDAVersionTwoParam();
        }
        DdaVersionTwoParam.MergeFrom(other.DdaVersionTwoParam);
      }
      if (other.QOneWidthExclude001Pct != 0) {
        QOneWidthExclude001Pct = other.QOneWidthExclude001Pct;
      }
    }

    /// <summary>
    /// Reads tag after tag until the input ends, assigning each known field; a scalar that appears
    /// twice keeps the last value read, and unlike MergeFrom(DDAConfig) a zero on the wire does
    /// overwrite the current value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input (or at the end of an enclosing length limit), which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown or unexpected tags are skipped and their data discarded, so such fields are
            // not kept when this object is written back out.
            input.SkipLastField();
            break;
          // Tag 80 is field 10 with wire type 0 (varint); any other wire type for field 10 falls
          // to the default branch and is skipped.
          case 80: {
            SearchMzFirstNmz = input.ReadInt64();
            break;
          }
          case 160: {
            SearchMzLastNmz = input.ReadInt64();
            break;
          }
          case 240: {
            IsMinimumIonIntensity = input.ReadBool();
            break;
          }
          case 320: {
            MinimumIonIntensity = input.ReadUInt32();
            break;
          }
          // Tag 608 selects field 76 as a varint bool.
          case 608: {
            IsSelectIntensityOrder = input.ReadBool();
            break;
          }
          case 640: {
            IsValence = input.ReadBool();
            break;
          }
          case 720: {
            ValenceFirst = input.ReadUInt32();
            break;
          }
          case 800: {
            ValenceLast = input.ReadUInt32();
            break;
          }
          case 880: {
            IncludeUnknownValence = input.ReadBool();
            break;
          }
          case 960: {
            ChooseOnlyMonoIsotopic = input.ReadBool();
            break;
          }
          case 1040: {
            LookOnMonoIsotopic = input.ReadBool();
            break;
          }
          case 1120: {
            RepeatMeasureCount = input.ReadUInt32();
            break;
          }
          case 1280: {
            MzTolerancePpm = input.ReadUInt32();
            break;
          }
          case 1320: {
            MzTolerancePpmExclude = input.ReadUInt32();
            break;
          }
          case 1360: {
            ExcludePrecursorIon = input.ReadBool();
            break;
          }
          case 1440: {
            AutoExclusionPeriodMsec = input.ReadUInt32();
            break;
          }
          case 1520: {
            ExcludeIsotope = input.ReadBool();
            break;
          }
          case 1600: {
            ExcludeOtherValenceIon = input.ReadBool();
            break;
          }
          case 1680: {
            // Writes the backing field through a cast rather than the property; an integer with no
            // named ADDUCT_ION member is still stored as that number.
            adductIonAssumption_ = (global::QTFL.ADDUCT_ION) input.ReadEnum();
            break;
          }
          case 1760: {
            AdductIonMassNmz = input.ReadInt64();
            break;
          }
          case 1840: {
            UseExcludeIon = input.ReadBool();
            break;
          }
          case 1960: {
            searchOrderInclude_ = (global::QTFL.SEARCH_ORDER) input.ReadEnum();
            break;
          }
          case 2002: {
            // Each occurrence of tag 2002 appends one parsed IncludeIon, so entries spread across
            // the stream accumulate in arrival order.
            includeIon_.AddEntriesFrom(input, _repeated_includeIon_codec);
            break;
          }
          case 2040: {
            UseIncludeIon = input.ReadBool();
            break;
          }
          case 2082: {
            // Appends one ExcludeIon per occurrence of tag 2082, like the IncludeIon case.
            excludeIon_.AddEntriesFrom(input, _repeated_excludeIon_codec);
            break;
          }
          case 2120: {
            searchOrderIsotope_ = (global::QTFL.SEARCH_ORDER) input.ReadEnum();
            break;
          }
          case 2162: {
            // Appends one IsotopePatternList per occurrence of tag 2162.
            isotopePatternList_.AddEntriesFrom(input, _repeated_isotopePatternList_codec);
            break;
          }
          case 2200: {
            UseIsotopePattern = input.ReadBool();
            break;
          }
          case 2240: {
            SearchDelayTimeMsec = input.ReadUInt32();
            break;
          }
          case 2320: {
            ExclusionForSurveysWithDifferentRetentionTime = input.ReadBool();
            break;
          }
          case 2400: {
            IsotopicClusterUpperChargeState = input.ReadUInt32();
            break;
          }
          case 2480: {
            IsotopicClusterAllowableTolerancePpm = input.ReadUInt32();
            break;
          }
          case 2560: {
            IsotopicClusterLowerIntensity001Pct = input.ReadUInt32();
            break;
          }
          case 2640: {
            ddaCeMode_ = (global::QTFL.DDA_CE_MODE) input.ReadEnum();
            break;
          }
          case 2720: {
            // ReadInt32 accepts the 10-byte form written for negative values, so a -5 written by
            // WriteTo reads back as -5.
            CeFixedMv = input.ReadInt32();
            break;
          }
          case 2800: {
            CeQuadraticFactorMv = input.ReadInt32();
            break;
          }
          case 2880: {
            CeLinearFactorMv = input.ReadInt32();
            break;
          }
          case 2960: {
            CeOffsetFactorMv = input.ReadInt32();
            break;
          }
          case 3040: {
            ceSpreadSign_ = (global::QTFL.CE_SPREAD) input.ReadEnum();
            break;
          }
          case 3120: {
            CeSpreadMv = input.ReadInt32();
            break;
          }
          case 3202: {
            // Reuses an existing nested message instead of replacing it, so several field 400
            // entries in one stream are merged into the same object.
            if (ddaVersionTwoParam_ == null) {
              ddaVersionTwoParam_ = new global::QTFL.DDAConfig.Types.DDAVersionTwoParam();
            }
            // ReadMessage reads the length prefix and limits the nested MergeFrom to that many
            // bytes before control returns to this loop.
            input.ReadMessage(ddaVersionTwoParam_);
            break;
          }
          case 3280: {
            // Tag 3280 is field 410 as a varint, the last field read here.
            QOneWidthExclude001Pct = input.ReadUInt32();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the DDAConfig message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Nested message holding five unsigned settings under fields 10 to 50; DDAConfig carries it
      /// as field 400 and treats null as absent, and it follows the same zero-skipping write, size,
      /// merge and equality rules as its parent.
      /// </summary>
      public sealed class DDAVersionTwoParam : pb::IMessage<DDAVersionTwoParam> {
        /// <summary>
        /// Factory parser for the nested type; each parse starts from an empty instance.
        /// </summary>
        private static readonly pb::MessageParser<DDAVersionTwoParam> _parser = new pb::MessageParser<DDAVersionTwoParam>(() => new DDAVersionTwoParam());

        /// <summary>Field number for the "charge_tolerance_001" field.</summary>
        public const int ChargeTolerance001FieldNumber = 10;
        /// <summary>
        /// Field 10 with tag 80, one byte on the wire as in the parent message.
        /// </summary>
        private uint chargeTolerance001_;

        /// <summary>Field number for the "two_cent_ratio_csd_001pct" field.</summary>
        public const int TwoCentRatioCSD001PctFieldNumber = 20;
        private uint twoCentRatioCSD001Pct_;

        /// <summary>Field number for the "times_charge_ratio_001pct" field.</summary>
        public const int TimesChargeRatio001PctFieldNumber = 30;
        private uint timesChargeRatio001Pct_;

        /// <summary>Field number for the "crowed_ratio_001pct" field.</summary>
        public const int CrowedRatio001PctFieldNumber = 40;
        private uint crowedRatio001Pct_;

        /// <summary>Field number for the "deconv_cent_num" field.</summary>
        public const int DeconvCentNumFieldNumber = 50;
        /// <summary>
        /// Field 50 gives tag 400, encoded as 400 &amp; 127 = 16 plus 128 (144) and then 400
        /// &gt;&gt; 7 = 3.
        /// </summary>
        private uint deconvCentNum_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<DDAVersionTwoParam> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pbr::MessageDescriptor Descriptor {
          // Looks up the first nested type declared under DDAConfig's descriptor, so this index
          // must match that declaration order.
          get { return global::QTFL.DDAConfig.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DDAVersionTwoParam() {
        }

        /// <summary>
        /// Every field is a uint, so copying by value yields a fully independent instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DDAVersionTwoParam(DDAVersionTwoParam other) : this() {
          chargeTolerance001_ = other.chargeTolerance001_;
          twoCentRatioCSD001Pct_ = other.twoCentRatioCSD001Pct_;
          timesChargeRatio001Pct_ = other.timesChargeRatio001Pct_;
          crowedRatio001Pct_ = other.crowedRatio001Pct_;
          deconvCentNum_ = other.deconvCentNum_;
        }

        /// <summary>
        /// Delegates to the copy constructor; the parent's copy constructor and Clone call this for
        /// field 400.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DDAVersionTwoParam Clone() {
          return new DDAVersionTwoParam(this);
        }

        /// <summary>Field number for the "charge_tolerance_001" field.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint ChargeTolerance001 {
          get { return chargeTolerance001_; }
          // No range check: values are stored as given, with their units implied only by the
          // names.
          set {
            chargeTolerance001_ = value;
          }
        }

        /// <summary>Field number for the "two_cent_ratio_csd_001pct" field.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint TwoCentRatioCSD001Pct {
          get { return twoCentRatioCSD001Pct_; }
          set {
            twoCentRatioCSD001Pct_ = value;
          }
        }

        /// <summary>Field number for the "times_charge_ratio_001pct" field.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint TimesChargeRatio001Pct {
          get { return timesChargeRatio001Pct_; }
          set {
            timesChargeRatio001Pct_ = value;
          }
        }

        /// <summary>Field number for the "crowed_ratio_001pct" field.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint CrowedRatio001Pct {
          get { return crowedRatio001Pct_; }
          set {
            crowedRatio001Pct_ = value;
          }
        }

        /// <summary>Field number for the "deconv_cent_num" field.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public uint DeconvCentNum {
          get { return deconvCentNum_; }
          set {
            deconvCentNum_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override bool Equals(object other) {
          return Equals(other as DDAVersionTwoParam);
        }

        /// <summary>
        /// Null gives false, the same reference gives true, otherwise all five uints must match.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool Equals(DDAVersionTwoParam other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (ChargeTolerance001 != other.ChargeTolerance001) return false;
          if (TwoCentRatioCSD001Pct != other.TwoCentRatioCSD001Pct) return false;
          if (TimesChargeRatio001Pct != other.TimesChargeRatio001Pct) return false;
          if (CrowedRatio001Pct != other.CrowedRatio001Pct) return false;
          if (DeconvCentNum != other.DeconvCentNum) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetHashCode() {
          int hash = 1;
          if (ChargeTolerance001 != 0) hash ^= ChargeTolerance001.GetHashCode();
          if (TwoCentRatioCSD001Pct != 0) hash ^= TwoCentRatioCSD001Pct.GetHashCode();
          if (TimesChargeRatio001Pct != 0) hash ^= TimesChargeRatio001Pct.GetHashCode();
          if (CrowedRatio001Pct != 0) hash ^= CrowedRatio001Pct.GetHashCode();
          if (DeconvCentNum != 0) hash ^= DeconvCentNum.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes only nonzero fields, in field order; an all-zero instance writes no bytes, though
        /// the parent still emits its tag and a zero length for it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          if (ChargeTolerance001 != 0) {
            // Tag 80 is below 128 and is written as one byte.
            output.WriteRawTag(80);
            output.WriteUInt32(ChargeTolerance001);
          }
          if (TwoCentRatioCSD001Pct != 0) {
            output.WriteRawTag(160, 1);
            output.WriteUInt32(TwoCentRatioCSD001Pct);
          }
          if (TimesChargeRatio001Pct != 0) {
            output.WriteRawTag(240, 1);
            output.WriteUInt32(TimesChargeRatio001Pct);
          }
          if (CrowedRatio001Pct != 0) {
            output.WriteRawTag(192, 2);
            output.WriteUInt32(CrowedRatio001Pct);
          }
          if (DeconvCentNum != 0) {
            // Bytes 144, 3 are the varint of tag 400 for field 50.
            output.WriteRawTag(144, 3);
            output.WriteUInt32(DeconvCentNum);
          }
        }

        /// <summary>
        /// Must match WriteTo; the parent adds this total, plus the length prefix, into its own
        /// CalculateSize for field 400.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          int size = 0;
          if (ChargeTolerance001 != 0) {
            // One byte of tag plus the varint value size; for example 200 adds 1 + 2 = 3.
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChargeTolerance001);
          }
          if (TwoCentRatioCSD001Pct != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TwoCentRatioCSD001Pct);
          }
          if (TimesChargeRatio001Pct != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TimesChargeRatio001Pct);
          }
          if (CrowedRatio001Pct != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CrowedRatio001Pct);
          }
          if (DeconvCentNum != 0) {
            size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DeconvCentNum);
          }
          return size;
        }

        /// <summary>
        /// Nonzero fields in the source overwrite; zeros leave the current values, and a null
        /// source does nothing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(DDAVersionTwoParam other) {
          if (other == null) {
            return;
          }
          if (other.ChargeTolerance001 != 0) {
            ChargeTolerance001 = other.ChargeTolerance001;
          }
          if (other.TwoCentRatioCSD001Pct != 0) {
            TwoCentRatioCSD001Pct = other.TwoCentRatioCSD001Pct;
          }
          if (other.TimesChargeRatio001Pct != 0) {
            TimesChargeRatio001Pct = other.TimesChargeRatio001Pct;
          }
          if (other.CrowedRatio001Pct != 0) {
            CrowedRatio001Pct = other.CrowedRatio001Pct;
          }
          // A source DeconvCentNum of 0 cannot reset a current value of, say, 4.
          if (other.DeconvCentNum != 0) {
            DeconvCentNum = other.DeconvCentNum;
          }
        }

        /// <summary>
        /// Called by the parent's ReadMessage with a length limit in place, so reading stops at the
        /// end of the nested bytes; a repeated tag overwrites the earlier value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                // Unrecognised fields inside the nested message are skipped and dropped.
                input.SkipLastField();
                break;
              case 80: {
                ChargeTolerance001 = input.ReadUInt32();
                break;
              }
              case 160: {
                TwoCentRatioCSD001Pct = input.ReadUInt32();
                break;
              }
              case 240: {
                TimesChargeRatio001Pct = input.ReadUInt32();
                break;
              }
              case 320: {
                CrowedRatio001Pct = input.ReadUInt32();
                break;
              }
              // Tag 400 is field 50 with varint wire type, mapped to DeconvCentNum.
              case 400: {
                DeconvCentNum = input.ReadUInt32();
                break;
              }
            }
          }
        }
      }
    }
    #endregion
  }
}

#endregion Designer generated code
