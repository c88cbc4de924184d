/*
 * Holds the data model and the load and update logic for a qualitative result (retention time,
 * screening target, selected library hit, peak bounds) and the default values of the qualitative
 * settings. LoadDataFromNode fills a result from an XML node by running many small loaders in a
 * fixed order; the first loader that reports false stops the load with a FormatException.
 * SetScreeningResult, SetSelectedLibrarySearchHitIndex and ClearLibSearchHits change the target or
 * library fields, then call UpdateCompoundName. UpdateCompoundName derives the displayed name from
 * the parent object's QualitativeSettings. Files at version 3 or below skip the library fields
 * that later versions added.
 */
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;
using SIM = Calvetix.LabSolutions.IO.Generic;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject
    {
        public partial class QualitativeResultObject : InsightObjectComponent
        {
            #region Data Model
            /// <summary>
            /// Bit flags for a result's processing state. Each named value is a single bit, so
            /// states combine with bitwise OR; for example Selected | LibrarySearchPerformed is
            /// 0x03. LoadStatusFlags casts whatever integer the file holds, so set bits outside
            /// these names are kept.
            /// </summary>
            [Flags]
            public enum ResultStatusFlags
            {
                /// <summary>
                /// No bits set, the value for a result with no recorded state.
                /// </summary>
                NoFlags = 0x0,
                Selected = 0x01,
                LibrarySearchPerformed = 0x02,
                LibraryHitsValid = 0x04,
                ScreeningPerformed = 0x08,
                ScreeningHitsValid = 0x10
            }
            #endregion

            #region Private Method

            /// <summary>
            /// Picks CompoundName from TargetName and LibCompoundName according to the parent's
            /// DefaultPreferredCompoundName, falling back to the other name when the preferred one
            /// is empty. The parent object and its QualitativeSettings must exist when this runs.
            /// </summary>
            protected void UpdateCompoundName()
            {
                // If both names are null or empty the result is cleared to empty. After this guard
                // at least one name is non-empty, so both named cases below always assign a name.
                if (string.IsNullOrEmpty(TargetName) && string.IsNullOrEmpty(LibCompoundName))
                {
                    CompoundName = string.Empty;
                    return;
                }

                // Example: preference TargetName, TargetName empty, LibCompoundName "X" gives
                // CompoundName "X". With preference LibCompoundName and both set, the library name
                // wins.
                switch (this._parentInsightObj.QualitativeSettings.DefaultPreferredCompoundName)
                {
                    case QualitativeSettingsObject.CompoundNameType.TargetName:
                        if (!string.IsNullOrEmpty(TargetName))
                        {
                            CompoundName = TargetName;
                        }
                        else if (!string.IsNullOrEmpty(LibCompoundName))
                        {
                            CompoundName = LibCompoundName;
                        }
                        break;
                    case QualitativeSettingsObject.CompoundNameType.LibCompoundName:
                        if (!string.IsNullOrEmpty(LibCompoundName))
                        {
                            CompoundName = LibCompoundName;
                        }
                        else if (!string.IsNullOrEmpty(TargetName))
                        {
                            CompoundName = TargetName;
                        }
                        break;
                    // Any other preference value leaves CompoundName as it was, including a name
                    // set by SetCompoundName or read from the file.
                    default:
                        break;
                }
            }

            #endregion

            #region ForLoadData

            #region const
            #endregion

            #region Private Method
            /// <summary>
            /// Reads the retention time as an int. It returns false when the element is absent or
            /// its text is not an integer, and the caller turns that into a FormatException.
            /// Example: text 1234 sets RT to 1234, while 12.5 fails because int.TryParse accepts no
            /// decimal point.
            /// </summary>
            private bool LoadRT(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(RTTag);
                if (wNode != null)
                {
                    int wNum = 0;
                    // InnerXml is parsed rather than InnerText, so any child markup inside the
                    // element makes the parse fail.
                    if (int.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.RT = wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            /// <summary>
            /// Reads the model m/z values from the mzitem children of the container element and
            /// appends them to ModelMzList. The result depends only on the container being present.
            /// </summary>
            private bool LoadModelMzList(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(ModelMzListTag);
                if (wNode != null)
                {
                    // An empty container adds nothing and still succeeds.
                    foreach (XmlNode wMzNode in wNode.SelectNodes("mzitem"))
                    {
                        int wNum = 0;
                        // Items that are not integers are skipped silently. Example: items 50,
                        // abc, 69 add 50 and 69 and the method returns true.
                        if (wMzNode != null && int.TryParse(wMzNode.InnerXml, out wNum))
                        {
                            this.ModelMzList.Add(wNum);
                        }
                    }

                    wResult = true;
                }

                return wResult;
            }

            /// <summary>
            /// String loaders such as this one succeed whenever the element exists, even if it is
            /// empty. The text is passed through UnescapeTextForXML before it is stored.
            /// </summary>
            private bool LoadTargetName(XmlNode node)
            {
                bool wResult = false;
                XmlNode wNode = node.SelectSingleNode(TargetNameTag);
                if (wNode != null)
                {
                    this.TargetName = wNode.InnerText.UnescapeTextForXML();
                    wResult = true;
                }

                return wResult;
            }

            private bool LoadTargetMz(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(TargetMzTag);
                if (wNode != null)
                {
                    int wNum = 0;
                    if (int.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.TargetMz = wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            private bool LoadTargetRT(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(TargetRTTag);
                if (wNode != null)
                {
                    int wNum = 0;
                    if (int.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.TargetRT = wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            /// <summary>
            /// Reads the target retention index as a float. NumberStyles.Float allows a sign, a
            /// decimal point and an exponent, so 1.5E3 reads as 1500.
            /// </summary>
            private bool LoadTargetRetentionIndex(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(TargetRetentionIndexTag);
                if (wNode != null)
                {
                    float wNum = 0f;
                    // This parses with the invariant culture, as the value is written, whatever
                    // the running culture.
                    if (float.TryParse(wNode.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture, out wNum))
                    {
                        this.TargetRetentionIndex = wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            private bool LoadFoundMz(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(FoundMzTag);
                if (wNode != null)
                {
                    int wNum = 0;
                    if (int.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.FoundMz = wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            private bool LoadLibSynonym(XmlNode node)
            {
                bool wResult = false;
                XmlNode wNode = node.SelectSingleNode(LibSynonymTag);
                if (wNode != null)
                {
                    this.LibSynonym = wNode.InnerText.UnescapeTextForXML();
                    wResult = true;
                }

                return wResult;
            }

            private bool LoadLibCompoundName(XmlNode node)
            {
                bool wResult = false;
                XmlNode wNode = node.SelectSingleNode(LibCompoundNameTag);
                if (wNode != null)
                {
                    this.LibCompoundName = wNode.InnerText.UnescapeTextForXML();
                    wResult = true;
                }

                return wResult;
            }

            private bool LoadLibFormula(XmlNode node)
            {
                bool wResult = false;
                XmlNode wNode = node.SelectSingleNode(LibFormulaTag);
                if (wNode != null)
                {
                    this.LibFormula = wNode.InnerText.UnescapeTextForXML();
                    wResult = true;
                }

                return wResult;
            }

            private bool LoadLibCAS(XmlNode node)
            {
                bool wResult = false;
                XmlNode wNode = node.SelectSingleNode(LibCASTag);
                if (wNode != null)
                {
                    this.LibCAS = wNode.InnerText.UnescapeTextForXML();
                    wResult = true;
                }

                return wResult;
            }

            /// <summary>
            /// Reads the library retention index as ushort, so only 0 to 65535 is accepted. A
            /// negative or larger value fails the whole load.
            /// </summary>
            private bool LoadLibRetIndex(XmlNode node)
            {
                bool wResult = false;
                XmlNode wNode = node.SelectSingleNode(LibRetIndexTag);
                if (wNode != null)
                {
                    ushort wNum = 0;
                    if (ushort.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.LibRetIndex = wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            /// <summary>
            /// LibSI is a short, so the similarity must fit -32768 to 32767.
            /// SetSelectedLibrarySearchHitIndex narrows the hit's int Similarity to short before it
            /// is stored here.
            /// </summary>
            private bool LoadLibSI(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(LibSITag);
                if (wNode != null)
                {
                    short wNum = 0;
                    if (short.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.LibSI = wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            private bool LoadLibFilename(XmlNode node)
            {
                bool wResult = false;
                XmlNode wNode = node.SelectSingleNode(LibFilenameTag);
                if (wNode != null)
                {
                    this.LibFilename = wNode.InnerText.UnescapeTextForXML();
                    wResult = true;
                }

                return wResult;
            }

            /// <summary>
            /// The stored integer is cast straight to LibraryFileType. A number with no named
            /// member is kept as that number and is not rejected.
            /// </summary>
            private bool LoadLibFileType(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(LibFileTypeTag);
                if (wNode != null)
                {
                    int wNum = 0;
                    if (int.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.LibFileType = (LibSearchHitObject.LibraryFileType)wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            private bool LoadLibRIPenalty(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(LibRIPenaltyTag);
                if (wNode != null)
                {
                    int wNum = 0;
                    if (int.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.LibRIPenalty = wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            private bool LoadLibScore(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(LibScoreTag);
                if (wNode != null)
                {
                    int wNum = 0;
                    if (int.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.LibScore = wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            private bool LoadLibMolW(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(LibMolWTag);
                if (wNode != null)
                {
                    ushort wNum = 0;
                    if (ushort.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.LibMolW = wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            /// <summary>
            /// As with the file type, the integer is cast to ClassType without a range check.
            /// </summary>
            private bool LoadLibClassFlag(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(LibClassFlagTag);
                if (wNode != null)
                {
                    int wNum = 0;
                    if (int.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.LibClassFlag = (LibSearchHitObject.ClassType)wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            private bool LoadLibCustomClassFlag(XmlNode node)
            {
                bool wResult = false;
                XmlNode wNode = node.SelectSingleNode(LibCustomClassFlagTag);
                if (wNode != null)
                {
                    this.LibCustomClassFlag = wNode.InnerText.UnescapeTextForXML();
                    wResult = true;
                }

                return wResult;
            }

            /// <summary>
            /// Applies to files whose InsightObjectVersion is above 3. For those files the element
            /// is required and must parse as ushort. For older files nothing is read and the method
            /// reports success, so LibBasePeakMz keeps its value from before the load.
            /// </summary>
            private bool LoadLibBasePeakMz(XmlNode node)
            {
                bool wResult = false;
                //Versionが3を超えていればロード
                if (this._parentInsightObj.InsightObjectVersion > 3)
                {

                    // The out variable is declared inline. If the element is missing or the parse
                    // fails, wResult stays false and LoadDataFromNode throws.
                    XmlNode wNode = node.SelectSingleNode(LibBasePeakMzTag);
                    if (wNode != null && ushort.TryParse(wNode.InnerXml, out ushort wNum))
                    {
                        this.LibBasePeakMz = wNum;
                        wResult = true;
                    }
                }
                else
                {
                    //新規追加に伴う可能性を踏まえてロードを飛ばす
                    wResult = true;
                }
                return wResult;
            }

            /// <summary>
            /// Uses the same version rule as LoadLibBasePeakMz: from version 4 the element must
            /// hold an int, and for earlier files it is skipped with success.
            /// </summary>
            private bool LoadLibBasePeakInt(XmlNode node)
            {
                bool wResult = false;
                //Versionが3を超えていればロード
                if (this._parentInsightObj.InsightObjectVersion > 3)
                {

                    XmlNode wNode = node.SelectSingleNode(LibBasePeakIntTag);
                    if (wNode != null && int.TryParse(wNode.InnerXml, out int wNum))
                    {
                        this.LibBasePeakInt = wNum;
                        wResult = true;
                    }
                }
                else
                {
                    //新規追加に伴う可能性を踏まえてロードを飛ばす
                    wResult = true;
                }

                return wResult;
            }

            /// <summary>
            /// Version-gated like the other newer library fields. For files above version 3, the
            /// comment element must exist but may be empty.
            /// </summary>
            private bool LoadLibComment(XmlNode node)
            {
                bool wResult = false;
                //Versionが3を超えていればロード
                if (this._parentInsightObj.InsightObjectVersion > 3)
                {

                    XmlNode wNode = node.SelectSingleNode(LibCommentTag);
                    if (wNode != null)
                    {
                        this.LibComment = wNode.InnerText.UnescapeTextForXML();
                        wResult = true;
                    }
                }
                else
                {
                    //新規追加に伴う可能性を踏まえてロードを飛ばす
                    wResult = true;
                }
                return wResult;
            }

            /// <summary>
            /// Version-gated entry number. For files above version 3 it must parse as an int, and
            /// earlier files skip it.
            /// </summary>
            private bool LoadLibEntryNo(XmlNode node)
            {
                bool wResult = false;
                //Versionが3を超えていればロード
                if (this._parentInsightObj.InsightObjectVersion > 3)
                {

                    XmlNode wNode = node.SelectSingleNode(LibEntryNoTag);
                    if (wNode != null && int.TryParse(wNode.InnerXml, out int wNum))
                    {
                        this.LibEntryNo = wNum;
                        wResult = true;
                    }
                }
                else
                {
                    //新規追加に伴う可能性を踏まえてロードを飛ばす
                    wResult = true;
                }

                return wResult;
            }

            private bool LoadLibNo(XmlNode node)
            {
                bool wResult = false;
                //Versionが3を超えていればロード
                if (this._parentInsightObj.InsightObjectVersion > 3)
                {

                    // The element name is given as a literal here rather than through a tag
                    // constant. The version rule is the same as for the other newer fields.
                    XmlNode wNode = node.SelectSingleNode("lib_no");
                    if (wNode != null && int.TryParse(wNode.InnerXml, out int wNum))
                    {
                        this.LibNo = wNum;
                        wResult = true;
                    }
                }
                else
                {
                    //新規追加に伴う可能性を踏まえてロードを飛ばす
                    wResult = true;
                }

                return wResult;
            }

            /// <summary>
            /// Loads just CompoundName element.
            /// </summary>
            private bool LoadCompoundName(XmlNode node)
            {
                bool wResult = false;
                XmlNode wNode = node.SelectSingleNode(CompoundNameTag);
                if (wNode != null)
                {
                    // The stored name is taken as it is. The load never calls UpdateCompoundName,
                    // so a saved name that differs from the preference rule survives loading.
                    this.CompoundName = wNode.InnerText.UnescapeTextForXML();
                    wResult = true;
                }

                return wResult;
            }

            /// <summary>
            /// Peak start and end are stored as ints and must both be present. Nothing here checks
            /// that the start lies before the end.
            /// </summary>
            private bool LoadPeakStart(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(PeakStartTag);
                if (wNode != null)
                {
                    int wNum = 0;
                    if (int.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.PeakStart = wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            private bool LoadPeakEnd(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(PeakEndTag);
                if (wNode != null)
                {
                    int wNum = 0;
                    if (int.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.PeakEnd = wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            /// <summary>
            /// Example: text 1.5 reads as 1.5 even when the running culture uses a comma as its
            /// decimal separator.
            /// </summary>
            private bool LoadStartHeight(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(StartHeightTag);
                if (wNode != null)
                {
                    double wNum = 0;
                    // This uses the invariant culture, as with the retention index above.
                    if (double.TryParse(wNode.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture, out wNum))
                    {
                        this.StartHeight = wNum;
                        wResult = true;
                    }
                }
                return wResult;
            }

            private bool LoadEndHeight(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(EndHeightTag);
                if (wNode != null)
                {
                    double wNum = 0;
                    // Same invariant-culture parse as StartHeight, so the two heights are read the
                    // same way.
                    if (double.TryParse(wNode.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture, out wNum))
                    {
                        this.EndHeight = wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            /// <summary>
            /// Segment must fit in a short. Example: 40000 fails short.TryParse and aborts the
            /// whole load.
            /// </summary>
            private bool LoadSegment(XmlNode node)
            {
                bool wResult = false;
                XmlNode wNode = node.SelectSingleNode(SegmentTag);
                if (wNode != null)
                {
                    short wNum = 0;
                    if (short.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.Segment = wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            /// <summary>
            /// The element name is a literal. Like Segment, the value must fit a short.
            /// </summary>
            private bool LoadEventNo(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode("event_no");
                if (wNode != null)
                {
                    short wNum = 0;
                    if (short.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.EventNo = wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            /// <summary>
            /// The index is read as any int, including -1, which ClearLibSearchHits uses for no
            /// selection. It is not checked against the number of hits loaded earlier in the same
            /// load.
            /// </summary>
            private bool LoadSelectedHitIndex(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(SelectedHitIndexTag);
                if (wNode != null)
                {
                    int wNum = 0;
                    if (int.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.SelectedHitIndex = wNum;
                        wResult = true;
                    }
                }

                return wResult;
            }

            /// <summary>
            /// Any integer is accepted and cast to ResultStatusFlags, so it may carry bits with no
            /// named flag.
            /// </summary>
            private bool LoadStatusFlags(XmlNode node)
            {
                bool wResult = false;

                XmlNode wNode = node.SelectSingleNode(StatusFlagsTag);
                if (wNode != null)
                {
                    int wNum = 0;
                    if (int.TryParse(wNode.InnerXml, out wNum))
                    {
                        this.StatusFlags = (ResultStatusFlags)(wNum);
                        wResult = true;
                    }
                }

                return wResult;
            }
            #endregion

            #region Internal Method
            /// <summary>
            /// Fills this result from one qualitative result node. Loaders run in a fixed order,
            /// and any failure throws FormatException. Fields set before the failing step keep
            /// their loaded values, because nothing is rolled back.
            /// </summary>
            internal virtual void LoadDataFromNode(XmlNode node)
            {
                // Runs before any loader, so whatever it sets is the starting state that the
                // loaders overwrite. ModelMzList and LibSearchHitList are appended to and are not
                // cleared here.
                Initialize();

                // Every loader returns false instead of throwing, so each call is wrapped to raise
                // FormatException with the loader's name.
                if (!LoadRT(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadRT failed."); }
                if (!LoadModelMzList(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadModelMzList failed."); }
                if (!LoadTargetName(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadTargetName failed."); }
                if (!LoadTargetMz(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadTargetMz failed."); }
                if (!LoadTargetRT(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadTargetRT failed."); }
                if (!LoadTargetRetentionIndex(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadTargetRetentionIndex failed."); }
                if (!LoadFoundMz(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadFoundMz failed."); }

                if (!LoadLibSynonym(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibSynonym failed."); }
                if (!LoadLibCompoundName(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibCompoundName failed."); }
                if (!LoadLibSI(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibSI failed."); }
                if (!LoadLibFilename(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibFilename failed."); }
                if (!LoadLibFileType(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibFileType failed."); }
                if (!LoadLibFormula(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibFormula failed."); }
                if (!LoadLibCAS(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibCAS failed."); }
                if (!LoadLibRetIndex(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibRetIndex failed."); }
                if (!LoadLibRIPenalty(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibRIPenalty failed."); }
                if (!LoadLibScore(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibScore failed."); }
                if (!LoadLibMolW(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibMolW failed."); }
                if (!LoadLibClassFlag(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibClassFlag failed."); }
                if (!LoadLibCustomClassFlag(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibCustomClassFlag failed."); }

                // These five loaders succeed without reading anything for files at version 3 or
                // below.
                if (!LoadLibBasePeakMz(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibBasePeakMz failed."); }
                if (!LoadLibBasePeakInt(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibBasePeakInt failed."); }
                if (!LoadLibComment(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibComment failed."); }
                if (!LoadLibEntryNo(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibEntryNo failed."); }
                if (!LoadLibNo(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadLibNo failed."); }

                // The parent object parses the spectrum into this result's LibSpectrum list. The
                // parent's loader is shared with library search hits.
                if (!_parentInsightObj.LoadLibSpectrum(node, LibSpectrum)) { throw new System.FormatException("LibSearchHitObject:LoadDataFromNode() LoadLibSpectrum failed."); }

                string wStructureFilePath = string.Empty;
                // The path comes back through a ref argument and is stored only after the parent's
                // loader succeeds.
                if (!_parentInsightObj.LoadStructureFilePath(node, ref wStructureFilePath)) { throw new System.FormatException("LibSearchHitObject:LoadDataFromNode() LoadStructureFilePath failed."); }
                this.LibStructureFilePath = wStructureFilePath;

                // Structure info is optional: when its element is absent, LibStructureInfo is left
                // as it was.
                XmlNode wStructureInfoNode = node.SelectSingleNode(StructureInfoTag);
                if (wStructureInfoNode != null)
                {
                    // OnLoadData(false) is called before the component's own LoadDataFromNode, the
                    // same order used for each library hit below.
                    LibStructureInfo.OnLoadData(false);
                    LibStructureInfo.LoadDataFromNode(wStructureInfoNode);
                }

                // Loaded after the library name fields and read directly from the file, so the
                // saved compound name wins over one that UpdateCompoundName would derive.
                if (!LoadCompoundName(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadCompoundName failed."); }

                if (!LoadPeakStart(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadPeakStart failed."); }
                if (!LoadPeakEnd(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadPeakEnd failed."); }
                if (!LoadStartHeight(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadStartHeight failed."); }
                if (!LoadEndHeight(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadEndHeight failed."); }

                // The hits container is optional. When it is present, each lib_search_hit child
                // becomes a new hit appended in document order.
                XmlNode wHitNode = node.SelectSingleNode(LibSearchHitsTag);
                if (wHitNode != null)
                {
                    foreach (XmlNode wLSNode in wHitNode.SelectNodes("lib_search_hit"))
                    {
                        if (wLSNode != null)
                        {
                            // Each hit shares this result's parent object, which its own loading
                            // and later Populate calls can reach.
                            LibSearchHitObject wLibSearchHitObject = new LibSearchHitObject(this._parentInsightObj);
                            //InsightObject.QualitativeResult.LibSearchHit.[x]エレメントをパースしてLibSearchHitObjectにロードする
                            wLibSearchHitObject.OnLoadData(false);
                            wLibSearchHitObject.LoadDataFromNode(wLSNode);
                            this.LibSearchHitList.Add(wLibSearchHitObject);
                        }
                    }
                }

                // Hits are loaded before SelectedHitIndex, so the hit list is complete when the
                // index is read.
                if (!LoadSegment(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadSegment failed."); }
                if (!LoadEventNo(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadEventNo failed."); }
                if (!LoadSelectedHitIndex(node)) { throw new System.FormatException("QualitativeResultObject:LoadDataFromNode() LoadSelectedHitIndex failed."); }
                if (!LoadStatusFlags(node)) { throw new System.FormatException("GCMSQualitativeResultObject:LoadDataFromNode() LoadStatusFlags failed."); }
            }

            /// <summary>
            /// Stores a screening match and then re-derives CompoundName, since TargetName may have
            /// changed which name is preferred.
            /// </summary>
            internal void SetScreeningResult(string targetName, int targetMz, int targetRT, float targetRetentionIndex, int foundMz)
            {
                // Set the screening hit details.
                this.TargetName = targetName;
                this.TargetMz = targetMz;
                this.TargetRT = targetRT;
                this.TargetRetentionIndex = targetRetentionIndex;
                this.FoundMz = foundMz;
                // Example: with preference LibCompoundName and an empty library name, the new
                // target name becomes CompoundName.
                UpdateCompoundName();
            }

            /// <summary>
            /// Selects one library hit and copies its details into the result's library fields,
            /// spectrum and structure data.
            /// </summary>
            internal void SetSelectedLibrarySearchHitIndex(int hitIndex)
            {
                // With no hits LibSearchHitCount is 0, so every index throws and the message shows
                // the range as (0, -1).
                if (hitIndex < 0 || hitIndex >= LibSearchHitCount)
                {
                    throw new ArgumentOutOfRangeException(string.Format("The index : {0} is outside of the valid index range ({1}, {2}).", hitIndex, 0, LibSearchHitCount - 1));
                }

                // The same range check repeats inside GetLibSearchHit. It returns the list's own
                // hit object, so Populate below acts on the stored hit.
                LibSearchHitObject wLibHit = GetLibSearchHit(hitIndex);

                // A missing library file or an out-of-range lookup inside Populate is ignored.
                // Selection still goes ahead with whatever values the hit already holds.
                try
                {
                    // Perform the search if required.
                    wLibHit.Populate();
                }
                catch (System.IO.FileNotFoundException)
                {
                }
                catch (System.ArgumentOutOfRangeException)
                {
                }

                // Update the selected hit index.
                this.SelectedHitIndex = hitIndex;

                // Copy the library details to the qualitative results.
                this.LibSynonym = wLibHit.Synonym;
                this.LibCompoundName = wLibHit.CompoundName;
                // The cast narrows the hit's similarity to short, the type that LoadLibSI reads
                // back.
                this.LibSI = (short)wLibHit.Similarity;
                this.LibFilename = wLibHit.LibFilename;
                this.LibFileType = wLibHit.LibFileType;
                this.LibFormula = wLibHit.CompoundFormula;
                this.LibCAS = wLibHit.CasNo;
                this.LibRetIndex = wLibHit.RetIndex;
                this.LibRIPenalty = wLibHit.RIPenalty;
                this.LibScore = wLibHit.LibScore;
                this.LibMolW = wLibHit.MolW;
                this.LibClassFlag = wLibHit.ClassFlag;
                this.LibCustomClassFlag = wLibHit.CustomClassFlag;

                //InsightObjectVersion 4の新規メンバ
                this.LibBasePeakMz = wLibHit.BasePeakMz;
                this.LibBasePeakInt = wLibHit.BasePeakInt;
                this.LibComment = wLibHit.Comment;
                this.LibEntryNo = wLibHit.EntryNo;
                this.LibNo = wLibHit.LibNo;

                // Each spectrum point is cloned, so later edits to the hit's spectrum do not
                // change this result's copy.
                this.LibSpectrum.Clear();
                foreach (var wMz in wLibHit.LibSpectrum)
                {
                    this.LibSpectrum.Add(wMz.Clone());
                }

                this.LibStructureFilePath = wLibHit.StructureFilePath;
                // Structure info is cloned for the same reason. The structure path is a string and
                // is simply assigned.
                this.LibStructureInfo = wLibHit.StructureInfo.Clone();
                // Runs last, after LibCompoundName has taken the hit's name, so the preference
                // rule sees the new value.
                UpdateCompoundName();
            }

            /// <summary>
            /// Builds a hit from the given values and appends it. The hit is not selected, so no
            /// library field of the result changes.
            /// </summary>
            internal LibSearchHitObject AddLibSearchHit(ushort basePeakMz, int basePeakInt, string casNo,
                 LibSearchHitObject.ClassType classFlag, string customClassFlag, string compoundFormula, string synonym,
                 string compoundName, string comment, int entryNo, string libFilename, LibSearchHitObject.LibraryFileType libFileType,
                 int libNo, int libScore, List<SIM.MassSpecMzObject> libSpectrum, ushort molW, ushort retIndex, int riPenalty, int similarity,
                 string structureFilePath)
            {
                var wLibSearchHitObject = new LibSearchHitObject(this._parentInsightObj, basePeakMz, basePeakInt, casNo, classFlag, customClassFlag,
                     compoundFormula, synonym, compoundName, comment, entryNo, libFilename, libFileType, libNo, libScore, libSpectrum, molW,
                     retIndex, riPenalty, similarity, structureFilePath);

                this.LibSearchHitList.Add(wLibSearchHitObject);
                // Last() is the object just added, so the caller gets the stored instance, not a
                // copy. Changes made through it change the list entry.
                return this.LibSearchHitList.Last();
            }

            /// <summary>
            /// Removes all hits and returns every library field of the result to its empty or zero
            /// value, with no selection.
            /// </summary>
            internal void ClearLibSearchHits()
            {
                // Clear the library search hits.
                this.LibSearchHitList.Clear();

                // Reset the selected hit index to an invalid index value.
                this.SelectedHitIndex = -1;

                // Copy the reset library search details to the qualitative results.
                this.LibSynonym = "";
                this.LibCompoundName = "";
                this.LibSI = 0;
                this.LibFilename = "";
                // NoLibraryFile and ClassType.None are the reset values for the two enum fields.
                this.LibFileType = LibSearchHitObject.LibraryFileType.NoLibraryFile;
                this.LibFormula = "";
                this.LibCAS = "";
                this.LibRetIndex = 0;
                this.LibRIPenalty = 0;
                this.LibScore = 0;
                this.LibMolW = 0;
                this.LibClassFlag = LibSearchHitObject.ClassType.None;
                this.LibCustomClassFlag = "";

                //InsightObjectVersion 4の新規メンバ
                this.LibBasePeakMz = 0;
                this.LibBasePeakInt = 0;
                this.LibComment = "";
                this.LibEntryNo = 0;
                this.LibNo = 0;

                this.LibSpectrum.Clear();
                this.LibStructureFilePath = "";
                // A new structure info object tied to the same parent replaces the old one rather
                // than being cleared in place.
                this.LibStructureInfo = new StructureInfoObject(this._parentInsightObj);
                // With LibCompoundName now empty, CompoundName becomes TargetName if that is set,
                // and empty otherwise.
                UpdateCompoundName();
            }

            /// <summary>
            /// Sets the name directly and bypasses the preference rule. A later call to
            /// SetScreeningResult, SetSelectedLibrarySearchHitIndex or ClearLibSearchHits can
            /// overwrite it.
            /// </summary>
            internal void SetCompoundName(string compoundName)
            {
                this.CompoundName = compoundName;
            }

            /// <summary>
            /// Replaces the whole flag set. Callers that want to add or remove one bit must combine
            /// it with the current StatusFlags themselves.
            /// </summary>
            internal void SetStatusFlags(ResultStatusFlags statusFlags)
            {
                this.StatusFlags = statusFlags;
            }
            #endregion

            #region Public Method

            /// <summary>
            /// Gets a library search hit at the specified index.
            /// </summary>
            /// <param name="libSearchHitIndex">The index of the library search hit required.</param>
            /// <returns>The library search hit at the specified index.</returns>
            public LibSearchHitObject GetLibSearchHit(int libSearchHitIndex)
            {
                // Valid indexes run from 0 to LibSearchHitCount - 1. Example: with 3 hits, index 3
                // throws and the message shows the range (0, 2).
                if (libSearchHitIndex < 0 || libSearchHitIndex >= LibSearchHitCount)
                {
                    throw new ArgumentOutOfRangeException(string.Format("The index : {0} is outside of the valid index range ({1}, {2}).", libSearchHitIndex, 0, LibSearchHitCount - 1));
                }

                // Returns the stored hit itself, unlike GetLibSearchHits, which hands out clones.
                return this.LibSearchHitList[libSearchHitIndex];
            }

            /// <summary>
            /// Gets the list of library search hits.
            /// </summary>
            /// <returns>The library search hit list.</returns>
            public List<LibSearchHitObject> GetLibSearchHits()
            {
                // Builds a new list of clones, so callers can change the returned hits or the list
                // without touching this result.
                List<LibSearchHitObject> wResult = new List<LibSearchHitObject>();

                foreach (var wHit in this.LibSearchHitList)
                {
                    wResult.Add(wHit.Clone());
                }

                return wResult;
            }
            #endregion
        }

        public partial class QualitativeSettingsObject : InsightObjectComponent
        {
            #region ConstValue
            /// <summary>
            /// XML element names for the qualitative settings and each of their values.
            /// </summary>
            private const string QualitativeSettingsTag = "qualitative_settings";
            private const string ApplyCompoundScreeningTag = "apply_compound_screening";
            private const string ApplyLibrarySearchTag = "apply_library_search";
            private const string KeepAddedManualResultsTag = "keep_added_manual_results";
            private const string PerformProcWhenResultsManuallyAddedTag = "perform_proc_when_results_manually_added";
            private const string MaximumPenaltyTag = "maximum_penalty";
            private const string PenaltyToUseIfNoRIInLibraryTag = "penalty_to_use_if_no_ri_in_library";
            private const string LevelFactorTag = "level_factor";
            private const string RIWindowATag = "ri_window_a";
            private const string RIWindowBTag = "ri_window_b";
            private const string MinimumScoreTag = "minimum_score";
            private const string LibraryHitOrderTag = "library_hit_order";
            private const string DefaultPreferredCompoundNameTag = "default_preferred_compound_name";

            /// <summary>
            /// Defaults that Initialize applies to a new settings object and on every reset.
            /// </summary>
            private const bool DefaultApplyCompoundScreening = false;
            private const bool DefaultApplyLibrarySearch = true;
            private const bool DefaultKeepAddedManualResults = false;
            private const bool DefaultPerformProcWhenResultsManuallyAdded = false;
            private const int DefaultMaximumPenalty = 20;
            private const int DefaultPenaltyToUseIfNoRIInLibrary = 10;
            private const LevelFactorType DefaultLevelFactor = LevelFactorType.Medium;
            private const int DefaultRIWindowA = 0;
            private const int DefaultRIWindowB = 20;
            private const int DefaultMinimumScore = 0;
            private const LibraryHitOrderType DefaultLibraryHitOrder = LibraryHitOrderType.Similarity;
            private const CompoundNameType DefaultDefaultPreferredCompoundName = CompoundNameType.TargetName;
            #endregion

            /// <summary>
            /// Set once in the constructor and never reassigned.
            /// </summary>
            private readonly InsightObject _parentInsightObj;

            /// <summary>
            /// Initialize(true) sets every value to its default and clears the loaded-value fields.
            /// It does not use the parent, so it can run before the parent is assigned.
            /// </summary>
            internal QualitativeSettingsObject(InsightObject insightObj)
            {
                // Set the defaults values.
                Initialize(true);
                this._parentInsightObj = insightObj;
            }

            #region PrivateMethod
            /// <summary>
            /// Copies every setting value from rhs. A null rhs returns at once and leaves all
            /// values unchanged.
            /// </summary>
            private void Copy(QualitativeSettingsObject rhs, bool copyAuditData)
            {
                if (rhs == null)
                {
                    return;
                }
                this.ApplyCompoundScreening = rhs.ApplyCompoundScreening;
                this.ApplyLibrarySearch = rhs.ApplyLibrarySearch;
                this.KeepAddedManualResults = rhs.KeepAddedManualResults;
                this.PerformProcWhenResultsManuallyAdded = rhs.PerformProcWhenResultsManuallyAdded;
                this.MaximumPenalty = rhs.MaximumPenalty;
                this.PenaltyToUseIfNoRIInLibrary = rhs.PenaltyToUseIfNoRIInLibrary;
                this.LevelFactor = rhs.LevelFactor;
                this.RIWindowA = rhs.RIWindowA;
                this.RIWindowB = rhs.RIWindowB;
                this.MinimumScore = rhs.MinimumScore;
                this.LibraryHitOrder = rhs.LibraryHitOrder;
                this.DefaultPreferredCompoundName = rhs.DefaultPreferredCompoundName;

                // The audit-trail step runs only when copyAuditData is true, after the values have
                // been copied.
                if (copyAuditData)
                {
                    InitializeAuditTrailData();
                }
            }
            /// <summary>
            /// Resets every setting to its default. The loaded-value fields are cleared only when
            /// clearAuditData is true, and with false they keep their contents.
            /// </summary>
            private void Initialize(bool clearAuditData)
            {
                this.ApplyCompoundScreening = DefaultApplyCompoundScreening;
                this.ApplyLibrarySearch = DefaultApplyLibrarySearch;
                this.KeepAddedManualResults = DefaultKeepAddedManualResults;
                this.PerformProcWhenResultsManuallyAdded = DefaultPerformProcWhenResultsManuallyAdded;
                this.MaximumPenalty = DefaultMaximumPenalty;
                this.PenaltyToUseIfNoRIInLibrary = DefaultPenaltyToUseIfNoRIInLibrary;
                this.LevelFactor = DefaultLevelFactor;
                this.RIWindowA = DefaultRIWindowA;
                this.RIWindowB = DefaultRIWindowB;
                this.MinimumScore = DefaultMinimumScore;
                this.LibraryHitOrder = DefaultLibraryHitOrder;
                this.DefaultPreferredCompoundName = DefaultDefaultPreferredCompoundName;

                // These fields accept null, and null is what this reset gives them.
                if (clearAuditData)
                {
                    this.ApplyCompoundScreeningLoaded = null;
                    this.ApplyLibrarySearchLoaded = null;
                    this.KeepAddedManualResultsLoaded = null;
                    this.PerformProcWhenResultsManuallyAddedLoaded = null;
                    this.MaximumPenaltyLoaded = null;
                    this.PenaltyToUseIfNoRIInLibraryLoaded = null;
                    this.LevelFactorLoaded = null;
                    this.RIWindowALoaded = null;
                    this.RIWindowBLoaded = null;
                    this.MinimumScoreLoaded = null;
                    this.LibraryHitOrderLoaded = null;
                    this.DefaultPreferredCompoundNameLoaded = null;
                }
            }
            #endregion

            #region AuditTrail
            #region PropertyDefinition
            /// <summary>
            /// The setters are private, so values change only through this class's own methods,
            /// such as Initialize and Copy.
            /// </summary>
            public bool ApplyCompoundScreening { get; private set; }
            public bool ApplyLibrarySearch { get; private set; }
            public bool KeepAddedManualResults { get; private set; }
            public bool PerformProcWhenResultsManuallyAdded { get; private set; }
            public int MaximumPenalty { get; private set; }
            public int PenaltyToUseIfNoRIInLibrary { get; private set; }
            public LevelFactorType LevelFactor { get; private set; }
            public int RIWindowA { get; private set; }
            public int RIWindowB { get; private set; }
            public int MinimumScore { get; private set; }
            #endregion
            #endregion
        }
        #endregion
    }
}
