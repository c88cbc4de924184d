/*
 * Loads, saves and audits the deconvolution settings of an Insight project, as a class nested
 * inside InsightObject. OnLoadData first resets the object, then runs the Load steps in a fixed
 * order and throws FormatException at the first step that fails. When asked, it then copies each
 * loaded value into the private Loaded snapshot properties. OnGetData writes the current values
 * through the parent object's ProjectWriter as one wrapper element with a child per setting.
 * OnGetCurrentAuditTrailList later compares each current value with the snapshot and passes an
 * "old -> new" message to the parent for every setting that changed, while
 * SetDeconvolutionParameters and SetDefaults change current values without touching the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using System.Text;

namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>
    /// Class to hold data in a Insight file.
    /// </summary>
    public partial class InsightObject : InsightStorage
    {
        /// <summary>
        /// Contains the Deconvolution Parameters for a Insight project.
        /// </summary>
        public partial class DeconvolutionParametersObject : DeconvolutionParameters
        {
            #region Private Properties for Audit Trail
            /// <summary>
            /// Baseline values captured by InitializeAuditTrailData right after a load. Each stays
            /// null until then, and OnGetCurrentAuditTrailList compares only when all of them are
            /// non-null.
            /// </summary>
            private short? ComponentWidthLoaded { get; set; }
            /// <summary>
            /// Holds its own list instance rather than a reference to OmitMz, so edits to the live
            /// list do not alter the baseline.
            /// </summary>
            private List<int> OmitMzLoaded { get; set; }
            private short? AdjacentPeakNumLoaded { get; set; }
            private LevelType? ResolutionLevelLoaded { get; set; }
            private LevelType? SensitivityLevelLoaded { get; set; }
            private LevelType? ShapeRequirementsLevelLoaded { get; set; }
            private short? DeconvSpecScoreThresholdLoaded { get; set; }
            private int? ResponseThresholdLoaded { get; set; }
            private double? SnFilterLoaded { get; set; }
            private int? StartMassLoaded { get; set; }
            private int? EndMassLoaded { get; set; }
            private int? StartRTLoaded { get; set; }
            private int? EndRTLoaded { get; set; }
            private double? WidthIntensityThresholdLoaded { get; set; }
            private short? PeakWidthThresholdLoaded { get; set; }
            private double? SharpnessThresholdLoaded { get; set; }
            private short? MinModelPeaksLoaded { get; set; }
            private double? ModelPeakSharpnessThresholdLoaded { get; set; }
            private double? OtherComponentThresholdLoaded { get; set; }
            private short? InitialSelectedModelPeakIndexLoaded { get; set; }
            #endregion

            /// <summary>
            /// Sets the deconvolution parameters.
            /// </summary>
            /// <param name="deconvolutionparams">Object containing deconvolution parameter settings.</param>
            public void SetDeconvolutionParameters(DeconvolutionParametersObject deconvolutionparams)
            {
                // Resets first and then copies from the given object, so any value Copy does not
                // set keeps what Initialize(false) gave it rather than the previous contents.
                Initialize(false);
                Copy(deconvolutionparams, false);
            }

            /// <summary>
            /// Sets the qualitative parameter to default values.
            /// </summary>
            public void SetDefaults()
            {
                // Only the current values are reset; the audit snapshot stays as loaded, so a
                // later OnGetCurrentAuditTrailList reports every setting this reset changed.
                Initialize(false);
            }

            /// <summary>
            /// Reads each stored setting in turn; createAuditData decides whether the values just
            /// read also become the baseline for the audit trail.
            /// </summary>
            internal void OnLoadData(bool createAuditData)
            {
                // Resets with true before any reading, so the fields start from the reset state
                // rather than from an earlier load.
                Initialize(true);

                // Each Load step returns false on failure. The chain stops at the first failure
                // with a FormatException naming that step, and later steps are not run, leaving
                // the object partly loaded.
                if (!LoadEnableDeconvolution())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadEnableDeconvolution failed.");
                }

                if (!LoadDeconvType())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadDeconvType failed.");
                }

                if (!LoadComponentWidth())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadComponentWidth failed.");
                }

                // OmitMz is a list read in this single step; OnGetData writes it back as nested
                // mzitem elements.
                if (!LoadOmitMz())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadOmitMz failed.");
                }

                if (!LoadAdjacentPeakNum())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadAdjacentPeakNum failed.");
                }

                if (!LoadResolutionLevel())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadResolutionLevel failed.");
                }

                if (!LoadSensitivityLevel())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadSensitivityLevel failed.");
                }

                if (!LoadShapeRequirementsLevel())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadShapeRequirementsLevel failed.");
                }

                if (!LoadDeconvSpecScoreThreshold())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadDeconvSpecScoreThreshold failed.");
                }

                if (!LoadResponseThreshold())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadResponseThreshold failed.");
                }

                if (!LoadSnFilter())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadSnFilter failed.");
                }

                // Mass and retention time bounds are read as separate start and end steps, and
                // nothing here checks that a start lies below its end.
                if (!LoadStartMass())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadStartMass failed.");
                }

                if (!LoadEndMass())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadEndMass failed.");
                }

                if (!LoadStartRT())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadStartRT failed.");
                }

                if (!LoadEndRT())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadEndRT failed.");
                }

                if (!LoadWidthIntensityThreshold())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadWidthIntensityThreshold failed.");
                }

                if (!LoadPeakWidthThreshold())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadPeakWidthThreshold failed.");
                }

                if (!LoadSharpnessThreshold())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadSharpnessThreshold failed.");
                }

                if (!LoadMinModelPeaks())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadMinModelPeaks failed.");
                }

                if (!LoadModelPeakSharpnessThreshold())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadModelPeakSharpnessThreshold failed.");
                }

                if (!LoadOtherComponentThreshold())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadOtherComponentThreshold failed.");
                }

                // Last load step; the snapshot below can be taken only once this succeeds.
                if (!LoadInitialSelectedModelPeakIndex())
                {
                    throw new FormatException("DeconvolutionParametersObject:OnLoadData() LoadInitialSelectedModelPeakIndex failed.");
                }

                // The snapshot is taken only after every step has succeeded, so a failed load
                // never produces a partial baseline. When createAuditData is false, the Loaded
                // properties keep their previous values, which are null on a fresh object.
                if (createAuditData)
                {
                    InitializeAuditTrailData();
                }
            }

            /// <summary>
            /// Copies each current setting into its Loaded counterpart, giving
            /// OnGetCurrentAuditTrailList the baseline it compares against.
            /// </summary>
            private void InitializeAuditTrailData()
            {
                EnableDeconvolutionLoaded = EnableDeconvolution;
                DeconvTypeLoaded = DeconvType;
                ComponentWidthLoaded = ComponentWidth;
                // ToList builds a new list, so later changes to OmitMz do not reach the snapshot
                // and the comparison still sees the loaded items.
                OmitMzLoaded = OmitMz.ToList();
                AdjacentPeakNumLoaded = AdjacentPeakNum;
                ResolutionLevelLoaded = ResolutionLevel;
                SensitivityLevelLoaded = SensitivityLevel;
                ShapeRequirementsLevelLoaded = ShapeRequirementsLevel;
                DeconvSpecScoreThresholdLoaded = DeconvSpecScoreThreshold;
                ResponseThresholdLoaded = ResponseThreshold;
                SnFilterLoaded = SnFilter;
                StartMassLoaded = StartMass;
                EndMassLoaded = EndMass;
                StartRTLoaded = StartRT;
                EndRTLoaded = EndRT;
                WidthIntensityThresholdLoaded = WidthIntensityThreshold;
                PeakWidthThresholdLoaded = PeakWidthThreshold;
                SharpnessThresholdLoaded = SharpnessThreshold;
                MinModelPeaksLoaded = MinModelPeaks;
                ModelPeakSharpnessThresholdLoaded = ModelPeakSharpnessThreshold;
                OtherComponentThresholdLoaded = OtherComponentThreshold;
                InitialSelectedModelPeakIndexLoaded = InitialSelectedModelPeakIndex;
            }

            /// <summary>
            /// Serializes the current values into the parent's project writer; nothing is written
            /// when DeconvolutionParametersTag is null or empty.
            /// </summary>
            internal void OnGetData()
            {
                if (!string.IsNullOrEmpty(DeconvolutionParametersTag))
                {
                    // Opens the wrapper element that the final WriteEndElement of this block
                    // closes; every child in between is written in this fixed order.
                    _parentInsightObj.ProjectWriter.WriteStartElement(DeconvolutionParametersTag);
                    // InvariantCulture makes every value written in this block independent of the
                    // machine culture; for example, 0.5 is always written with a dot.
                    _parentInsightObj.ProjectWriter.WriteElementString(EnableDeconvolutionTag, EnableDeconvolution.ToString(CultureInfo.InvariantCulture));
                    // Enum values are stored as their underlying integer; for example, a
                    // DeconvType whose underlying value is 1 is written as "1".
                    _parentInsightObj.ProjectWriter.WriteElementString(DeconvTypeTag, ((int)DeconvType).ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(ComponentWidthTag, ComponentWidth.ToString(CultureInfo.InvariantCulture));
                    // OmitMz gets its own container element, and an empty list still writes the
                    // empty container.
                    _parentInsightObj.ProjectWriter.WriteStartElement(OmitMzTag);
                    foreach (int omitMzItem in OmitMz)
                    {
                        // Each m/z value becomes a separate mzitem child; for example, [100, 250]
                        // gives two mzitem elements holding 100 and 250.
                        _parentInsightObj.ProjectWriter.WriteElementString("mzitem", omitMzItem.ToString(CultureInfo.InvariantCulture));
                    }
                    // Closes the OmitMz container; without it, the remaining settings would be
                    // nested inside that container.
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                    _parentInsightObj.ProjectWriter.WriteElementString(AdjacentPeakNumTag, AdjacentPeakNum.ToString(CultureInfo.InvariantCulture));
                    // The three level settings are written as the integers of their LevelType
                    // values.
                    _parentInsightObj.ProjectWriter.WriteElementString(ResolutionLevelTag, ((int)ResolutionLevel).ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(SensitivityLevelTag, ((int)SensitivityLevel).ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(ShapeRequirementsLevelTag, ((int)ShapeRequirementsLevel).ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(DeconvSpecScoreThresholdTag, DeconvSpecScoreThreshold.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(ResponseThresholdTag, ResponseThreshold.ToString(CultureInfo.InvariantCulture));
                    // Double values use the same invariant formatting as the integers.
                    _parentInsightObj.ProjectWriter.WriteElementString(SnFilterTag, SnFilter.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(StartMassTag, StartMass.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(EndMassTag, EndMass.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(StartRTTag, StartRT.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(EndRTTag, EndRT.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(WidthIntensityThresholdTag, WidthIntensityThreshold.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(PeakWidthThresholdTag, PeakWidthThreshold.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(SharpnessThresholdTag, SharpnessThreshold.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(MinModelPeaksTag, MinModelPeaks.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(ModelPeakSharpnessThresholdTag, ModelPeakSharpnessThreshold.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(OtherComponentThresholdTag, OtherComponentThreshold.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(InitialSelectedModelPeakIndexTag, InitialSelectedModelPeakIndex.ToString(CultureInfo.InvariantCulture));
                    // Closes the wrapper element opened at the start of this block.
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            /// <summary>
            /// Adds one audit trail item to the parent for each setting whose current value differs
            /// from the snapshot, with messages in the form "old -&gt; new".
            /// </summary>
            internal void OnGetCurrentAuditTrailList()
            {
                // Runs only when every snapshot value is set, and InitializeAuditTrailData sets
                // them all together. If no snapshot has ever been taken, nothing is reported.
                if (EnableDeconvolutionLoaded != null &&
                    DeconvTypeLoaded != null &&
                    ComponentWidthLoaded != null &&
                    OmitMzLoaded != null &&
                    AdjacentPeakNumLoaded != null &&
                    ResolutionLevelLoaded != null &&
                    SensitivityLevelLoaded != null &&
                    ShapeRequirementsLevelLoaded != null &&
                    DeconvSpecScoreThresholdLoaded != null &&
                    ResponseThresholdLoaded != null &&
                    SnFilterLoaded != null &&
                    StartMassLoaded != null &&
                    EndMassLoaded != null &&
                    StartRTLoaded != null &&
                    EndRTLoaded != null &&
                    WidthIntensityThresholdLoaded != null &&
                    PeakWidthThresholdLoaded != null &&
                    SharpnessThresholdLoaded != null &&
                    MinModelPeaksLoaded != null &&
                    ModelPeakSharpnessThresholdLoaded != null &&
                    OtherComponentThresholdLoaded != null &&
                    InitialSelectedModelPeakIndexLoaded != null)
                {
                    // Booleans are shown with the resource On and Off strings; for example, a
                    // change from true to false gives OnString -> OffString.
                    if (EnableDeconvolutionLoaded.Value != EnableDeconvolution)
                    {
                        string message = string.Format("{0} -> {1}",
                            (EnableDeconvolutionLoaded.Value ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString),
                            (EnableDeconvolution ? InsightParam.InsightResource.OnString : InsightParam.InsightResource.OffString));
                        // Every item goes under the same qualitative parameters group and
                        // deconvolution section; only the setting ID and the message vary.
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.EnableDeconvolutionId,
                            message);
                    }

                    // The type is shown through DeconvolutionTypeToString, so a value other than
                    // None or PeakIDEA appears as an empty string on its side of the arrow.
                    if (DeconvTypeLoaded.Value != DeconvType)
                    {
                        string message = string.Format("{0} -> {1}",
                            (DeconvolutionTypeToString((DeconvolutionType)DeconvTypeLoaded)),
                            (DeconvolutionTypeToString(DeconvType)));
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.DeconvTypeId,
                            message);
                    }

                    // Short values are compared directly; for example, a width loaded as 5 and now
                    // 7 gives the message "5 -> 7".
                    if (ComponentWidthLoaded.Value != ComponentWidth)
                    {
                        string message = string.Format("{0} -> {1}",
                            ((int)ComponentWidthLoaded.Value),
                            ComponentWidth);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.ComponentWidthId,
                            message);
                    }

                    // The omitted m/z list is compared item by item with IntListComparer, because
                    // the snapshot is a separate list instance. Any nonzero result counts as a
                    // change.
                    IntListComparer comparer = new IntListComparer();
                    if (comparer.Compare(OmitMzLoaded, OmitMz) != 0)
                    {
                        // Both sides are rendered by MzListToString; for example, a change from
                        // [100, 200] to [100] gives "100, 200 -> 100".
                        string message = string.Format("{0} -> {1}",
                            MzListToString(OmitMzLoaded),
                            MzListToString(OmitMz));
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.OmitMzId,
                            message);
                    }

                    // Settings stored as short are cast to int only for the message text; the
                    // comparison itself uses the short values.
                    if (AdjacentPeakNumLoaded.Value != AdjacentPeakNum)
                    {
                        string message = string.Format("{0} -> {1}",
                            ((int)AdjacentPeakNumLoaded.Value),
                            AdjacentPeakNum);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.AdjacentPeakNumId,
                            message);
                    }

                    // Level values are rendered on both sides by LevelTypeToString.
                    if (ResolutionLevelLoaded.Value != ResolutionLevel)
                    {
                        string message = string.Format("{0} -> {1}",
                            LevelTypeToString((LevelType)ResolutionLevelLoaded),
                            LevelTypeToString(ResolutionLevel));
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.ResolutionLevelId,
                            message);
                    }

                    if (SensitivityLevelLoaded.Value != SensitivityLevel)
                    {
                        string message = string.Format("{0} -> {1}",
                            LevelTypeToString((LevelType)SensitivityLevelLoaded),
                            LevelTypeToString(SensitivityLevel));
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.SensitivityLevelId,
                            message);
                    }

                    if (ShapeRequirementsLevelLoaded.Value != ShapeRequirementsLevel)
                    {
                        string message = string.Format("{0} -> {1}",
                            LevelTypeToString((LevelType)ShapeRequirementsLevelLoaded),
                            LevelTypeToString(ShapeRequirementsLevel));
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.ShapeRequirementsLevelId,
                            message);
                    }

                    if (DeconvSpecScoreThresholdLoaded.Value != DeconvSpecScoreThreshold)
                    {
                        string message = string.Format("{0} -> {1}",
                            ((int)DeconvSpecScoreThresholdLoaded.Value),
                            DeconvSpecScoreThreshold);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.DeconvSpecScoreThresholdId,
                            message);
                    }

                    // Integer settings from here on follow the same pattern: an exact comparison,
                    // with plain numbers in the message.
                    if (ResponseThresholdLoaded.Value != ResponseThreshold)
                    {
                        string message = string.Format("{0} -> {1}",
                            ((int)ResponseThresholdLoaded),
                            ResponseThreshold);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.ResponseThresholdId,
                            message);
                    }

                    // Double settings are not compared with !=. The decision goes to
                    // Tool.CompareWithRelTolerance with a relative tolerance of 1e-15, and an item
                    // is added when that call returns true.
                    if (Tool.CompareWithRelTolerance((double)SnFilterLoaded.Value, SnFilter, 1e-15))
                    {
                        // string.Format without a provider uses the current culture, so audit
                        // messages may show a comma as the decimal separator, unlike the invariant
                        // values written by OnGetData.
                        string message = string.Format("{0} -> {1}",
                            SnFilterLoaded.Value,
                            SnFilter);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.SnFilterId,
                            message);
                    }

                    // The start and end of the mass and retention time ranges are audited as four
                    // separate items, so moving a whole range produces two entries.
                    if (StartMassLoaded.Value != StartMass)
                    {
                        string message = string.Format("{0} -> {1}",
                            ((int)StartMassLoaded),
                            StartMass);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.StartMassId,
                            message);
                    }

                    if (EndMassLoaded.Value != EndMass)
                    {
                        string message = string.Format("{0} -> {1}",
                            ((int)EndMassLoaded),
                            EndMass);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.EndMassId,
                            message);
                    }

                    if (StartRTLoaded.Value != StartRT)
                    {
                        string message = string.Format("{0} -> {1}",
                            ((int)StartRTLoaded),
                            StartRT);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.StartRTId,
                            message);
                    }

                    if (EndRTLoaded.Value != EndRT)
                    {
                        string message = string.Format("{0} -> {1}",
                            ((int)EndRTLoaded),
                            EndRT);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.EndRTId,
                            message);
                    }

                    // Uses the same tolerance check as SnFilter, with the same 1e-15 relative
                    // tolerance.
                    if (Tool.CompareWithRelTolerance((double)WidthIntensityThresholdLoaded.Value, WidthIntensityThreshold, 1e-15))
                    {
                        string message = string.Format("{0} -> {1}",
                            WidthIntensityThresholdLoaded.Value,
                            WidthIntensityThreshold);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.WidthIntensityThresholdId,
                            message);
                    }

                    if (PeakWidthThresholdLoaded.Value != PeakWidthThreshold)
                    {
                        string message = string.Format("{0} -> {1}",
                            ((int)PeakWidthThresholdLoaded.Value),
                            PeakWidthThreshold);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.PeakWidthThresholdId,
                            message);
                    }

                    // Same tolerance-based check as the other double settings.
                    if (Tool.CompareWithRelTolerance((double)SharpnessThresholdLoaded.Value, SharpnessThreshold, 1e-15))
                    {
                        string message = string.Format("{0} -> {1}",
                            SharpnessThresholdLoaded.Value,
                            SharpnessThreshold);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.SharpnessThresholdId,
                            message);
                    }

                    // Short count; same exact comparison as the other short settings.
                    if (MinModelPeaksLoaded.Value != MinModelPeaks)
                    {
                        string message = string.Format("{0} -> {1}",
                            ((int)MinModelPeaksLoaded.Value),
                            MinModelPeaks);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.MinModelPeaksId,
                            message);
                    }

                    // Same tolerance-based check as the other double settings.
                    if (Tool.CompareWithRelTolerance((double)ModelPeakSharpnessThresholdLoaded.Value, ModelPeakSharpnessThreshold, 1e-15))
                    {
                        string message = string.Format("{0} -> {1}",
                            ModelPeakSharpnessThresholdLoaded.Value,
                            ModelPeakSharpnessThreshold);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.ModelPeakSharpnessThresholdId,
                            message);
                    }

                    // Here the nullable snapshot is cast to double instead of being read through
                    // Value; for a set value, the result is the same.
                    if (Tool.CompareWithRelTolerance((double)OtherComponentThresholdLoaded, OtherComponentThreshold, 1e-15))
                    {
                        string message = string.Format("{0} -> {1}",
                            (double)OtherComponentThresholdLoaded,
                            OtherComponentThreshold);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.OtherComponentThresholdId,
                            message);
                    }

                    // Last check; items are passed to the parent in the order of these checks.
                    if (InitialSelectedModelPeakIndexLoaded.Value != InitialSelectedModelPeakIndex)
                    {
                        string message = string.Format("{0} -> {1}",
                            ((int)InitialSelectedModelPeakIndexLoaded),
                            InitialSelectedModelPeakIndex);
                        _parentInsightObj.AddAuditTrailItem(
                            InsightParam.InsightResource.QualitativeParametersGroupId,
                            InsightParam.InsightResource.DeconvolutionParametersSectionId,
                            InsightParam.InsightResource.InitialSelectedModelPeakIndexId,
                            message);
                    }
                }
            }
            /// <summary>
            /// Joins the m/z values with ", " for audit messages; for example, [100, 200, 300]
            /// gives "100, 200, 300", and an empty list gives an empty string.
            /// </summary>
            string MzListToString(List<int> mzList)
            {
                StringBuilder mzlist = new StringBuilder();
                foreach(int mz in mzList)
                {
                    // The separator goes before every item except the first, which is why the
                    // length check comes before appending.
                    if (mzlist.Length > 0) mzlist.Append(", ");
                    mzlist.Append(mz.ToString());
                }
                return mzlist.ToString();
            }
            #region Private Methods for Audit Trail

            /// <summary>
            /// Maps a deconvolution type to its resource display string for audit messages. Only
            /// None and PeakIDEA have a string; any other value yields string.Empty.
            /// </summary>
            private string DeconvolutionTypeToString(DeconvolutionType deconvolutionType)
            {
                string retVal = string.Empty;
                switch (deconvolutionType)
                {
                    case DeconvolutionType.None:
                        retVal = InsightParam.InsightResource.DeconvolutionTypeNoneString;
                        break;
                    case DeconvolutionType.PeakIDEA:
                        retVal = InsightParam.InsightResource.DeconvolutionTypePeakIDEAString;
                        break;
                    // Unmapped values fall through here and keep the empty string set at the
                    // start.
                    default:
                        break;
                }
                return retVal;
            }
            #endregion
        }
    }
}
