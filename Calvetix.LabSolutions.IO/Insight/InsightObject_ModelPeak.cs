/*
 * Holds one model peak and moves it between an XML node and the parent object's ProjectWriter. The
 * peak has a name, a response, a deconvolution score and tailing, a spectrum, a chromatogram, a
 * list of library search hits and a selected hit index. Loading resets everything, then reads each
 * required child element in a fixed order. A missing or unparsable element throws FormatException,
 * but the hit list is optional. Writing emits the same elements in the same order, with numbers in
 * invariant culture, so a written node can be loaded back. The audit-trail overrides throw, so
 * this component must be left out of audit-trail passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

using System.Xml;

using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject : InsightStorage
    {
        /// <summary>
        /// Object which stores the model peak. Data in this object are obtained from the result component.
        /// </summary>
        public partial class ModelPeakObject : InsightObjectComponent
        {
            /// <summary>
            /// The name of the Model Peak section in an Insight file
            /// </summary>
            internal const string ModelPeakTag = "model_peak";
            /// <summary>
            /// These element names are used for both reading and writing. Renaming one stops
            /// existing files from loading, because the lookup for that field then fails.
            /// </summary>
            private const string NameTag = "name";
            private const string ResponseTag = "response";
            private const string DeconvSpecScoreTag = "deconv_spec_score";
            private const string DeconvPeakTailingTag = "deconv_peak_tailing";
            private const string ChromatogramTag = "chromatogram";

            #region Chromatogram

            /// <summary>
            /// Written directly under model_peak, after the lib_search_hits element, and read back
            /// by LoadSelectedHitIndex.
            /// </summary>
            private const string SelectedHitIndexTag = "selected_hit_index";

            #endregion

            private const string DetectorIDTag = "detector_id";
            private const string ChromTypeTag = "chrom_type";
            private const string ProcFlagTag = "proc_flag";
            private const string RangeTag = "range";

            #region MzTransition

            /// <summary>
            /// Child element names of the mz_transition block written by GetMzTransitionInfo, in
            /// the order that method uses.
            /// </summary>
            private const string MzTransitionTag = "mz_transition";
            private const string ChannelTag = "channel";
            private const string SegmentTag = "segment";
            private const string EventTag = "event";
            private const string CETag = "ce";
            private const string NumberTag = "number";
            private const string StartMassTag = "start_mass";
            private const string StartMassRawTag = "start_mass_raw";
            private const string EndMassTag = "end_mass";
            private const string EndMassRawTag = "end_mass_raw";

            #endregion

            private const string IntervalTag = "interval";
            private const string TotalPointsTag = "total_points";
            private const string StartPointTag = "start_point";
            private const string EndPointTag = "end_point";
            private const string StartRTTag = "start_rt";
            private const string EndRTTag = "end_rt";
            private const string MaxIntTag = "max_int";
            private const string MinIntTag = "min_int";
            private const string FactorTag = "factor";
            private const string ProbeTypeTag = "probe_type";
            private const string OffsetTag = "offset";

            #region ChromIntList

            /// <summary>
            /// Each list is written as a wrapper element holding a length element, followed by one
            /// item element per value.
            /// </summary>
            private const string ChromIntListTag = "chrom_int_list";
            private const string ChromIntListLengthTag = "chrom_int_list_length";
            private const string ChromIntItemTag = "chromintitem";

            #endregion

            #region RetTimeList

            private const string RetTimeListTag = "ret_time_list";
            private const string RetTimeListLengthTag = "ret_time_list_length";
            private const string RetTimeItemTag = "rettimeitem";

            #endregion

            #region SaturateList

            private const string SaturateListTag = "saturate_list";
            private const string SaturateListLengthTag = "saturate_list_length";
            private const string SaturateItemTag = "saturateitem";

            #endregion

            private const string IsCombinedTag = "is_combined";
            private const string AreaCalcModeTag = "area_calc_mode";
            private const string MinIntervalTag = "min_interval";
            private const string IsSameIntervalTag = "is_same_interval";
            private const string IsUseMassChromDataTag = "is_use_masschromdata";
            private const string MinNoiseTag = "min_noise";

            private const string LibSearchHitsTag = "lib_search_hits";

            private const int DefaultResponse = 0;
            private const short DefaultDeconvSpecScore = 0;
            private const double DefaultDeconvPeakTailing = 0;
            /// <summary>
            /// -1 marks that no library search hit is selected. It is restored whenever the hits
            /// are reset or cleared.
            /// </summary>
            private const int DefaultSelectedHitIndex = -1;

            /// <summary>
            /// Supplies the ProjectWriter and the spectrum read and write helpers, and is handed to
            /// every LibSearchHitObject this peak creates.
            /// </summary>
            private readonly InsightObject _parentInsightObj;

            #region Initialization
            internal ModelPeakObject(InsightObject insightObj)
            {
                // Initialize does not touch _parentInsightObj, so it is safe to run before the
                // field is assigned.
                Initialize();

                _parentInsightObj = insightObj;
            }

            /// <summary>
            /// The spectrum and chromatogram are cloned, so later changes to the caller's objects
            /// do not reach this peak. A null spectrum or chromatogram throws at the Clone call.
            /// The hit list starts empty and the selection starts at -1.
            /// </summary>
            internal ModelPeakObject(InsightObject insightObj, string name, int response, short deconvSpecScore, double deconvPeakTailing,
                MassSpectrumObject spectrum, MassChromatogramObject chromatogram)
                : this(insightObj)
            {
                Name = name;
                Response = response;
                DeconvSpecScore = deconvSpecScore;
                DeconvPeakTailing = deconvPeakTailing;
                Spectrum = spectrum.Clone();
                Chromatogram = chromatogram.Clone();
            }

            /// <summary>
            /// Resets every property to its default and replaces the hit list with a new empty
            /// list. The constructor, LoadDataFromNode, OnLoadData and OnClose all rely on this
            /// reset.
            /// </summary>
            private void Initialize()
            {
                Name = String.Empty;
                Response = DefaultResponse;
                DeconvSpecScore = DefaultDeconvSpecScore;
                DeconvPeakTailing = DefaultDeconvPeakTailing;

                Spectrum = new MassSpectrumObject();
                Chromatogram = new MassChromatogramObject();

                LibSearchHitList = new List<LibSearchHitObject>();
                SelectedHitIndex = DefaultSelectedHitIndex;
            }

            #endregion

            /// <summary>
            /// Gets the name of the model peak
            /// (if the model peak is created using an annotation, the name is copied from the annotation list)
            /// </summary>
            public string Name { get; private set; }

            /// <summary>
            /// Gets total absolute intensity (response)
            /// </summary>
            public int Response { get; private set; }

            /// <summary>
            /// Gets deconvolution spectrum score
            /// </summary>
            public short DeconvSpecScore { get; private set; }

            /// <summary>
            /// Gets peak tailing
            /// </summary>
            public double DeconvPeakTailing { get; private set; }

            /// <summary>
            /// Gets the spectrum
            /// </summary>
            public MassSpectrumObject Spectrum { get; private set; }

            /// <summary>
            /// Gets the chromatogram
            /// </summary>
            public MassChromatogramObject Chromatogram { get; private set; }

            /// <summary>
            /// Gets the count of the library search hits.
            /// </summary>
            public int LibSearchHitCount { get { return LibSearchHitList.Count; } }

            /// <summary>
            /// Gets the index of the selected library search hit.
            /// </summary>
            public int SelectedHitIndex { get; private set; }

            /// <summary>
            /// Kept private so that callers only reach hits through the index-checked accessor, the
            /// cloning accessor and the add and clear methods.
            /// </summary>
            private List<LibSearchHitObject> LibSearchHitList { get; set; }

            #region InsightObjectComponent

            /// <summary>
            /// Fields are read one by one, and each is assigned as soon as it parses. When a later
            /// step throws, the earlier fields already hold the new values, so the object is left
            /// partly loaded.
            /// </summary>
            internal void LoadDataFromNode(XmlNode node)
            {
                Initialize();

                if (!LoadName(node))
                {
                    throw new FormatException("ModelPeakObject:LoadDataFromNode() LoadName failed.");
                }
                if (!LoadResponse(node))
                {
                    throw new FormatException("ModelPeakObject:LoadDataFromNode() LoadResponse failed.");
                }
                if (!LoadDeconvSpecScore(node))
                {
                    throw new FormatException("ModelPeakObject:LoadDataFromNode() LoadDeconvSpecScore failed.");
                }
                if (!LoadDeconvPeakTailing(node))
                {
                    throw new FormatException("ModelPeakObject:LoadDataFromNode() LoadDeconvPeakTailing failed.");
                }
                if (!LoadSpectrum(node))
                {
                    throw new FormatException("ModelPeakObject:LoadDataFromNode() LoadSpectrum failed.");
                }
                if (!LoadChromatogram(node))
                {
                    throw new FormatException("ModelPeakObject:LoadDataFromNode() LoadChromatogram failed.");
                }

                // A missing lib_search_hits element is not an error; the hit list simply stays
                // empty.
                var libSearchHits = node.SelectSingleNode(LibSearchHitsTag);
                if (libSearchHits != null)
                {
                    // Only direct children named lib_search_hit are taken, and they are added in
                    // document order, which fixes their indexes.
                    foreach (XmlNode hitnode in libSearchHits.SelectNodes("lib_search_hit"))
                    {
                        if (hitnode != null)
                        {

                            var newHit = new LibSearchHitObject(_parentInsightObj);
                            // Resets the new hit without creating audit data before filling it
                            // from the node.
                            newHit.OnLoadData(false);
                            newHit.LoadDataFromNode(hitnode);
                            LibSearchHitList.Add(newHit);
                        }
                    }
                }

                // Read after the hits, but the stored value is not compared with
                // LibSearchHitCount. For example, a file holding 5 with two hits keeps 5.
                if (!LoadSelectedHitIndex(node))
                {
                    throw new FormatException("ModelPeakObject:LoadDataFromNode() LoadSelectedHitIndex failed.");
                }
            }

            /// <summary>
            /// Appends the new hit at the end of the list and leaves SelectedHitIndex as it was.
            /// Last() returns the stored instance itself, not a copy, so changes made through the
            /// returned object affect this peak.
            /// </summary>
            internal LibSearchHitObject AddLibSearchHit(ushort basePeakMz, int basePeakInt, string casNo, LibSearchHitObject.ClassType classFlag,
                string customClassFlag, string compoundFormula, string synonym, string compoundName, string comment,
                int entryNo, string libFilename, LibSearchHitObject.LibraryFileType libFileType, int libNo, int libScore, List<MassSpecMzObject> libSpectrum,
                ushort molW, ushort retIndex, int riPenalty, int similarity, string structureFilePath)
            {
                var newHit = new LibSearchHitObject(_parentInsightObj, basePeakMz, basePeakInt, casNo, classFlag, customClassFlag, compoundFormula, synonym,
                    compoundName, comment, entryNo, libFilename, libFileType, libNo, libScore, libSpectrum, molW, retIndex, riPenalty, similarity, structureFilePath);
                LibSearchHitList.Add(newHit);

                return LibSearchHitList.Last();
            }

            internal void ClearLibSearchHits()
            {
                LibSearchHitList.Clear();

                // Any previous index would point past the now-empty list, so the selection returns
                // to -1.
                SelectedHitIndex = DefaultSelectedHitIndex;
            }

            /// <summary>
            /// The valid range is 0 to LibSearchHitCount - 1, so every index fails on an empty
            /// list. With three hits, index 3 fails and the text shows the range (0, 2).
            /// </summary>
            internal void SetSelectedLibrarySearchHit(int hitIndex)
            {
                if ((hitIndex < 0) || (hitIndex >= LibSearchHitCount))
                {
                    throw new ArgumentOutOfRangeException(
                                String.Format("The index : {0} is outside of the valid index range ({1}, {2}).",
                                hitIndex, 0, LibSearchHitCount - 1));
                }

                SelectedHitIndex = hitIndex;
            }

            /// <summary>
            /// Uses the same range check as SetSelectedLibrarySearchHit. Unlike GetLibSearchHits,
            /// it returns the stored object, not a clone.
            /// </summary>
            public LibSearchHitObject GetLibSearchHit(int libSearchHitIndex)
            {
                if ((libSearchHitIndex < 0) || (libSearchHitIndex >= LibSearchHitCount))
                {
                    throw new ArgumentOutOfRangeException(
                                String.Format("The index : {0} is outside of the valid index range ({1}, {2}).",
                                libSearchHitIndex, 0, LibSearchHitCount - 1));
                }

                return LibSearchHitList[libSearchHitIndex];
            }

            /// <summary>
            /// Each hit is cloned, so the caller can change the returned list and its items without
            /// altering this peak.
            /// </summary>
            public List<LibSearchHitObject> GetLibSearchHits()
            {
                var hits = new List<LibSearchHitObject>();
                foreach (var hit in LibSearchHitList)
                {
                    hits.Add(hit.Clone());
                }
                return hits;
            }

            /// <summary>
            /// Sorts the spectrum's centroids by intensity, highest first, and returns the masses
            /// of the first count entries. For centroids (100, 50), (200, 90) and (150, 70) with
            /// count 2, the result is [200, 150]. A count above the number of centroids returns all
            /// masses, a count of 0 returns an empty list, and equal intensities keep their
            /// centroid order.
            /// </summary>
            public List<int> GetTopNSpectrumMzList(ushort count)
            {
                var topNSpectrumMzList = new List<int>();

                foreach (var peak in Spectrum.CentroidList.ToList().OrderByDescending(i => i.Intensity).Take(count).ToList())
                {
                    topNSpectrumMzList.Add(peak.Mass);
                }

                return topNSpectrumMzList;
            }

            /// <summary>
            /// The audit flag is ignored, because this component only resets its state.
            /// </summary>
            internal override void OnLoadData(bool createAuditData)
            {
                Initialize();
            }

            internal override void OnGetData()
            {
                // ModelPeakTag is a non-empty constant, so this check always passes.
                if (!String.IsNullOrEmpty(ModelPeakTag))
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(ModelPeakTag);

                    // The name is escaped here and unescaped in LoadName, so the text round-trips.
                    _parentInsightObj.ProjectWriter.WriteElementString(NameTag, Name.EscapeTextForXML());
                    _parentInsightObj.ProjectWriter.WriteElementString(ResponseTag, Response.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(DeconvSpecScoreTag, DeconvSpecScore.ToString(CultureInfo.InvariantCulture));
                    // Invariant culture writes the decimal point as '.', which matches the
                    // invariant parse in LoadDeconvPeakTailing.
                    _parentInsightObj.ProjectWriter.WriteElementString(DeconvPeakTailingTag, DeconvPeakTailing.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.GetSpectrumData(Spectrum);
                    GetChromatogramData(Chromatogram);

                    // The wrapper element is written even when there are no hits, so a reload
                    // finds an empty list rather than a missing one.
                    _parentInsightObj.ProjectWriter.WriteStartElement(LibSearchHitsTag);

                    foreach (var libSearchHit in LibSearchHitList)
                    {
                        libSearchHit.OnGetData();
                    }

                    _parentInsightObj.ProjectWriter.WriteEndElement();

                    _parentInsightObj.ProjectWriter.WriteElementString(SelectedHitIndexTag, SelectedHitIndex.ToString(CultureInfo.InvariantCulture));


                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            /// <summary>
            /// Both audit-trail overrides throw, so no caller may route a model peak through
            /// audit-trail collection or clearing.
            /// </summary>
            internal override void OnGetCurrentAuditTrailList()
            {
                throw new NotImplementedException("Model peak information is not included in the audit trail.");
            }

            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                throw new NotImplementedException("Model peak information is not included in the audit trail.");
            }

            internal override void OnClose()
            {
                Initialize();
            }

            #endregion

            /// <summary>
            /// Fails only when the element is absent. An empty element gives an empty name and
            /// still succeeds.
            /// </summary>
            private bool LoadName(XmlNode node)
            {
                bool retValue = false;

                XmlNode tmpNode = node.SelectSingleNode(NameTag);
                if (tmpNode != null)
                {
                    Name = tmpNode.InnerText.UnescapeTextForXML();
                    retValue = true;
                }

                return retValue;
            }

            private bool LoadResponse(XmlNode node)
            {
                bool retValue = false;

                XmlNode tmpNode = node.SelectSingleNode(ResponseTag);
                int res;
                // This overload parses with the current culture and accepts only integer text.
                // "12.5", or a value outside the int range, makes the load fail.
                if (tmpNode != null)
                    if (Int32.TryParse(tmpNode.InnerXml, out res))
                    {
                        Response = res;
                        retValue = true;
                    }

                return retValue;
            }

            private bool LoadDeconvSpecScore(XmlNode node)
            {
                bool retValue = false;

                XmlNode tmpNode = node.SelectSingleNode(DeconvSpecScoreTag);
                short spcScore;
                if (tmpNode != null)
                    if (Int16.TryParse(tmpNode.InnerXml, out spcScore))
                    {
                        DeconvSpecScore = spcScore;
                        retValue = true;
                    }

                return retValue;
            }

            private bool LoadDeconvPeakTailing(XmlNode node)
            {
                bool retValue = false;

                XmlNode tmpNode = node.SelectSingleNode(DeconvPeakTailingTag);
                double tailing;
                if (tmpNode != null)
                    if (Double.TryParse(tmpNode.InnerXml, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tailing))
                    {
                        DeconvPeakTailing = tailing;
                        retValue = true;
                    }

                return retValue;
            }

            private bool LoadSpectrum(XmlNode node)
            {
                bool retValue = false;

                // The spectrum is parsed into a fresh object, with an empty PrecursorMzList set
                // first, and Spectrum is replaced only after the parse returns.
                XmlNode tmpNode = node.SelectSingleNode(SpectrumTag);
                if (tmpNode != null)
                {
                    var spectrum = new MassSpectrumObject();
                    spectrum.PrecursorMzList = new List<int>();

                    _parentInsightObj.LoadSpectrumFromNode(tmpNode, spectrum);

                    Spectrum = spectrum;
                    retValue = true;
                }

                return retValue;
            }

            private bool LoadChromatogram(XmlNode node)
            {
                bool retValue = false;

                XmlNode tmpNode = node.SelectSingleNode(ChromatogramTag);
                if (tmpNode != null)
                {
                    var chromatogram = new MassChromatogramObject();

                    // Fills a new object and assigns it to Chromatogram only after filling, so an
                    // exception here leaves the default chromatogram in place.
                    LoadChromatogramFromNode(tmpNode, chromatogram);

                    Chromatogram = chromatogram;
                    retValue = true;
                }

                return retValue;
            }

            private bool LoadSelectedHitIndex(XmlNode node)
            {
                bool retValue = false;

                XmlNode tmpNode = node.SelectSingleNode(SelectedHitIndexTag);
                int selectedHitIdx;
                if (tmpNode != null)
                    if (Int32.TryParse(tmpNode.InnerXml, out selectedHitIdx))
                    {
                        SelectedHitIndex = selectedHitIdx;
                        retValue = true;
                    }

                return retValue;
            }

            /// <summary>
            /// Writes a complete chromatogram element for any chromatogram passed in, not only this
            /// peak's own. It writes the scalar fields first, then the mz_transition block, then
            /// more scalars, then three lists, then the trailing flags. Enum fields are written as
            /// their integer values.
            /// </summary>
            internal void GetChromatogramData(MassChromatogramObject chromatogram)
            {
                _parentInsightObj.ProjectWriter.WriteStartElement(ChromatogramTag);

                _parentInsightObj.ProjectWriter.WriteElementString(DetectorIDTag, chromatogram.DetectorID.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(ChromTypeTag, chromatogram.ChromType.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(ProcFlagTag, chromatogram.ProcFlag.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(RangeTag, chromatogram.Range.ToString(CultureInfo.InvariantCulture));

                GetMzTransitionInfo(chromatogram.Transition);

                _parentInsightObj.ProjectWriter.WriteElementString(IntervalTag, chromatogram.Interval.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(TotalPointsTag, chromatogram.TotalPoints.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(StartPointTag, chromatogram.StartPoint.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(EndPointTag, chromatogram.EndPoint.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(StartRTTag, chromatogram.StartRT.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(EndRTTag, chromatogram.EndRT.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(MaxIntTag, chromatogram.MaxInt.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(MinIntTag, chromatogram.MinInt.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(FactorTag, chromatogram.Factor.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(ProbeTypeTag, ((int)chromatogram.ProbeType).ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(OffsetTag, chromatogram.Offset.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(PolarityTag, ((int)chromatogram.Polarity).ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(MassStepTag, chromatogram.MassStep.ToString(CultureInfo.InvariantCulture));

                // For example, a ChromIntList of {5, 7} becomes chrom_int_list_length 2, followed
                // by two chromintitem elements.
                _parentInsightObj.ProjectWriter.WriteStartElement(ChromIntListTag);
                _parentInsightObj.ProjectWriter.WriteElementString(ChromIntListLengthTag, chromatogram.ChromIntList.Length.ToString(CultureInfo.InvariantCulture));
                foreach (int chromInt in chromatogram.ChromIntList)
                {
                    _parentInsightObj.ProjectWriter.WriteElementString(ChromIntItemTag, chromInt.ToString(CultureInfo.InvariantCulture));
                }
                _parentInsightObj.ProjectWriter.WriteEndElement();

                _parentInsightObj.ProjectWriter.WriteStartElement(RetTimeListTag);
                _parentInsightObj.ProjectWriter.WriteElementString(RetTimeListLengthTag, chromatogram.RetTimeList.Length.ToString(CultureInfo.InvariantCulture));
                foreach (Int32 retTime in chromatogram.RetTimeList)
                {
                    _parentInsightObj.ProjectWriter.WriteElementString(RetTimeItemTag, retTime.ToString(CultureInfo.InvariantCulture));
                }
                _parentInsightObj.ProjectWriter.WriteEndElement();

                _parentInsightObj.ProjectWriter.WriteStartElement(SaturateListTag);
                _parentInsightObj.ProjectWriter.WriteElementString(SaturateListLengthTag, chromatogram.SaturateList.Length.ToString(CultureInfo.InvariantCulture));
                foreach (int saturate in chromatogram.SaturateList)
                {
                    _parentInsightObj.ProjectWriter.WriteElementString(SaturateItemTag, saturate.ToString(CultureInfo.InvariantCulture));
                }
                _parentInsightObj.ProjectWriter.WriteEndElement();

                _parentInsightObj.ProjectWriter.WriteElementString(AnalysisModeTag, ((int)chromatogram.AnalysisMode).ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(IfKindTag, ((int)chromatogram.IfKind).ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(IfDetailTag, chromatogram.IfDetail.ToString(CultureInfo.InvariantCulture));
                // Booleans are written as "True" or "False".
                _parentInsightObj.ProjectWriter.WriteElementString(IsCombinedTag, chromatogram.IsCombined.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(AreaCalcModeTag, chromatogram.AreaCalcMode.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(MinIntervalTag, chromatogram.MinInterval.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(IsSameIntervalTag, chromatogram.IsSameInterval.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(IsUseMassChromDataTag, chromatogram.IsUseMassChromData.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(MinNoiseTag, chromatogram.MinNoise.ToString(CultureInfo.InvariantCulture));

                _parentInsightObj.ProjectWriter.WriteEndElement();
            }

            /// <summary>
            /// Writes the mz_transition element with its nine children in a fixed order, each
            /// number in invariant culture.
            /// </summary>
            private void GetMzTransitionInfo(MzTransition mzTransition)
            {
                _parentInsightObj.ProjectWriter.WriteStartElement(MzTransitionTag);
                _parentInsightObj.ProjectWriter.WriteElementString(ChannelTag, mzTransition.Channel.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(SegmentTag, mzTransition.Segment.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(EventTag, mzTransition.Event.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(CETag, mzTransition.CE.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(NumberTag, mzTransition.Number.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(StartMassTag, mzTransition.StartMass.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(StartMassRawTag, mzTransition.StartMassRaw.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(EndMassTag, mzTransition.EndMass.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteElementString(EndMassRawTag, mzTransition.EndMassRaw.ToString(CultureInfo.InvariantCulture));
                _parentInsightObj.ProjectWriter.WriteEndElement();
            }
        }
    }
}
