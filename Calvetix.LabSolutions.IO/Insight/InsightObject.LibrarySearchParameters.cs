/*
 * Keeps the MS library search settings of an Insight project, loads them from the project XML,
 * writes them back and reports edits to the audit trail. OnLoadData resets everything with
 * Initialize(true) and runs the nine Load methods in a fixed order. When asked, it then snapshots
 * the results into the nullable Loaded properties. The public setters change only the current
 * values. OnGetCurrentAuditTrailList adds one audit item for each setting that differs from its
 * snapshot, and OnClearModifiedFlagAndAuditTrail makes the current values the new baseline.
 * OnGetData writes all settings as child elements of one element through the parent's
 * ProjectWriter.
 */
using System;
using System.Xml;
using System.Globalization;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

using Calvetix.LabSolutions.IO;
using Calvetix.LabSolutions.IO.MassDataProc;

namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>
    /// Object for Insight project file I/O
    /// </summary>
    public partial class InsightObject : InsightStorage
    {
        #region Nested Classes

        /// <summary>
        /// Insight object component class
        /// </summary>
        public class LibrarySearchParametersObject : InsightObjectComponent
        {
            #region Constants
            /// <summary>
            /// Parent element for the whole group. OnGetData writes it around the nine value
            /// elements, and each Load method reads its value through a path made of this tag, a
            /// slash and the value's own tag.
            /// </summary>
            private const string LibrarySearchParametersTag = "library_search_parameters";
            /// <summary>
            /// The element name ends in library_search while the property ends in LibrarySpectrum;
            /// files contain the string, not the property name. Changing any of these tags means
            /// files written with the old names no longer match.
            /// </summary>
            private const string ExcludePrecursorFromLibrarySpectrumTag = "exclude_precursor_from_library_search";
            private const string FillTag = "fill";
            private const string FillWithinRangeOnlyTag = "fill_within_range_only";
            private const string UseInsightSearchTag = "use_insight_search";
            private const string MinCentroidsToMatchTag = "min_centroids_to_match";
            private const string MaxCentroidsToMissTag = "max_centroids_to_miss";
            private const string MassPowerTag = "mass_power";
            private const string IntensityPowerTag = "intensity_power";
            private const string ScoringModeTag = "scoring_mode";

            // defaults
            private const bool DefaultExcludePrecursorFromLibrarySpectrum = false;
            /// <summary>
            /// Values given by Initialize. They are kept after loading a file whose
            /// InsightObjectVersion is 1 or lower and restored by SetDefaults; for example, a reset
            /// leaves MinCentroidsToMatch at 1, MaxCentroidsToMiss at 3 and IntensityPower at 0.5.
            /// </summary>
            private const bool DefaultFill = false;
            private const bool DefaultFillWithinRangeOnly = false;
            private const bool DefaultUseInsightSearch = false;
            private const int DefaultMinCentroidsToMatch = 1;
            private const int DefaultMaxCentroidsToMiss = 3;
            private const double DefaultMassPower = 0;
            private const double DefaultIntensityPower = 0.5;
            private const ScoreMode DefaultScoreMode = ScoreMode.Normal;
            #endregion Constants


            #region Nested Classes
            /// <summary>
            /// Score mode
            /// </summary>
            public enum ScoreMode
            {
                /// <summary>
                /// マッチしたマススペクトルに一致
                /// </summary>
                Normal,

                /// <summary>
                /// 双方向要素の平均化を行う
                /// </summary>
                BothAverage,

                /// <summary>
                /// 双方向要素のベスト化を行う
                /// </summary>
                BothBest
            }

            #endregion Nested Classes


            #region Members
            // リンクしているInsightObject
            private InsightObject _parentInsightObj;
            #endregion Members

            #region Constructors
            /// <summary>
            /// Initialize(true) can run before the parent is stored because Initialize sets only
            /// properties. Every Load method and OnGetData then reach the project through
            /// _parentInsightObj.
            /// </summary>
            internal LibrarySearchParametersObject(InsightObject insightObj)
            {
                Initialize(true);
                _parentInsightObj = insightObj;
            }
            #endregion Constructors


            #region Private Methods
            /// <summary>
            /// Copies the nine current settings from rhs but not rhs's Loaded snapshot. A null rhs
            /// returns at once and leaves this object as it was. In SetLibrarySearchParameters,
            /// where Initialize(false) runs first, a null argument therefore ends with all
            /// defaults.
            /// </summary>
            private void Copy(LibrarySearchParametersObject rhs, bool copyAuditData)
            {
                if (rhs == null) return;
                ExcludePrecursorFromLibrarySpectrum = rhs.ExcludePrecursorFromLibrarySpectrum;
                Fill = rhs.Fill;
                FillWithinRangeOnly = rhs.FillWithinRangeOnly;
                UseInsightSearch = rhs.UseInsightSearch;
                MinCentroidsToMatch = rhs.MinCentroidsToMatch;
                MaxCentroidsToMiss = rhs.MaxCentroidsToMiss;
                MassPower = rhs.MassPower;
                IntensityPower = rhs.IntensityPower;
                ScoringMode = rhs.ScoringMode;

                // With copyAuditData the copied values become this object's own baseline, so no
                // difference from them is reported afterwards.
                if (copyAuditData) InitializeAuditTrailData();
            }

            /// <summary>
            /// Sets the nine settings to their defaults. With clearAuditData true it also nulls
            /// every Loaded snapshot, so OnGetCurrentAuditTrailList returns without adding items
            /// until a new snapshot is taken. With false the snapshot is kept, so the reset is
            /// later reported as a change from the loaded values.
            /// </summary>
            private void Initialize(bool clearAuditData)
            {
                ExcludePrecursorFromLibrarySpectrum = DefaultExcludePrecursorFromLibrarySpectrum;
                Fill = DefaultFill;
                FillWithinRangeOnly = DefaultFillWithinRangeOnly;
                UseInsightSearch = DefaultUseInsightSearch;
                MinCentroidsToMatch = DefaultMinCentroidsToMatch;
                MaxCentroidsToMiss = DefaultMaxCentroidsToMiss;
                MassPower = DefaultMassPower;
                IntensityPower = DefaultIntensityPower;
                ScoringMode = DefaultScoreMode;

                if (clearAuditData)
                {
                    ExcludePrecursorFromLibrarySpectrumLoaded = null;
                    FillLoaded = null;
                    FillWithinRangeOnlyLoaded = null;
                    UseInsightSearchLoaded = null;
                    MinCentroidsToMatchLoaded = null;
                    MaxCentroidsToMissLoaded = null;
                    MassPowerLoaded = null;
                    IntensityPowerLoaded = null;
                    ScoringModeLoaded = null;
                }
            }

            /// <summary>
            /// Records the current settings as the audit baseline. It fills all nine snapshots
            /// together, which the null check in OnGetCurrentAuditTrailList depends on.
            /// </summary>
            private void InitializeAuditTrailData()
            {
                ExcludePrecursorFromLibrarySpectrumLoaded = ExcludePrecursorFromLibrarySpectrum;
                FillLoaded = Fill;
                FillWithinRangeOnlyLoaded = FillWithinRangeOnly;
                UseInsightSearchLoaded = UseInsightSearch;
                MinCentroidsToMatchLoaded = MinCentroidsToMatch;
                MaxCentroidsToMissLoaded = MaxCentroidsToMiss;
                MassPowerLoaded = MassPower;
                IntensityPowerLoaded = IntensityPower;
                ScoringModeLoaded = ScoringMode;
            }
            #endregion Private Methods


            #region Properties
            /// <summary>
            /// Exclude precursor from library spectrum
            /// </summary>
            public bool ExcludePrecursorFromLibrarySpectrum { get; private set; }

            /// <summary>
            /// Fill unmatched library centroids with data centroid
            /// </summary>
            public bool Fill { get; private set; }

            /// <summary>
            /// Fill using only data centroids within a library centroids mass range
            /// </summary>
            public bool FillWithinRangeOnly { get; private set; }

            /// <summary>
            /// Use Nearest Mass searching
            /// </summary>
            public bool UseInsightSearch { get; private set; }

            /// <summary>
            /// Minimum library centroids to match
            /// </summary>
            public int MinCentroidsToMatch { get; private set; }

            /// <summary>
            /// Maximum library centroids to miss
            /// </summary>
            public int MaxCentroidsToMiss { get; private set; }

            /// <summary>
            /// Power to apply to m/z
            /// </summary>
            public double MassPower { get; private set; }

            /// <summary>
            /// Power to apply to intensity
            /// </summary>
            public double IntensityPower { get; private set; }

            /// <summary>
            /// Scoring mode parameter
            /// </summary>
            public ScoreMode ScoringMode { get; private set; }

            /// <summary>
            /// Original Exclude precursor from library spectrum value read from Insight file
            /// </summary>
            public bool? ExcludePrecursorFromLibrarySpectrumLoaded { get; set; }

            /// <summary>
            /// Original fill value read from Insight file
            /// </summary>
            public bool? FillLoaded { get; set; }

            /// <summary>
            /// Original fill within range only boolean value read from Insight file
            /// </summary>
            public bool? FillWithinRangeOnlyLoaded { get; set; }

            /// <summary>
            /// Original use Insight search value read from Insight file
            /// </summary>
            public bool? UseInsightSearchLoaded { get; set; }

            /// <summary>
            /// Original Minimum Library Centroids to Match value read from Insight file
            /// </summary>
            public int? MinCentroidsToMatchLoaded { get; set; }

            /// <summary>
            /// Original Maximum Library Centroids to Miss value read from Insight file
            /// </summary>
            public int? MaxCentroidsToMissLoaded { get; set; }

            /// <summary>
            /// Original Mass Power value read from Insight file
            /// </summary>
            public double? MassPowerLoaded { get; set; }

            /// <summary>
            /// Original Intensity Power value read from Insight file
            /// </summary>
            public double? IntensityPowerLoaded { get; set; }

            /// <summary>
            /// Original ScoringMode value read from Insight file
            /// </summary>
            public ScoreMode? ScoringModeLoaded { get; set; }
            #endregion Properties


            #region Public Methods
            /// <summary>
            /// Sets the library search parameters
            /// </summary>
            /// <param name="librarysearchparams">The library search parameters to set</param>
            public void SetLibrarySearchParameters(LibrarySearchParametersObject librarysearchparams)
            {
                // Resets first so the result is the defaults overlaid by the argument, then copies
                // without touching the snapshot. Differences from the values loaded from the file
                // therefore still reach the audit trail.
                Initialize(false);
                Copy(librarysearchparams, false);
            }

            /// <summary>
            /// Sets the exclude precursor from library setting
            /// </summary>
            /// <param name="excludePrecursorFromLibrarySpectrum">The type</param>
            public void SetExcludePrecursorFromLibrarySpectrum(bool excludePrecursorFromLibrarySpectrum)
            {
                // Each setter changes only the current value and leaves the Loaded snapshot alone.
                // After setting true over a loaded false, the next audit list holds an entry for
                // this setting built from the Off and On strings.
                ExcludePrecursorFromLibrarySpectrum = excludePrecursorFromLibrarySpectrum;
            }

            /// <summary>
            /// Sets the use fill setting
            /// </summary>
            /// <param name="fill">The type</param>
            public void SetFill(bool fill)
            {
                Fill = fill;
            }

            /// <summary>
            /// Sets the fill within range only setting
            /// </summary>
            /// <param name="fillWithinRangeOnly">The type</param>
            public void SetFillWithinRangeOnly(bool fillWithinRangeOnly)
            {
                FillWithinRangeOnly = fillWithinRangeOnly;
            }

            /// <summary>
            /// Sets the use Insight search setting
            /// </summary>
            /// <param name="useInsightSearch">The type</param>
            public void SetUseInsightSearch(bool useInsightSearch)
            {
                UseInsightSearch = useInsightSearch;
            }

            /// <summary>
            /// Sets the MinCentroidsToMatch setting
            /// </summary>
            /// <param name="minCentroidsToMatch">The type</param>
            public void SetMinCentroidsToMatch(int minCentroidsToMatch)
            {
                // The value is stored as given, including zero or a negative count, and OnGetData
                // writes it unchanged.
                MinCentroidsToMatch = minCentroidsToMatch;
            }

            /// <summary>
            /// Sets the max centroids to miss setting
            /// </summary>
            /// <param name="maxCentroidsToMiss">The type</param>
            public void SetMaxCentroidsToMiss(int maxCentroidsToMiss)
            {
                MaxCentroidsToMiss = maxCentroidsToMiss;
            }

            /// <summary>
            /// Sets the mass power setting
            /// </summary>
            /// <param name="massPower">The type</param>
            public void SetMassPower(double massPower)
            {
                MassPower = massPower;
            }

            /// <summary>
            /// Sets the intensity power setting
            /// </summary>
            /// <param name="intensityPower">The type</param>
            public void SetIntensityPower(double intensityPower)
            {
                IntensityPower = intensityPower;
            }

            /// <summary>
            /// Sets the scoring mode setting
            /// </summary>
            /// <param name="scoringMode">The type</param>
            public void SetScoringMode(ScoreMode scoringMode)
            {
                ScoringMode = scoringMode;
            }

            /// <summary>
            /// Sets the library search parameters to default values
            /// </summary>
            public void SetDefaults()
            {
                // Uses Initialize(false), so the snapshot survives and the reset shows up as
                // changes. With a loaded MaxCentroidsToMiss of 5, for example, the next audit list
                // holds the text 5 -> 3.
                Initialize(false);
            }

            #endregion Public Methods


            #region File I/O Methods
            /// <summary>
            /// Initialize(true) first clears values and snapshots left from an earlier file. The
            /// loads then run in order, and the first failure throws a FormatException naming that
            /// load. Settings loaded before it keep the file's values; the rest keep their
            /// defaults.
            /// </summary>
            internal override void OnLoadData(bool createAuditData)
            {
                Initialize(true);

                // A Load method fails only for a file newer than version 1 whose element is
                // missing or whose text does not parse; older files pass every load with defaults.
                if (!LoadExcludePrecursorFromLibrarySpectrum()) throw new System.FormatException("LibrarySearchParametersObject:OnLoadData() LoadExcludePrecursorFromLibrarySpectrum failed.");
                if (!LoadFill()) throw new System.FormatException("LibrarySearchParametersObject:OnLoadData() LoadFill failed.");
                if (!LoadFillWithinRangeOnly()) throw new System.FormatException("LibrarySearchParametersObject:OnLoadData() LoadFillWithinRangeOnly failed.");
                if (!LoadUseInsightSearch()) throw new System.FormatException("LibrarySearchParametersObject:OnLoadData() LoadUseInsightSearch failed.");
                if (!LoadMinCentroidsToMatch()) throw new System.FormatException("LibrarySearchParametersObject:OnLoadData() LoadMinCentroidsToMatch failed.");
                if (!LoadMaxCentroidsToMiss()) throw new System.FormatException("LibrarySearchParametersObject:OnLoadData() LoadMaxCentroidsToMiss failed.");
                if (!LoadMassPower()) throw new System.FormatException("LibrarySearchParametersObject:OnLoadData() LoadMassPower failed.");
                if (!LoadIntensityPower()) throw new System.FormatException("LibrarySearchParametersObject:OnLoadData() LoadIntensityPower failed.");
                if (!LoadScoringMode()) throw new System.FormatException("LibrarySearchParametersObject:OnLoadData() LoadScoringMode failed.");

                // Without createAuditData the snapshots stay null from Initialize(true), so
                // OnGetCurrentAuditTrailList reports nothing until
                // OnClearModifiedFlagAndAuditTrail sets a baseline.
                if (createAuditData) InitializeAuditTrailData();
            }

            /// <summary>
            /// Writes with the invariant culture so the Load methods can read the text back. A bool
            /// is written as True or False, which bool.TryParse accepts. A double such as 0.5 is
            /// written with a dot, matching the invariant double.TryParse used on loading.
            /// </summary>
            internal override void OnGetData()
            {

                if (!string.IsNullOrEmpty(LibrarySearchParametersTag))
                {
                    // The loader finds each value by its path, not its position, so reading does
                    // not rely on the order of these child elements.
                    _parentInsightObj.ProjectWriter.WriteStartElement(LibrarySearchParametersTag);
                    _parentInsightObj.ProjectWriter.WriteElementString(ExcludePrecursorFromLibrarySpectrumTag, ExcludePrecursorFromLibrarySpectrum.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(FillTag, Fill.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(FillWithinRangeOnlyTag, FillWithinRangeOnly.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(UseInsightSearchTag, UseInsightSearch.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(MinCentroidsToMatchTag, MinCentroidsToMatch.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(MaxCentroidsToMissTag, MaxCentroidsToMiss.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(MassPowerTag, MassPower.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(IntensityPowerTag, IntensityPower.ToString(CultureInfo.InvariantCulture));
                    // ScoringMode is stored as its enum number: Normal is written as 0,
                    // BothAverage as 1 and BothBest as 2. LoadScoringMode casts the number back,
                    // so reordering the enum members would change what stored files mean.
                    _parentInsightObj.ProjectWriter.WriteElementString(ScoringModeTag, ((int)ScoringMode).ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            /// <summary>
            /// Adds one audit item for each setting whose current value differs from its snapshot,
            /// filed under the qualitative parameters group and the MSn library search section.
            /// Each item's text has the form old -&gt; new.
            /// </summary>
            internal override void OnGetCurrentAuditTrailList()
            {
                // All nine snapshots are checked together because the mass and intensity power
                // branches below cast the nullable values to double, which would throw on null.
                if (ExcludePrecursorFromLibrarySpectrumLoaded == null ||
                    FillLoaded == null ||
                    FillWithinRangeOnlyLoaded == null ||
                    UseInsightSearchLoaded == null ||
                    MinCentroidsToMatchLoaded == null ||
                    MaxCentroidsToMissLoaded == null ||
                    MassPowerLoaded == null ||
                    IntensityPowerLoaded == null ||
                    ScoringModeLoaded == null)
                {
                    // should never happen
                    return;
                }

                // Both values are bool and they differ, so the new value is the opposite of the
                // loaded one, and both halves of the text are chosen from UseInsightSearchLoaded.
                // A loaded true gives the Insight algorithm string followed by the LabSolutions
                // one.
                if (UseInsightSearchLoaded != UseInsightSearch)
                {
                    string updateString;
                    updateString = string.Format("{0} -> {1}",
                                (UseInsightSearchLoaded == true ? InsightParam.InsightResource.AlgorithmInsightString : InsightParam.InsightResource.AlgorithmLabSolutionsString),
                                (UseInsightSearchLoaded == true ? InsightParam.InsightResource.AlgorithmLabSolutionsString : InsightParam.InsightResource.AlgorithmInsightString));

                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.MSnLibrarySearchParametersSectionId, InsightParam.InsightResource.AlgorithmId, updateString);
                }

                // This flag and the two fill flags below are shown with the On and Off resource
                // strings rather than True or False.
                if (ExcludePrecursorFromLibrarySpectrumLoaded != ExcludePrecursorFromLibrarySpectrum)
                {
                    string updateString;
                    updateString = string.Format("{0} -> {1}",
                                (ExcludePrecursorFromLibrarySpectrumLoaded == true ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString),
                                (ExcludePrecursorFromLibrarySpectrum == true ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString));

                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.MSnLibrarySearchParametersSectionId, InsightParam.InsightResource.ExcludePrecursorId, updateString);
                }

                if (FillLoaded != Fill)
                {
                    string updateString;
                    updateString = string.Format("{0} -> {1}",
                                (FillLoaded == true ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString),
                                (Fill == true ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString));

                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.MSnLibrarySearchParametersSectionId, InsightParam.InsightResource.FillId, updateString);
                }

                if (FillWithinRangeOnlyLoaded != FillWithinRangeOnly)
                {
                    string updateString;
                    updateString = string.Format("{0} -> {1}",
                                (FillWithinRangeOnlyLoaded == true ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString),
                                (FillWithinRangeOnly == true ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString));

                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.MSnLibrarySearchParametersSectionId, InsightParam.InsightResource.FillInRangeOnlyId, updateString);
                }

                // The nullable int compares by value with the current int, and string.Format
                // prints both as plain numbers, for example 1 -> 2.
                if (MinCentroidsToMatchLoaded != MinCentroidsToMatch)
                {
                    string updateString;
                    updateString = string.Format("{0} -> {1}",
                                MinCentroidsToMatchLoaded,
                                MinCentroidsToMatch);

                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.MSnLibrarySearchParametersSectionId, InsightParam.InsightResource.MinCentroidsToMatchId, updateString);
                }

                if (MaxCentroidsToMissLoaded != MaxCentroidsToMiss)
                {
                    string updateString;
                    updateString = string.Format("{0} -> {1}",
                                MaxCentroidsToMissLoaded,
                                MaxCentroidsToMiss);

                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.MSnLibrarySearchParametersSectionId, InsightParam.InsightResource.MaxCentroidsToMissId, updateString);
                }

                // Doubles are compared through Tool.CompareDouble rather than !=, and only a
                // nonzero result is reported. string.Format here uses the current culture, so the
                // decimal separator in the audit text can differ from the invariant one in the
                // file.
                if (Tool.CompareDouble((double)MassPowerLoaded, MassPower, 4) != 0)
                {
                    string updateString;
                    updateString = string.Format("{0} -> {1}",
                                (double)MassPowerLoaded,
                                MassPower);

                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.MSnLibrarySearchParametersSectionId, InsightParam.InsightResource.MassPowerId, updateString);
                }

                if (Tool.CompareDouble((double)IntensityPowerLoaded, IntensityPower, 4) != 0)
                {
                    string updateString;
                    updateString = string.Format("{0} -> {1}",
                                (double)IntensityPowerLoaded,
                                IntensityPower);

                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.MSnLibrarySearchParametersSectionId, InsightParam.InsightResource.IntensityPowerId, updateString);
                }

                // ScoreModeToString turns the enum values into resource strings rather than
                // showing them by name.
                if (ScoringModeLoaded != ScoringMode)
                {
                    string updateString;
                    updateString = string.Format("{0} -> {1}",
                                ScoreModeToString((ScoreMode)ScoringModeLoaded),
                                ScoreModeToString(ScoringMode));

                    _parentInsightObj.AddAuditTrailItem(InsightParam.InsightResource.QualitativeParametersGroupId, InsightParam.InsightResource.MSnLibrarySearchParametersSectionId, InsightParam.InsightResource.ScoringModeId, updateString);
                }
            }

            /// <summary>
            /// Maps each of the three members to its resource string. Any other number, such as a 7
            /// read by LoadScoringMode, falls through the switch and gives an empty string.
            /// </summary>
            private string ScoreModeToString(ScoreMode scoreMode)
            {
                string resString = string.Empty;
                switch (scoreMode)
                {
                    case ScoreMode.Normal:
                        resString = InsightParam.InsightResource.ScoringModeNormalString;
                        break;
                    case ScoreMode.BothAverage:
                        resString = InsightParam.InsightResource.ScoringModeBothAverageString;
                        break;
                    case ScoreMode.BothBest:
                        resString = InsightParam.InsightResource.ScoringModeBothBestString;
                        break;
                }
                return resString;
            }

            /// <summary>
            /// Makes the current values the new baseline, so an audit list taken right after holds
            /// no items until a setting changes again.
            /// </summary>
            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                InitializeAuditTrailData();
            }

            /// <summary>
            /// Restores defaults and clears the snapshots, leaving the object as a fresh
            /// constructor would, except that the parent stays set.
            /// </summary>
            internal override void OnClose()
            {
                Initialize(true);
            }

            // 除外マスリスト　LibrarySearchParameters.ExcludePrecursorFromLibrarySpectrum
            private bool LoadExcludePrecursorFromLibrarySpectrum()
            {
                bool ret = false;
                // Files at InsightObjectVersion 1 or lower carry no library search parameters, so
                // the method succeeds and the default set by Initialize stays. For newer files, a
                // missing node or text that bool.TryParse rejects returns false and makes
                // OnLoadData throw; the other Load methods follow the same pattern.
                if (_parentInsightObj.InsightObjectVersion > 1)
                {
                    // The path joins the parent and child tags, here
                    // library_search_parameters/exclude_precursor_from_library_search.
                    XmlNode dataNode = _parentInsightObj.GetNode(LibrarySearchParametersTag + "/" + ExcludePrecursorFromLibrarySpectrumTag);
                    // InnerXml is parsed, so the element must hold only a boolean word such as
                    // True or false; any other content counts as a failed load.
                    if ((dataNode != null) && (bool.TryParse(dataNode.InnerXml, out bool excl)))
                    {
                        ExcludePrecursorFromLibrarySpectrum = excl;
                        ret = true;
                    }
                }
                else
                {
                    ret = true;
                }
                return ret;
            }

            // 未一致スペクトルをフィル LibrarySearchParameters.Fill 
            private bool LoadFill()
            {
                bool ret = false;
                if (_parentInsightObj.InsightObjectVersion > 1)
                {
                    XmlNode dataNode = _parentInsightObj.GetNode(LibrarySearchParametersTag + "/" + FillTag);
                    if ((dataNode != null) && (bool.TryParse(dataNode.InnerXml, out bool fill)))
                    {
                        Fill = fill;
                        ret = true;
                    }
                }
                else
                {
                    ret = true;
                }
                return ret;
            }

            //　未一致の正規化ライブラリスペクトル LibrarySearchParameters.FillWithinRangeOnly
            private bool LoadFillWithinRangeOnly()
            {
                bool ret = false;
                if (_parentInsightObj.InsightObjectVersion > 1)
                {
                    XmlNode dataNode = _parentInsightObj.GetNode(LibrarySearchParametersTag + "/" + FillWithinRangeOnlyTag);
                    if ((dataNode != null) && (bool.TryParse(dataNode.InnerXml, out bool fillrange)))
                    {
                        FillWithinRangeOnly = fillrange;
                        ret = true;
                    }
                }
                else
                {
                    ret = true;
                }
                return ret;
            }

            // 独自検索　LibrarySearchParameters.UseInsightSearch
            private bool LoadUseInsightSearch()
            {
                bool ret = false;

                if (_parentInsightObj.InsightObjectVersion > 1)
                {
                    XmlNode dataNode = _parentInsightObj.GetNode(LibrarySearchParametersTag + "/" + UseInsightSearchTag);
                    if ((dataNode != null) && (bool.TryParse(dataNode.InnerXml, out bool usesearch)))
                    {
                        UseInsightSearch = usesearch;
                        ret = true;
                    }
                }
                else
                {
                    ret = true;
                }

                return ret;
            }

            // 最小一致ピーク LibrarySearchParameters.MinCentroidsToMatch
            private bool LoadMinCentroidsToMatch()
            {
                bool ret = false;

                if (_parentInsightObj.InsightObjectVersion > 1)
                {
                    XmlNode dataNode = _parentInsightObj.GetNode(LibrarySearchParametersTag + "/" + MinCentroidsToMatchTag);
                    // The count is accepted as parsed, so a file value of 0 or -1 becomes
                    // MinCentroidsToMatch unchanged.
                    if ((dataNode != null) && (int.TryParse(dataNode.InnerXml, out int min)))
                    {
                        MinCentroidsToMatch = min;
                        ret = true;
                    }
                }
                else
                {
                    ret = true;
                }

                return ret;
            }

            // 最大未一致ピーク LibrarySearchParameters.MaxCentroidsToMiss
            private bool LoadMaxCentroidsToMiss()
            {
                bool ret = false;

                if (_parentInsightObj.InsightObjectVersion > 1)
                {
                    XmlNode dataNode = _parentInsightObj.GetNode(LibrarySearchParametersTag + "/" + MaxCentroidsToMissTag);
                    if ((dataNode != null) && (int.TryParse(dataNode.InnerXml, out int max)))
                    {
                        MaxCentroidsToMiss = max;
                        ret = true;
                    }
                }
                else
                {
                    ret = true;
                }

                return ret;
            }

            // m/z重み値 LibrarySearchParameters.MassPower
            private bool LoadMassPower()
            {
                bool ret = false;

                if (_parentInsightObj.InsightObjectVersion > 1)
                {
                    XmlNode dataNode = _parentInsightObj.GetNode(LibrarySearchParametersTag + "/" + MassPowerTag);
                    // Parsed with the invariant culture and Float plus AllowThousands, so 0.5
                    // reads as 0.5 in any locale and 1,000.5 reads as 1000.5. Exponent forms such
                    // as 5E-1 are also accepted.
                    if ((dataNode != null) && (double.TryParse(dataNode.InnerXml, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double mass)))
                    {
                        MassPower = mass;
                        ret = true;
                    }
                }
                else
                {
                    ret = true;
                }

                return ret;
            }

            // Intensit重み値 LibrarySearchParameters.IntensityPower
            private bool LoadIntensityPower()
            {
                bool ret = false;

                if (_parentInsightObj.InsightObjectVersion > 1)
                {
                    XmlNode dataNode = _parentInsightObj.GetNode(LibrarySearchParametersTag + "/" + IntensityPowerTag);
                    // Same parsing as LoadMassPower, so the default 0.5 that OnGetData writes
                    // reads back exactly.
                    if ((dataNode != null) && (double.TryParse(dataNode.InnerXml, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double intensity)))
                    {
                        IntensityPower = intensity;
                        ret = true;
                    }
                }
                else
                {
                    ret = true;
                }

                return ret;
            }

            // Scoring LibrarySearchParameters.ScoringMode
            private bool LoadScoringMode()
            {
                bool ret = false;

                if (_parentInsightObj.InsightObjectVersion > 1)
                {
                    XmlNode dataNode = _parentInsightObj.GetNode(LibrarySearchParametersTag + "/" + ScoringModeTag);
                    if ((dataNode != null) && (int.TryParse(dataNode.InnerXml, out int scoremode)))
                    {
                        // The cast keeps any integer. A stored 1 gives BothAverage, while a stored
                        // 7 becomes a ScoreMode value outside the three named members, which
                        // ScoreModeToString shows as an empty string.
                        ScoringMode = (ScoreMode)scoremode;
                        ret = true;
                    }
                }
                else
                {
                    ret = true;
                }

                return ret;
            }

            #endregion File I/O Methods
        }

        #endregion Nested Classes
    }
}
