using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject
    {
        /// <summary>
        /// Class object representing a GCMS Qualitative result 
        /// </summary>
        public partial class GCMSQualitativeResultObject : QualitativeResultObject
        {
            #region Constants

            /// <summary>
            /// The xml tag used as this class's identification
            /// </summary>
            internal const string GCMSQualitativeResultTag = "gcms_qualitative_result";
            /// <summary>
            /// Xml tag for GCMS qualitative result peaks type
            /// </summary>
            private const string PeaksTypeTag = "peaks_type";
            /// <summary>
            /// Xml tag used for retention index
            /// </summary>
            private const string RetentionIndexTag = "retention_index";
            /// <summary>
            /// Xml tag used for lib retention index diff
            /// </summary>
            private const string LibRetentionIndexDiffTag = "lib_retention_index_diff";
            /// <summary>
            /// xml tag used for area
            /// </summary>
            private const string AreaTag = "area";
            /// <summary>
            /// Xml tag used for area percent
            /// </summary>
            private const string AreaPercentTag = "area_percent";
            /// <summary>
            /// Xml tag used for height
            /// </summary>
            private const string HeightTag = "height";
            /// <summary>
            /// Xml tag used for spectrum information
            /// </summary>
            private const string SpectrumInformationTag = "spectrum_information";
            /// <summary>
            /// Xml tag used for the base peak mz
            /// </summary>
            private const string BasePeakMzTag = "base_peak_mz";
            /// <summary>
            /// Xml tag used for the base peak int
            /// </summary>
            private const string BasePeakIntTag = "base_peak_int";
            /// <summary>
            /// Xml tag used for list of model peaks
            /// </summary>
            private const string ModelPeaksTag = "model_peaks";
            /// <summary>
            /// Xml tag used for the selected model peak xml 
            /// </summary>
            private const string SelectedModelPeakIndexTag = "selected_model_peak_index";


            /// <summary>
            /// Default value for the peaks type
            /// </summary>
            private const PeakType DefaultPeaksType = PeakType.Integrated;
            /// <summary>
            /// Default value for retention index
            /// </summary>
            private const float DefaultRetentionIndex = 0.0f;
            /// <summary>
            /// Default value for retention index difference
            /// </summary>
            private const float DefaultLibRetentionIndexDiff = 0.0f;
            /// <summary>
            /// Default value for area
            /// </summary>
            private const double DefaultArea = 0.0;
            /// <summary>
            /// Default value for area percent
            /// </summary>
            private const double DefaultAreaPercent = 0.0;
            /// <summary>
            /// Default value for height
            /// </summary>
            private const double DefaultHeight = 0.0;
            /// <summary>
            /// Default value for spectrum information
            /// </summary>
            private const string DefaultSpectrumInformation = "";
            /// <summary>
            /// Default value for the base peak mz
            /// </summary>
            private const int DefaultBasePeakMz = 0;
            /// <summary>
            /// Default value for the base peak int
            /// </summary>
            private const int DefaultBasePeakInt = 0;
            /// <summary>
            /// default selected model peak index
            /// </summary>
            private const int DefaultSelectedModelPeakIndex = -1;

            #endregion

            #region Fields, properties, constructors

            /// <summary>
            /// Insight Object
            /// </summary>
            private readonly InsightObject _parentInsightObj;
            /// <summary>
            /// Sample Result object
            /// </summary>
            private readonly InsightObject.SampleResultObject _parentSampleResultObj;

            /// <summary>
            /// Constructor for making an empty GCMSQualitativeResult.
            /// </summary>
            /// <param name="insightObj">The parent insight object.</param>
            /// <param name="sampleResultObj">The parent sample result object that this GCMS Qualitative result is associated with.</param>
            internal GCMSQualitativeResultObject(InsightObject insightObj, InsightObject.SampleResultObject sampleResultObj)
                : base(insightObj)
            {
                // Initialize runs before the parents are stored and only sets defaults, so it does
                // not depend on them.
                Initialize();

                _parentInsightObj = insightObj;
                _parentSampleResultObj = sampleResultObj;
            }

            /// <summary>
            /// Constructor for GC/MS qualitative result for a given retenetion time.
            /// </summary>
            /// <param name="peaksType">The peak type (AddedSpectrumOnly and Deconvoluted are not allowed here; use the other constructors for those.)</param>
            /// <param name="retentionIndex">The retention index.</param>
            /// <param name="area">The area of the component.</param>
            /// <param name="height">The height of the component.</param>
            /// <param name="basePeakMz">The mz value of the base peak.</param>
            /// <param name="basePeakInt">The intensity of the base peak.</param>
            /// <param name="rt">The retention time.</param>
            /// <param name="peakStart">The scan start.</param>
            /// <param name="peakEnd">The scan end.</param>
            /// <param name="startHeight">The height of start.</param>
            /// <param name="endHeight">The height of end.</param>
            /// <param name="segment">The segment.</param>
            /// <param name="eventNo">EventNo.</param>
            internal GCMSQualitativeResultObject(InsightObject insightObj, InsightObject.SampleResultObject sampleResultObj, PeakType peaksType, float retentionIndex, double area, double height, int basePeakMz,
                                                int basePeakInt, int rt, int peakStart, int peakEnd, double startHeight, double endHeight, short segment, short eventNo)
                : base(insightObj, rt, peakStart, peakEnd, startHeight, endHeight, segment, eventNo)
            {
                // Defaults are set first, so the fields these arguments do not cover, such as
                // LibRetentionIndexDiff, AreaPercent and the model peaks, keep their default
                // values.
                Initialize();

                _parentInsightObj = insightObj;
                _parentSampleResultObj = sampleResultObj;

                // AddedSpectrumOnly and Deconvoluted have their own constructors, which fill
                // different fields, so they are rejected here.
                if (PeakType.AddedSpectrumOnly == peaksType ||
                    PeakType.Deconvoluted == peaksType)
                {
                    throw new ArgumentException(string.Format("peaksType set to {0} is not valid for this GCMSQualitativeResultObject constructor.", peaksType));
                }

                PeaksType = peaksType;
                RetentionIndex = retentionIndex;
                Area = area;
                Height = height;
                BasePeakMz = basePeakMz;
                BasePeakInt = basePeakInt;

                // Setup spectrum information
                SetMinimalSpectrumInformation(segment, eventNo, rt, peakStart, peakEnd);

                // This check runs only when the sample has data loaded. The spectrum built from
                // the scan range must then agree with the base peak intensity that was passed in.
                if (_parentSampleResultObj._dataObj != null &&
                    this.Spectrum.BPInt != this.BasePeakInt)
                {
                    throw new InvalidOperationException(string.Format("GCMSQualitativeResultObject: Spectrum.BPInt ({0}) does not equal BasePeakInt ({1})", this.Spectrum.BPInt, this.BasePeakInt));
                }
            }

            /// <summary>
            /// Constructor for creating GC/MS qualitative result for a deconvoluted peak.
            /// </summary>
            /// <param name="retentionIndex">The retention index.</param>
            /// <param name="rt">The retention time.</param>
            /// <param name="mz">The list of selected ions in mz.</param>
            /// <param name="peakStart">The scan start.</param>
            /// <param name="peakEnd">The scan end.</param>
            /// <param name="segment">The segment.</param>
            /// <param name="eventNo">EventNo.</param>
            internal GCMSQualitativeResultObject(InsightObject insightObj, InsightObject.SampleResultObject sampleResultObj, float retentionIndex, int rt, List<int> mz, int peakStart, int peakEnd, short segment, short eventNo)
                : base(insightObj, rt, mz, peakStart, peakEnd, segment, eventNo)
            {
                // A deconvoluted peak gets no area, height or base peak here, so those stay at
                // zero after Initialize.
                Initialize();

                _parentInsightObj = insightObj;
                _parentSampleResultObj = sampleResultObj;

                PeaksType = PeakType.Deconvoluted;
                RetentionIndex = retentionIndex;
            }

            /// <summary>
            /// Constructor for creating GC/MS qualitative result object for an added mass spectrum, and no peak in the chromatogram. Data are specified in each argument. 
            /// </summary>
            /// <param name="insightObj">the insight object</param>
            /// <param name="sampleResultObj">the sample result object</param>
            /// <param name="retentionIndex">The retention index.</param>
            /// <param name="spectrumInformation">spectrum information</param>
            /// <param name="spectrum">spectrum</param>
            /// <param name="rt">retention time</param>
            internal GCMSQualitativeResultObject(InsightObject insightObj, InsightObject.SampleResultObject sampleResultObj, float retentionIndex, string spectrumInformation, Calvetix.LabSolutions.IO.Generic.MassSpectrumObject spectrum, int rt)
                : base(insightObj, rt)
            {
                Initialize();

                _parentInsightObj = insightObj;
                _parentSampleResultObj = sampleResultObj;

                PeaksType = PeakType.AddedSpectrumOnly;
                RetentionIndex = retentionIndex;
                SpectrumInformation = spectrumInformation;
                // The spectrum is cloned so that later changes to the caller's spectrum do not
                // alter this result. The base peak is then taken from the clone.
                Spectrum = spectrum.Clone();

                BasePeakMz = Spectrum.BPMass;
                BasePeakInt = Spectrum.BPInt;
            }


            /// <summary>
            /// Initialize
            /// </summary>
            private void Initialize()
            {
                // GCMSQualitativeResult
                PeaksType = DefaultPeaksType;
                RetentionIndex = DefaultRetentionIndex;
                LibRetentionIndexDiff = DefaultLibRetentionIndexDiff;
                Area = DefaultArea;
                AreaPercent = DefaultAreaPercent;
                Height = DefaultHeight;
                SpectrumInformation = DefaultSpectrumInformation;
                // A fresh spectrum object keeps Spectrum non-null, which OnGetData relies on.
                Spectrum = new Calvetix.LabSolutions.IO.Generic.MassSpectrumObject();
                BasePeakMz = DefaultBasePeakMz;
                BasePeakInt = DefaultBasePeakInt;
                ModelPeakList = new List<InsightObject.ModelPeakObject>();
                // A value of -1 means no model peak is selected.
                SelectedModelPeakIndex = DefaultSelectedModelPeakIndex;
            }

            /// <summary>
            /// Get or sets the PeaksType.
            /// </summary>
            public PeakType PeaksType { get; private set; }

            /// <summary>
            /// Get RetentionIndex
            /// </summary>
            public float RetentionIndex { get; private set; }

            /// <summary>
            /// LibRetentionIndexDiff
            /// </summary>
            public float LibRetentionIndexDiff { get; private set; }

            /// <summary>
            /// Gets the area of the peak.
            /// </summary>
            public double Area { get; private set; }

            /// <summary>
            /// Get or sets the value for the area percent of this peak.
            /// </summary>
            public double AreaPercent { get; internal set; }

            /// <summary>
            /// Gets the height of the peak.
            /// </summary>
            public double Height { get; private set; }

            /// <summary>
            /// Gets the spectrum information.
            /// </summary>
            /// <value>
            /// The spectrum information.
            /// </value>
            public string SpectrumInformation { get; private set; }

            /// <summary>
            /// Gets the mass spectrum.
            /// </summary>
            public Calvetix.LabSolutions.IO.Generic.MassSpectrumObject Spectrum { get; private set; }

            /// <summary>
            /// Gets the base peak mz.
            /// </summary>
            public int BasePeakMz { get; private set; }

            /// <summary>
            /// Gets the base peak int.
            /// </summary>
            /// <value>
            /// The base peak int.
            /// </value>
            public int BasePeakInt { get; private set; }

            /// <summary>
            /// Get the number of model peaks in this gcms result
            /// </summary>
            public int ModelPeakCount
            {
                // The list is private, so this count is its only public view.
                get { return ModelPeakList.Count; }
            }

            /// <summary>
            /// Get or sets selected model peak index
            /// </summary>
            public int SelectedModelPeakIndex { get; private set; }

            /// <summary>
            /// Gets the list of model peaks of this result.
            /// </summary>
            private List<InsightObject.ModelPeakObject> ModelPeakList { get; set; }

            #endregion

            #region Internal methods

            /// <summary>
            /// load data
            /// </summary>
            /// <param name="createAuditData">if audit data should be created else false</param>
            internal override void OnLoadData(bool createAuditData)
            {
                // Loading only resets to defaults here. The Load helpers below are not called from
                // this override.
                Initialize();
            }

            /// <summary>
            /// get data
            /// </summary>
            internal override void OnGetData()
            {
                // The tag is a non-empty constant, so the element is always written.
                if (!string.IsNullOrEmpty(GCMSQualitativeResultTag))
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(GCMSQualitativeResultTag);
                    // The base class fields are written first, inside this element and before the
                    // GC/MS fields.
                    base.OnGetData();

                    // PeaksType
                    _parentInsightObj.ProjectWriter.WriteElementString(PeaksTypeTag, ((int)PeaksType).ToString(CultureInfo.InvariantCulture));

                    // RetentionIndex
                    _parentInsightObj.ProjectWriter.WriteElementString(RetentionIndexTag, RetentionIndex.ToString(CultureInfo.InvariantCulture));

                    // LibRetentionIndexDiff
                    _parentInsightObj.ProjectWriter.WriteElementString(LibRetentionIndexDiffTag, LibRetentionIndexDiff.ToString(CultureInfo.InvariantCulture));

                    // Area
                    _parentInsightObj.ProjectWriter.WriteElementString(AreaTag, Area.ToString(CultureInfo.InvariantCulture));

                    // AreaPercent
                    _parentInsightObj.ProjectWriter.WriteElementString(AreaPercentTag, AreaPercent.ToString(CultureInfo.InvariantCulture));

                    // Height
                    _parentInsightObj.ProjectWriter.WriteElementString(HeightTag, Height.ToString(CultureInfo.InvariantCulture));

                    // SpectrumInformation
                    _parentInsightObj.ProjectWriter.WriteElementString(SpectrumInformationTag, SpectrumInformation.EscapeTextForXML());

                    // Write Spectrum
                    _parentInsightObj.GetSpectrumData(this.Spectrum);

                    // BasePeakMz
                    _parentInsightObj.ProjectWriter.WriteElementString(BasePeakMzTag, BasePeakMz.ToString(CultureInfo.InvariantCulture));

                    // BasePeakInt
                    _parentInsightObj.ProjectWriter.WriteElementString(BasePeakIntTag, BasePeakInt.ToString(CultureInfo.InvariantCulture));

                    // The model_peaks element is always written, even when it is empty. Each peak
                    // writes its own element.
                    _parentInsightObj.ProjectWriter.WriteStartElement(ModelPeaksTag);

                    foreach (var modelPeak in ModelPeakList)
                    {
                        modelPeak.OnGetData();
                    }

                    // End model peaks
                    _parentInsightObj.ProjectWriter.WriteEndElement();

                    // SelectedModelPeakIndex
                    _parentInsightObj.ProjectWriter.WriteElementString(SelectedModelPeakIndexTag, this.SelectedModelPeakIndex.ToString(CultureInfo.InvariantCulture));

                    // End GCMSQualitativeResult
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            /// <summary>
            ///  Gets the current audit trail list.
            /// </summary>
            internal override void OnGetCurrentAuditTrailList()
            {
                // This class takes no part in the audit trail, so calling this is treated as a
                // usage error.
                throw new NotImplementedException("GCMS qualitative result information is not included in the audit trail."); 
            }

            /// <summary>
            /// Clear modified flag and audit trail
            /// </summary>
            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                // This class takes no part in the audit trail, so calling this is treated as a
                // usage error.
                throw new NotImplementedException("GCMS qualitative result information is not included in the audit trail."); 
            }

            /// <summary>
            /// Called when [close].
            /// </summary>
            internal override void OnClose()
            {
                // Closing resets every field to its default, including a new empty spectrum and
                // model peak list.
                Initialize();
            }

            #endregion

            #region Private methods

            /// <summary>
            /// Load peaks types
            /// </summary>
            /// <param name="node">node to load from</param>
            /// <returns>true if successful else false</returns>
            private bool LoadPeaksType(XmlNode node)
            {
                bool result = false;

                // get the node
                XmlNode peaksTypeNode = node.SelectSingleNode(PeaksTypeTag);

                int peaksType;
                // PeaksType is stored as its integer value, and the cast does not check that the
                // number is a defined PeakType.
                if (peaksTypeNode != null && int.TryParse(peaksTypeNode.InnerXml, out peaksType))
                {
                    PeaksType = (PeakType)peaksType;
                    result = true;
                }

                // When the node is missing or cannot be parsed, PeaksType is left unchanged and
                // false is returned.
                return result;
            }

            /// <summary>
            /// Load retention index
            /// </summary>
            /// <param name="node">node to load from</param>
            /// <returns>true if successful else false</returns>
            private bool LoadRetentionIndex(XmlNode node)
            {
                bool result = false;

                // get the node
                XmlNode retentionIndexNode = node.SelectSingleNode(RetentionIndexTag);

                float retentionIndex;
                // This parse uses the invariant culture, matching how OnGetData writes the value.
                if (retentionIndexNode != null && float.TryParse(retentionIndexNode.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture, out retentionIndex))
                {
                    RetentionIndex = retentionIndex;
                    result = true;
                }

                // When the node is missing or cannot be parsed, RetentionIndex is left unchanged
                // and false is returned.
                return result;
            }
            #endregion
        }
    }
}
