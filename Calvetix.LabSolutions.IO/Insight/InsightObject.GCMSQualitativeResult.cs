/*
 * Holds a GC-MS qualitative result, fills it from a project XML node, and lets callers choose
 * which model peak and which library search hit the result reports. LoadDataFromNode lets the base
 * class read the shared fields, then reads each GC-MS child element through a small Load helper.
 * Each helper returns false when its element is absent or unparsable, and that becomes a
 * FormatException. Deconvoluted results keep a list of model peaks: SelectedModelPeakIndex -1
 * means the result's own peak, and 0 upward picks a model peak. Choosing a hit or a peak then
 * refreshes BasePeakMz, BasePeakInt and the centroid spectrum, from raw data or from the chosen
 * model peak's spectrum.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject
    {
        public partial class GCMSQualitativeResultObject : QualitativeResultObject
        {
            /// <summary>
            /// Peak kinds a result can have; only Deconvoluted allows the model-peak methods below.
            /// Integrated, Deconvoluted, AddedManual and AddedSpectrumOnly take the values 0 to 3.
            /// </summary>
            public enum PeakType
            {
                Integrated,
                Deconvoluted,
                AddedManual,
                AddedSpectrumOnly,
                /// <summary>
                /// The next three names are aliases that share a value with an earlier member. A
                /// test such as PeaksType == PeakType.Integrated is therefore also true for
                /// AutoDetectedPeak and AutoNormal, and ToString on such a value may return either
                /// name.
                /// </summary>
                AutoDetectedPeak = Integrated,
                AutoNormal = Integrated,
                ManuallySpecifiedPeak = AddedManual,
            };

            /// <summary>
            /// Every Load helper here follows one contract: it sets its property only when the
            /// child element exists and parses, and otherwise returns false so LoadDataFromNode can
            /// reject the node. This one parses a float with the invariant culture, so '12.5' reads
            /// the same under any machine locale.
            /// </summary>
            private bool LoadLibRetentionIndexDiff(XmlNode node)
            {
                bool ret = false;

                XmlNode childNode = node.SelectSingleNode(LibRetentionIndexDiffTag);
                if ((childNode != null) && float.TryParse(childNode.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
                {
                    LibRetentionIndexDiff = value;
                    ret = true;
                }

                return ret;
            }

            /// <summary>
            /// Area, AreaPercent and Height parse as double with NumberStyles.Float and the
            /// invariant culture, which accepts exponents such as '1.2E5' but not thousands
            /// separators.
            /// </summary>
            private bool LoadArea(XmlNode node)
            {
                bool ret = false;

                XmlNode childNode = node.SelectSingleNode(AreaTag);
                if ((childNode != null) && double.TryParse(childNode.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
                {
                    Area = value;
                    ret = true;
                }

                return ret;
            }

            private bool LoadAreaPercent(XmlNode node)
            {
                bool ret = false;

                XmlNode childNode = node.SelectSingleNode(AreaPercentTag);
                if ((childNode != null) && double.TryParse(childNode.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
                {
                    AreaPercent = value;
                    ret = true;
                }

                return ret;
            }

            private bool LoadHeight(XmlNode node)
            {
                bool ret = false;

                XmlNode childNode = node.SelectSingleNode(HeightTag);
                if ((childNode != null) && double.TryParse(childNode.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
                {
                    Height = value;
                    ret = true;
                }

                return ret;
            }

            /// <summary>
            /// An empty element still succeeds and leaves an empty string. The text goes through
            /// UnescapeTextForXML, the counterpart of the EscapeTextForXML call that
            /// HeteroInfoObject.OnGetData applies on write.
            /// </summary>
            private bool LoadSpectrumInformation(XmlNode node)
            {
                bool ret = false;

                XmlNode childNode = node.SelectSingleNode(SpectrumInformationTag);
                if (null != childNode)
                {
                    SpectrumInformation = childNode.InnerText.UnescapeTextForXML();
                    ret = true;
                }

                return ret;
            }

            private bool LoadSpectrum(XmlNode node)
            {
                bool ret = false;

                XmlNode childNode = node.SelectSingleNode(SpectrumTag);
                if (null != childNode)
                {
                    // A new spectrum object gets an empty PrecursorMzList before the parent
                    // InsightObject fills it from the node. Only after that does it replace
                    // Spectrum, so a throw inside LoadSpectrumFromNode leaves the previous
                    // Spectrum in place.
                    var specObj = new MassSpectrumObject();
                    specObj.PrecursorMzList = new List<int>();
                    _parentInsightObj.LoadSpectrumFromNode(childNode, specObj);
                    Spectrum = specObj;
                    ret = true;
                }

                return ret;
            }

            /// <summary>
            /// The three integer helpers call int.TryParse without a culture, so they follow the
            /// current culture's integer rules and reject decimals such as '57.0'.
            /// </summary>
            private bool LoadBasePeakMz(XmlNode node)
            {
                bool ret = false;

                XmlNode childNode = node.SelectSingleNode(BasePeakMzTag);
                if ((childNode != null) && int.TryParse(childNode.InnerXml, out int value))
                {
                    BasePeakMz = value;
                    ret = true;
                }

                return ret;
            }

            private bool LoadBasePeakInt(XmlNode node)
            {
                bool ret = false;

                XmlNode childNode = node.SelectSingleNode(BasePeakIntTag);
                if ((childNode != null) && int.TryParse(childNode.InnerXml, out int value))
                {
                    BasePeakInt = value;
                    ret = true;
                }

                return ret;
            }

            private bool LoadSelectedModelPeakIndex(XmlNode node)
            {
                bool ret = false;

                XmlNode childNode = node.SelectSingleNode(SelectedModelPeakIndexTag);
                if ((childNode != null) && int.TryParse(childNode.InnerXml, out int value))
                {
                    SelectedModelPeakIndex = value;
                    ret = true;
                }

                return ret;
            }

            /// <summary>
            /// The difference is the library value minus the measured value: LibRetIndex 1500 and
            /// RetentionIndex 1487 give 13. Callers must run this after LibRetIndex has been
            /// updated for the new hit.
            /// </summary>
            private void CalculateLibRetentionIndexDiff()
            {
                LibRetentionIndexDiff = LibRetIndex - RetentionIndex;
            }

            internal override void LoadDataFromNode(XmlNode node)
            {
                Initialize();
                base.LoadDataFromNode(node);

                // Every GC-MS field below is required. The first missing or unparsable element
                // aborts the load with a FormatException that names its helper, and fields read
                // before it stay set.
                if (false == LoadPeaksType(node))
                {
                    throw new FormatException("GCMSQualitativeResultObject:LoadDataFromNode() LoadPeaksType failed.");
                }

                if (false == LoadRetentionIndex(node))
                {
                    throw new FormatException("GCMSQualitativeResultObject:LoadDataFromNode() LoadRetentionIndex failed.");
                }

                if (false == LoadLibRetentionIndexDiff(node))
                {
                    throw new FormatException("GCMSQualitativeResultObject:LoadDataFromNode() LoadLibRetentionIndexDiff failed.");
                }

                if (false == LoadArea(node))
                {
                    throw new FormatException("GCMSQualitativeResultObject:LoadDataFromNode() LoadArea failed.");
                }

                if (false == LoadAreaPercent(node))
                {
                    throw new FormatException("GCMSQualitativeResultObject:LoadDataFromNode() LoadAreaPercent failed.");
                }

                if (false == LoadHeight(node))
                {
                    throw new FormatException("GCMSQualitativeResultObject:LoadDataFromNode() LoadHeight failed.");
                }

                if (false == LoadSpectrumInformation(node))
                {
                    throw new FormatException("GCMSQualitativeResultObject:LoadDataFromNode() LoadSpectrumInformation failed.");
                }

                if (false == LoadSpectrum(node))
                {
                    throw new FormatException("GCMSQualitativeResultObject:LoadDataFromNode() LoadSpectrum failed.");
                }

                if (false == LoadBasePeakMz(node))
                {
                    throw new FormatException("GCMSQualitativeResultObject:LoadDataFromNode() LoadBasePeakMz failed.");
                }

                if (false == LoadBasePeakInt(node))
                {
                    throw new FormatException("GCMSQualitativeResultObject:LoadDataFromNode() LoadBasePeakInt failed.");
                }

                // Unlike the other fields, model peaks are optional. Each model_peak child is
                // appended in document order, so its position becomes the index that
                // SelectedModelPeakIndex and GetModelPeak use.
                XmlNode modelPeaksnode = node.SelectSingleNode(ModelPeaksTag);
                if (null != modelPeaksnode)
                {
                    foreach (XmlNode childNode in modelPeaksnode.SelectNodes("model_peak"))
                    {
                        if (null != childNode)
                        {
                             var modelPeakObj = new ModelPeakObject(_parentInsightObj);
                            // The peak's OnLoadData runs with createAuditData false before
                            // LoadDataFromNode fills it from the child node.
                            modelPeakObj.OnLoadData(false);
                            modelPeakObj.LoadDataFromNode(childNode);
                            ModelPeakList.Add(modelPeakObj);
                        }
                    }
                }

                // This is read after the model peaks, so it is stored once the list it refers to
                // exists; its value is not checked against the list size here.
                if (false == LoadSelectedModelPeakIndex(node))
                {
                    throw new FormatException("GCMSQualitativeResultObject:LoadDataFromNode() LoadSelectedModelPeakIndex failed.");
                }
            }

            /// <summary>
            /// Appends a new model peak built from the given values and returns it. The constructor
            /// takes spectrum before chromatogram, the reverse of this method's parameter order.
            /// </summary>
            internal ModelPeakObject AddModelPeak(string name, int response, short deconvSpecScore, double deconvPeakTailing, MassChromatogramObject chromatogram, MassSpectrumObject spectrum)
            {
                if (PeakType.Deconvoluted != PeaksType) // PeaksType.Deconvoluted must be set to use this method
                {
                    throw new InvalidOperationException
                        (String.Format
                             ("GCMSQualitativeResultObject.AddModelPeak can only be used where PeaksType is PeakType.Deconvoluted (in this case: {0}, which is not valid).", PeaksType));
                }

                var modelPeakObj = new ModelPeakObject(_parentInsightObj,
                                                          name,
                                                          response,  deconvSpecScore, deconvPeakTailing,
                                                          spectrum,  chromatogram);

                ModelPeakList.Add(modelPeakObj);
                // Last() is the object just added, because Add appends to the end.
                return ModelPeakList.Last();
            }

            /// <summary>
            /// For non-deconvoluted results, selects a hit from the result's own hit list;
            /// deconvoluted results must name a model peak through the two-argument overload. The
            /// retention-index difference is recomputed afterwards from the new library values.
            /// </summary>
            internal void SetSelectedLibrarySearchHitIndex(int hitIndex)
            {
                if (PeakType.Deconvoluted == PeaksType) // PeaksType.Deconvoluted not valid
                {
                    throw new InvalidOperationException
                        (String.Format
                           ("peaksType set to {0} is not valid for this method." +
                            "Overload method including modelPeakIndex argument should be used.", PeaksType));
                }

                base.SetSelectedLibrarySearchHitIndex(hitIndex);
                CalculateLibRetentionIndexDiff();
            }

            /// <summary>
            /// Selects a library search hit, either for the result's own peak (modelPeakIndex -1)
            /// or for one of its model peaks. For a model peak, the hit's library fields are copied
            /// into this result. Afterwards SelectedModelPeakIndex, the base peak and the spectrum
            /// follow the chosen peak.
            /// </summary>
            internal void SetSelectedLibrarySearchHitIndex(int modelPeakIndex, int hitIndex)
            {
                // PeaksType.Deconvoluted only
                if (PeakType.Deconvoluted != PeaksType) // must be PeaksType.Deconvoluted
                {
                    throw new InvalidOperationException
                        (String.Format
                           ("peaksType set to {0} is not valid for this method." +
                           "Overload method NOT including modelPeakIndex argument should be used.", PeaksType));
                }

                // Valid model peak indexes run from -1 to ModelPeakCount - 1: with 3 model peaks,
                // -1, 0, 1 and 2 pass, while 3 or -2 throws.
                if ((modelPeakIndex < -1) || ModelPeakCount <= modelPeakIndex)
                {
                    throw new ArgumentOutOfRangeException
                        (String.Format
                           ("The model peak index : {0} is outside of the valid index range ({1}, {2}).",
                                modelPeakIndex, -1, ModelPeakCount - 1));
                }

                // -1 hands the selection to the base class, which works on the result's own hit
                // list, and skips the per-model-peak copy below.
                if (-1 == modelPeakIndex)
                {
                    base.SetSelectedLibrarySearchHitIndex(hitIndex);
                    CalculateLibRetentionIndexDiff();
                }
                else
                {
                    ModelPeakObject modelPeakObj = GetModelPeak(modelPeakIndex);

                    if (null == modelPeakObj)
                    {
                        throw new ArgumentOutOfRangeException
                            (String.Format
                               ("Failed to retrieve model peak information (index : {0}).", modelPeakIndex));
                    }

                    if (0 == modelPeakObj.LibSearchHitCount)  // method should not be called if LibSearchHitCount == 0
                    {
                        throw new InvalidOperationException
                            ("This method should not be called when the number of lib search hits is 0 for the specified model peak index.");
                    }

                    // Hit indexes are 0-based within the chosen model peak; with 4 hits, 0 to 3
                    // are accepted.
                    if ((hitIndex < 0) || (modelPeakObj.LibSearchHitCount <= hitIndex))
                    {
                        throw new ArgumentOutOfRangeException
                            (String.Format
                             ("The hit index : {0} is outside of the" +
                                                "valid index range ({1}, {2}) for the model peak (index: {3}).",
                                            hitIndex , 0, modelPeakObj.LibSearchHitCount- 1, modelPeakIndex));
                    }

                    LibSearchHitObject libSearchHitObj = modelPeakObj.GetLibSearchHit(hitIndex);

                    // Populate can throw when the library file is not found or when an argument is
                    // out of range. Both exceptions are swallowed, so the selection still
                    // completes with whatever the hit object already holds.
                    try
                    {
                        libSearchHitObj.Populate();
                    }
                    catch (System.IO.FileNotFoundException)
                    { }
                    catch (ArgumentOutOfRangeException)
                    { }

                    // The index is recorded first; the assignments below then replace the result's
                    // library properties with the chosen hit's values.
                    SelectedHitIndex = hitIndex;

                    // Lib fields
                    LibSynonym = libSearchHitObj.Synonym;
                    LibCompoundName = libSearchHitObj.CompoundName;
                    // Similarity is cast to short to fit LibSI.
                    LibSI = (short)libSearchHitObj.Similarity;
                    LibFilename = libSearchHitObj.LibFilename;
                    LibFileType = libSearchHitObj.LibFileType;
                    LibFormula = libSearchHitObj.CompoundFormula;
                    LibCAS = libSearchHitObj.CasNo;
                    LibRetIndex = libSearchHitObj.RetIndex;
                    LibRIPenalty = libSearchHitObj.RIPenalty;
                    LibScore = libSearchHitObj.LibScore;
                    LibMolW = libSearchHitObj.MolW;
                    LibClassFlag = libSearchHitObj.ClassFlag;
                    LibCustomClassFlag = libSearchHitObj.CustomClassFlag;
                    LibBasePeakMz = libSearchHitObj.BasePeakMz;
                    LibBasePeakInt = libSearchHitObj.BasePeakInt;
                    LibComment = libSearchHitObj.Comment;
                    LibEntryNo = libSearchHitObj.EntryNo;
                    LibNo = libSearchHitObj.LibNo;

                    // Clearing first means the result ends up with exactly the hit's spectrum
                    // entries, in the same order.
                    LibSpectrum.Clear();
                    foreach (MassSpecMzObject libSpecMzObj in libSearchHitObj.LibSpectrum)
                    {
                        // Deep clone
                        LibSpectrum.Add(libSpecMzObj.Clone());
                    }

                    LibStructureFilePath = libSearchHitObj.StructureFilePath;
                    // StructureInfo is stored as a Clone rather than as the hit's own object.
                    LibStructureInfo = libSearchHitObj.StructureInfo.Clone();

                    // This must follow the LibRetIndex assignment above, or the difference would
                    // use the previous hit's index.
                    CalculateLibRetentionIndexDiff();
                    UpdateCompoundName();
                }

                // SelectedModelPeakIndex is updated on both branches. The base-peak values and
                // centroid spectrum are then taken from the chosen peak.
                SelectedModelPeakIndex = modelPeakIndex;
                SetBasePeakMzIntAndMinimalSpectrumInformation(SelectedModelPeakIndex);
            }

            /// <summary>
            /// Refreshes only the centroid list and base-peak intensity of Spectrum, from raw data
            /// for the given segment, event, retention time and peak bounds. With no data object it
            /// returns without changing anything; a failed lookup throws.
            /// </summary>
            private void SetMinimalSpectrumInformation(short segment, short eventNo, int rt, int peakStart, int peakEnd)
            {
                if (null == _parentSampleResultObj._dataObj)
                {
                    return;
                }

                if (Tool.Succeeded(_parentSampleResultObj._dataObj.MS.Spectrum.GetMSSpectrumForMCPeakData(segment, eventNo, rt, peakStart, peakEnd, out MassSpectrumObject massSpectrumObj)))
                {
                    // ToList copies the sequence into a new list, so Spectrum does not hold the
                    // lookup's own list, although the MassSpecMzObject entries themselves are
                    // shared.
                    Spectrum.CentroidList = massSpectrumObj.CentroidList.ToList<MassSpecMzObject>();
                    Spectrum.BPInt = massSpectrumObj.BPInt;
                }
                else
                {
                    throw new InvalidOperationException("SetBasePeakMzIntAndMinimalSpectrumInformation: Unable to access Spectrum information.");
                }
            }

            /// <summary>
            /// Same lookup as above, but it also sets BasePeakMz and BasePeakInt from the returned
            /// spectrum. With no data object the base peak is set to zero, while Spectrum keeps its
            /// old centroids.
            /// </summary>
            private void SetBasePeakMzIntAndMinimalSpectrumInformation(short segment, short eventNo, int rt, int peakStart, int peakEnd)
            {
                if (null == _parentSampleResultObj._dataObj)
                {
                    BasePeakMz = 0;
                    BasePeakInt = 0;
                    return;
                }

                if (Tool.Succeeded(_parentSampleResultObj._dataObj.MS.Spectrum.GetMSSpectrumForMCPeakData(segment, eventNo, rt, peakStart, peakEnd, out MassSpectrumObject massSpectrumObj)))
                {
                    BasePeakMz = massSpectrumObj.BPMass;
                    BasePeakInt = massSpectrumObj.BPInt;

                    Spectrum.CentroidList = massSpectrumObj.CentroidList.ToList<MassSpecMzObject>();
                    Spectrum.BPInt = massSpectrumObj.BPInt;
                }
                else
                {
                    throw new InvalidOperationException("SetBasePeakMzIntAndMinimalSpectrumInformation: Unable to access Spectrum information.");
                }
            }

            /// <summary>
            /// -1 reads the spectrum from raw data using the result's own Segment, EventNo, RT,
            /// PeakStart and PeakEnd. Any other index takes the values from that model peak's
            /// stored spectrum, and GetModelPeak throws for indexes out of range.
            /// </summary>
            private void SetBasePeakMzIntAndMinimalSpectrumInformation(int selectedModelPeakIndex)
            {
                if (-1 == selectedModelPeakIndex)
                {
                    SetBasePeakMzIntAndMinimalSpectrumInformation(Segment, EventNo, RT, PeakStart, PeakEnd);
                    return;
                }

                ModelPeakObject modelPeakObj = GetModelPeak(selectedModelPeakIndex);
                BasePeakMz = modelPeakObj.Spectrum.BPMass;
                BasePeakInt = modelPeakObj.Spectrum.BPInt;

                Spectrum.CentroidList = modelPeakObj.Spectrum.CentroidList.ToList<MassSpecMzObject>();
                Spectrum.BPInt = modelPeakObj.Spectrum.BPInt;
            }

            /// <summary>
            /// Clears hits through the base class and sets the retention-index difference to zero.
            /// When model peaks exist, it also resets the selection to -1 and clears each model
            /// peak's hits; with no model peaks, SelectedModelPeakIndex is left as it was.
            /// </summary>
            internal void ClearLibSearchHits()
            {
                base.ClearLibSearchHits();
                LibRetentionIndexDiff = 0;

                if (0 < ModelPeakCount)
                {
                    SelectedModelPeakIndex = -1;
                    foreach (var modelPeakObj in ModelPeakList)
                    {
                        modelPeakObj.ClearLibSearchHits();
                    }
                }
            }

            /// <summary>
            /// Selects a peak that has no library hits, for deconvoluted results only. A peak with
            /// hits must be chosen through SetSelectedLibrarySearchHitIndex(modelPeakIndex,
            /// hitIndex) so that its library fields are copied too.
            /// </summary>
            internal void SetSelectedModelPeakIndex(int modelPeakIndex)
            {
                // PeaksType.Deconvoluted only
                if (PeakType.Deconvoluted != PeaksType) // must be PeaksType.Deconvoluted
                {
                    throw new InvalidOperationException
                        (String.Format
                           ("peaksType set to {0} is not valid for this method." +
                           "Overload method NOT including modelPeakIndex argument should be used.", PeaksType));
                }

                if ((modelPeakIndex < -1) || ModelPeakCount <= modelPeakIndex)
                {
                    throw new ArgumentOutOfRangeException
                        (String.Format
                           ("The model peak index : {0} is outside of the valid index range ({1}, {2}).",
                                modelPeakIndex, -1, ModelPeakCount-1));
                }

                if (-1 == modelPeakIndex)
                {
                    // For -1 the check uses the result's own LibSearchHitCount.
                    if (0 < LibSearchHitCount)
                    {
                        throw new InvalidOperationException
                          (String.Format
                            ("This method cannot be called because modelPeakIndex : {0} has LibSearchHitCount: {1}). " +
                            "Use SetSelectedLibrarySearchHitIndex(int modelPeakIndex, int hitIndex) instead.",
                                 modelPeakIndex, LibSearchHitCount));
                    }
                }
                else
                {
                    ModelPeakObject modelPeakObj = GetModelPeak(modelPeakIndex);

                    if (null == modelPeakObj)
                    {
                        throw new ArgumentOutOfRangeException
                            (String.Format
                             ("Failed to retrieve model peak information (index : {0}).", modelPeakIndex));
                    }

                    if (0 < modelPeakObj.LibSearchHitCount)
                    {
                        throw new InvalidOperationException
                            (String.Format
                             ("This method cannot be called because modelPeakIndex : {0} has LibSearchHitCount: {1}). " +
                              "Use SetSelectedLibrarySearchHitIndex(int modelPeakIndex, int hitIndex) instead.",
                                   modelPeakIndex, modelPeakObj.LibSearchHitCount));
                    }
                }

                SelectedModelPeakIndex = modelPeakIndex;
                SetBasePeakMzIntAndMinimalSpectrumInformation(SelectedModelPeakIndex);
            }

            /// <summary>
            /// Unlike the selection methods, this does not accept -1: only 0 to ModelPeakCount - 1
            /// return a peak.
            /// </summary>
            public ModelPeakObject GetModelPeak(int modelPeakIndex)
            {
                if ((modelPeakIndex < 0) || ModelPeakCount <= modelPeakIndex)
                {
                    throw new ArgumentOutOfRangeException
                        (String.Format
                             ("The index : {0} is outside of the valid index range ({1}, {2}).",
                                  modelPeakIndex, 0, ModelPeakCount - 1));
                }

                return ModelPeakList[modelPeakIndex];
            }

            /// <summary>
            /// Returns the masses of centroid ions whose intensity is at least the given percent of
            /// the base-peak intensity, in centroid-list order.
            /// </summary>
            public List<int> GetIonsAboveBasePeakPercent(ushort percent)
            {
                // The threshold is rounded down: percent 5 with BPInt 12345 gives 617.25, which
                // becomes 617, so an ion of intensity 617 is included. Percent 0 gives a threshold
                // of 0.
                int intensityThreshold = (int)Math.Floor(percent / 100.0d * Spectrum.BPInt);
                IEnumerable<MassSpecMzObject> threshholdIons = Spectrum.CentroidList.Where<MassSpecMzObject>(x => x.Intensity >= intensityThreshold);

                List<int> ret = new List<int>();

                foreach (MassSpecMzObject mzObj in threshholdIons)
                {
                    ret.Add(mzObj.Mass);
                }
                 return ret;
            }
        }
    }
}
