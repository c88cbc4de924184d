/*
 * Reads one library-search hit from an XML node into typed properties, writes the same fields back
 * through the parent object's ProjectWriter, and makes copies of a hit. LoadDataFromNode resets
 * the object, then runs one loader per child element in a fixed order and throws at the first one
 * that fails. OnGetData writes the elements in that same order, so a saved hit can be loaded again
 * by the same loaders. Load, close and the plain data-load hook all reset the object through
 * Initialize. The audit-trail hooks throw instead of recording anything.
 */
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject
    {
        public partial class LibSearchHitObject : InsightObjectComponent
        {
            /// <summary>
            /// Each named member is a single bit, from Steroids at bit 31 down to Sulphur at bit 6,
            /// so several classes can be combined in one value. The underlying type is uint, but
            /// the value is stored as a signed int, so a value with bit 31 set is written as a
            /// negative number.
            /// </summary>
            [Flags]
            public enum ClassType : uint
            {
                Steroids = 2147483648,
                Alkaloids = 1073741824,
                Drugs = 536870912,
                Derivatives = 268435456,
                Aminoacids = 134217728,
                Metals = 67108864,
                Carbohydrates = 33554432,
                Neutral = 16777216,
                Fattyacids = 8388608,
                Pesticides = 4194304,
                Epa = 2097152,
                Aromatic = 1048576,
                Chlorinated = 524288,
                Chlorinatedhyd = 262144,
                Brominated = 131072,
                Brominatedhyd = 65536,
                Fluorinated = 32768,
                Fluorinatedhyd = 16384,
                Iodinated = 8192,
                Iodinatedhyd = 4096,
                Halogenated = 2048,
                Oxygenated = 1024,
                Nitrogenated = 512,
                Alkane = 256,
                Casmixtures = 128,
                Sulphur = 64,
                None = 0
            }

            /// <summary>
            /// Stored as its int value, so NoLibraryFile appears in the XML as -1.
            /// </summary>
            public enum LibraryFileType
            {
                NoLibraryFile = -1,
                NIST = 0,
                Private = 1,
                WILEY = 2,
                DRUG = 3,
                PrivateProtected = 4
            }

            /// <summary>
            /// Initialize runs first, so nothing from an earlier hit survives. If a loader fails,
            /// the fields before it keep their newly loaded values, the later fields keep their
            /// reset values, and a FormatException is thrown. Every child element must be present.
            /// A numeric element must also parse into its type, while an empty text element is
            /// accepted.
            /// </summary>
            internal void LoadDataFromNode(XmlNode node)
            {
                Initialize();

                if (!LoadBasePeakMz(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadBasePeakMz failed.");

                if (!LoadBasePeakInt(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadBasePeakInt failed.");

                if (!LoadCasNo(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadCasNo failed.");

                if (!LoadClassFlag(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadClassFlag failed.");

                if (!LoadCustomClassFlag(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadCustomClassFlag failed.");

                if (!LoadCompoundFormula(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadCompoundFormula failed.");

                if (!LoadSynonym(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadSynonym failed.");

                if (!LoadCompoundName(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadCompoundName failed.");

                if (!LoadComment(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadComment failed.");

                if (!LoadEntryNo(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadEntryNo failed.");

                if (!LoadLibFilename(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadLibFilename failed.");

                if (!LoadLibFileType(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadLibFileType failed.");

                if (!LoadLibNo(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadLibNo failed.");

                if (!LoadLibScore(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadLibScore failed.");

                if (!LoadMolW(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadMolW failed.");

                if (!LoadRetIndex(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadRetIndex failed.");

                if (!LoadRIPenalty(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadRIPenalty failed.");

                if (!LoadSimilarity(node))
                    throw new FormatException(@"LibSearchHitObject:LoadDataFromNode() LoadSimilarity failed.");
            }

            /// <summary>
            /// MemberwiseClone copies every field shallowly, so the clone would share the
            /// original's LibSpectrum list. That list is replaced with a new one holding clones of
            /// each item, so changing the copy's spectrum leaves the original unchanged. The loop
            /// needs LibSpectrum to be non-null.
            /// </summary>
            internal LibSearchHitObject Clone()
            {
                var cloneLibSearchHitObj = (LibSearchHitObject)MemberwiseClone();
                cloneLibSearchHitObj.LibSpectrum = new List<MassSpecMzObject>();
                foreach (var spectrumItem in LibSpectrum)
                {
                    cloneLibSearchHitObj.LibSpectrum.Add(spectrumItem.Clone());
                }
                return cloneLibSearchHitObj;
            }

            /// <summary>
            /// createAuditData is ignored because hits take no part in the audit trail. The object
            /// is only reset here, and its values come later from LoadDataFromNode.
            /// </summary>
            internal override void OnLoadData(bool createAuditData)
            {
                Initialize();
            }

            /// <summary>
            /// Nothing is written when LibSearchHitTag is null or empty. Numbers are formatted with
            /// the invariant culture so they contain plain digits and an optional minus sign, which
            /// the int and ushort parsers in the loaders accept.
            /// </summary>
            internal override void OnGetData()
            {
                if (!string.IsNullOrEmpty(LibSearchHitTag))
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(LibSearchHitTag);
                    _parentInsightObj.ProjectWriter.WriteElementString(BasePeakMzTag, BasePeakMz.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(BasePeakIntTag, BasePeakInt.ToString(CultureInfo.InvariantCulture));
                    // Text fields go through EscapeTextForXML here, and the loaders reverse it
                    // with UnescapeTextForXML on InnerText.
                    _parentInsightObj.ProjectWriter.WriteElementString(CasNoTag, CasNo.EscapeTextForXML());
                    // For example, a flag of Steroids, which is 2147483648, is written as
                    // -2147483648. LoadClassFlag parses that as an int and casts it back to the
                    // same bit pattern.
                    _parentInsightObj.ProjectWriter.WriteElementString(ClassFlagTag, ((int)ClassFlag).ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(CustomClassFlagTag, CustomClassFlag.EscapeTextForXML());
                    _parentInsightObj.ProjectWriter.WriteElementString(CompoundFormulaTag, CompoundFormula.EscapeTextForXML());
                    _parentInsightObj.ProjectWriter.WriteElementString(SynonymTag, Synonym.EscapeTextForXML());
                    _parentInsightObj.ProjectWriter.WriteElementString(CompoundNameTag, CompoundName.EscapeTextForXML());
                    _parentInsightObj.ProjectWriter.WriteElementString(CommentTag, Comment.EscapeTextForXML());
                    _parentInsightObj.ProjectWriter.WriteElementString(EntryNoTag, EntryNo.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(LibFilenameTag, LibFilename.EscapeTextForXML());
                    _parentInsightObj.ProjectWriter.WriteElementString(LibFileTypeTag, ((int)LibFileType).ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(LibNoTag, LibNo.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(LibScoreTag, LibScore.ToString(CultureInfo.InvariantCulture));
                    // The mol_w tag is a literal here and in LoadMolW. If either is renamed, both
                    // must change together for the field to round-trip.
                    _parentInsightObj.ProjectWriter.WriteElementString(@"mol_w", MolW.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(RetIndexTag, RetIndex.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(RIPenaltyTag, RIPenalty.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(SimilarityTag, Similarity.ToString(CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            /// <summary>
            /// Hit data has no audit trail, so any caller that collects audit items must not route
            /// hit objects through this method.
            /// </summary>
            internal override void OnGetCurrentAuditTrailList()
            {
                throw new NotImplementedException(@"Library search hit information is not included in the audit trail.");
            }

            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                throw new NotImplementedException(@"Library search hit information is not included in the audit trail.");
            }

            internal override void OnClose()
            {
                Initialize();
            }

            /// <summary>
            /// This and the other numeric loaders parse InnerXml, the element's raw content. The
            /// value must fit a ushort (0 to 65535). For example, "65536", "-1" or "123.5" fails,
            /// and LoadDataFromNode then throws.
            /// </summary>
            private bool LoadBasePeakMz(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(BasePeakMzTag);
                if (xmlNode != null && ushort.TryParse(xmlNode.InnerXml, out ushort basePeakMz))
                {
                    BasePeakMz = basePeakMz;
                    retVal = true;
                }
                return retVal;
            }

            /// <summary>
            /// Accepts any Int32 value, including negative values.
            /// </summary>
            private bool LoadBasePeakInt(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(BasePeakIntTag);
                if (xmlNode != null && int.TryParse(xmlNode.InnerXml, out int basePeakInt))
                {
                    BasePeakInt = basePeakInt;
                    retVal = true;
                }
                return retVal;
            }

            /// <summary>
            /// Like the other text loaders, this succeeds whenever the element exists, even if it
            /// is empty. It fails only when the element is missing.
            /// </summary>
            private bool LoadCasNo(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(CasNoTag);
                if (xmlNode != null)
                {
                    CasNo = xmlNode.InnerText.UnescapeTextForXML();
                    retVal = true;
                }
                return retVal;
            }

            /// <summary>
            /// The cast does not check whether the bits match defined ClassType members. For
            /// example, "3" loads as an undefined combination without an error.
            /// </summary>
            private bool LoadClassFlag(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(ClassFlagTag);
                if (xmlNode != null && int.TryParse(xmlNode.InnerXml, out int classFlag))
                {
                    ClassFlag = (ClassType)classFlag;
                    retVal = true;
                }
                return retVal;
            }

            /// <summary>
            /// Kept as free text after unescaping, with no link to the bits in ClassFlag.
            /// </summary>
            private bool LoadCustomClassFlag(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(CustomClassFlagTag);
                if (xmlNode != null)
                {
                    CustomClassFlag = xmlNode.InnerText.UnescapeTextForXML();
                    retVal = true;
                }
                return retVal;
            }

            private bool LoadCompoundFormula(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(CompoundFormulaTag);
                if (xmlNode != null)
                {
                    CompoundFormula = xmlNode.InnerText.UnescapeTextForXML();
                    retVal = true;
                }
                return retVal;
            }

            private bool LoadSynonym(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(SynonymTag);
                if (xmlNode != null)
                {
                    Synonym = xmlNode.InnerText.UnescapeTextForXML();
                    retVal = true;
                }
                return retVal;
            }

            private bool LoadCompoundName(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(CompoundNameTag);
                if (xmlNode != null)
                {
                    CompoundName = xmlNode.InnerText.UnescapeTextForXML();
                    retVal = true;
                }
                return retVal;
            }

            private bool LoadComment(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(CommentTag);
                if (xmlNode != null)
                {
                    Comment = xmlNode.InnerText.UnescapeTextForXML();
                    retVal = true;
                }
                return retVal;
            }

            /// <summary>
            /// Fails for a missing element or for text outside the Int32 range.
            /// </summary>
            private bool LoadEntryNo(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(EntryNoTag);
                if (xmlNode != null && int.TryParse(xmlNode.InnerXml, out int entryNo))
                {
                    EntryNo = entryNo;
                    retVal = true;
                }
                return retVal;
            }

            private bool LoadLibFilename(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(LibFilenameTag);
                if (xmlNode != null)
                {
                    LibFilename = xmlNode.InnerText.UnescapeTextForXML();
                    retVal = true;
                }
                return retVal;
            }

            /// <summary>
            /// The parsed int is cast without a range check. For example, "7" becomes an undefined
            /// LibraryFileType value, which OnGetData writes back out as 7.
            /// </summary>
            private bool LoadLibFileType(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(LibFileTypeTag);
                if (xmlNode != null && int.TryParse(xmlNode.InnerXml, out int libFileType))
                {
                    LibFileType = (LibraryFileType)libFileType;
                    retVal = true;
                }
                return retVal;
            }

            private bool LoadLibNo(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(LibNoTag);
                if (xmlNode != null && int.TryParse(xmlNode.InnerXml, out int libNo))
                {
                    LibNo = libNo;
                    retVal = true;
                }
                return retVal;
            }

            /// <summary>
            /// Only whole numbers are accepted, so a stored decimal score such as "85.5" makes the
            /// load fail.
            /// </summary>
            private bool LoadLibScore(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(LibScoreTag);
                if (xmlNode != null && int.TryParse(xmlNode.InnerXml, out int libScore))
                {
                    LibScore = libScore;
                    retVal = true;
                }
                return retVal;
            }

            /// <summary>
            /// Limited to the ushort range, so a stored molecular weight above 65535 or below 0
            /// makes the load fail.
            /// </summary>
            private bool LoadMolW(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(@"mol_w");
                if (xmlNode != null && ushort.TryParse(xmlNode.InnerXml, out ushort molW))
                {
                    MolW = molW;
                    retVal = true;
                }
                return retVal;
            }

            /// <summary>
            /// Limited to the ushort range, the same as BasePeakMz and MolW.
            /// </summary>
            private bool LoadRetIndex(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(RetIndexTag);
                if (xmlNode != null && ushort.TryParse(xmlNode.InnerXml, out ushort retIndex))
                {
                    RetIndex = retIndex;
                    retVal = true;
                }
                return retVal;
            }

            /// <summary>
            /// Unlike RetIndex, this uses a signed int, so negative penalties load.
            /// </summary>
            private bool LoadRIPenalty(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(RIPenaltyTag);
                if (xmlNode != null && int.TryParse(xmlNode.InnerXml, out int riPenalty))
                {
                    RIPenalty = riPenalty;
                    retVal = true;
                }
                return retVal;
            }

            /// <summary>
            /// Parsed as an Int32 with no range check.
            /// </summary>
            private bool LoadSimilarity(XmlNode node)
            {
                var retVal = false;
                var xmlNode = node.SelectSingleNode(SimilarityTag);
                if (xmlNode != null && int.TryParse(xmlNode.InnerXml, out int similarity))
                {
                    Similarity = similarity;
                    retVal = true;
                }
                return retVal;
            }

            /// <summary>
            /// ToList copies the caller's sequence into a new list, so later changes to the
            /// caller's collection do not reach LibSpectrum. The MassSpecMzObject items themselves
            /// are still shared until Clone copies them.
            /// </summary>
            private void SetLibSpectrum(IReadOnlyList<MassSpecMzObject> libSpectrum)
            {
                LibSpectrum = libSpectrum.ToList();
            }
        }
    }
}
