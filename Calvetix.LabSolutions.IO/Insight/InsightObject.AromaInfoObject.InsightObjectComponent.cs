/*
 * Reads mass-spectrum results from project XML and defines several nested InsightObject components
 * that load, reset and write their own project sections. The spectrum helpers share one pattern.
 * Each selects a child by tag, parses its text, stores the value and returns whether that worked.
 * Wrapper methods turn a false result into a FormatException, so a nested record either loads in
 * full or aborts. The components hold the parent InsightObject, use its ProjectWriter to write
 * their element on save, and return to defaults through Initialize at construction, on load and on
 * close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Insight.Data;
using Calvetix.LabSolutions.IO.Insight.Utilities;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject
    {
        /// <summary>
        /// Returns false only when the spectrum node has no loop time list element. Parsed items
        /// are appended to spectrum.LoopTimeList without clearing it, so loading twice into the
        /// same spectrum doubles the entries.
        /// </summary>
        private bool LoadLoopTimeList(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var isSucceed = false;
            var loopTimeListNode = spectrumNode.SelectSingleNode(LoopTimeListTag);
            if (loopTimeListNode != null)
            {
                // Only children with the item tag are read; any other children of the list element
                // are ignored.
                var nodes = loopTimeListNode.SelectNodes(LoopTimeItemTag);
                // get loop time list
                if (nodes != null)
                {
                    foreach (XmlNode node in nodes)
                    {
                        int readValue;
                        // Items whose text is not an integer are skipped rather than rejected, so
                        // the list keeps only the items that parse and may be shorter than the
                        // XML.
                        if (node == null || int.TryParse(node.InnerXml, out readValue) == false) continue;
                        // Values are added in document order. For items 10, abc and 30 the list
                        // gains 10 and then 30, so a value's position no longer matches its item's
                        // position in the XML.
                        spectrum.LoopTimeList.Add(readValue);
                    }
                }
                // Success only means the list element exists; an empty list or one where every
                // item fails to parse still returns true.
                isSucceed = true;
            }
            return isSucceed;
        }
        /// <summary>
        /// Returns false without touching spectrum.MassHitList when the hit list element is absent.
        /// A hit list that is present but malformed throws instead of returning false.
        /// </summary>
        private bool LoadHitList(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var isSucceed = false;
            var hitListNode = spectrumNode.SelectSingleNode(MassHitListTag);
            if (hitListNode != null)
            {
                // create qualitative result info list
                var massHitList = new MassHitListObject();
                // Any missing or unparsable field throws a FormatException here, so a hit list is
                // either loaded in full or the load fails.
                LoadMassHitListObjectFromNode(hitListNode, massHitList);
                // The new object is attached only after the full load has returned, so an
                // exception leaves the spectrum's previous MassHitList in place.
                spectrum.MassHitList = massHitList;
                isSucceed = true;
            }
            return isSucceed;
        }
        /// <summary>
        /// The four parts are read in a fixed order and the first failure throws, so later parts
        /// are never read. The object may hold the earlier values, but LoadHitList drops it because
        /// the exception skips its assignment.
        /// </summary>
        private void LoadMassHitListObjectFromNode(XmlNode massHitListObjectNode, MassHitListObject massHitListObject)
        {
            // hit max
            if (!LoadHitMax(massHitListObjectNode, massHitListObject))
            { throw new FormatException("GCMSQualitativeResultObject:LoadMassHitListObjectFromNode() LoadHitMax failed."); }

            // hit no
            if (!LoadTargetHitNo(massHitListObjectNode, massHitListObject))
            { throw new FormatException("GCMSQualitativeResultObject:LoadMassHitListObjectFromNode() LoadTargetHitNo failed."); }

            // ret index
            if (!LoadRetIndex(massHitListObjectNode, massHitListObject))
            { throw new FormatException("GCMSQualitativeResultObject:LoadMassHitListObjectFromNode() LoadRetIndex failed."); }

            // si list
            if (!LoadSiList(massHitListObjectNode, massHitListObject))
            { throw new FormatException("GCMSQualitativeResultObject:LoadMassHitListObjectFromNode() LoadSiList failed."); }
        }
        /// <summary>
        /// Like the other short and int readers here, this uses the default integer parse:
        /// surrounding whitespace and a leading sign are accepted, but a decimal point is not, so
        /// "5.0" fails. InnerXml is the element's raw content markup, so a child element or comment
        /// inside it also makes the parse fail.
        /// </summary>
        private bool LoadHitMax(XmlNode massHitListObjectNode, MassHitListObject massHitListObject)
        {
            var isSucceed = false;
            var targetNode = massHitListObjectNode.SelectSingleNode(HitMaxTag);
            short readValue;
            // TryParse fails on values outside the short range, for example 40000, and the caller
            // turns that into a FormatException.
            if (targetNode != null && short.TryParse(targetNode.InnerXml, out readValue))
            {
                // Assigned only on success; on failure HitMax keeps whatever value the fresh
                // MassHitListObject started with.
                massHitListObject.HitMax = readValue;
                isSucceed = true;
            }
            return isSucceed;
        }

        /// <summary>
        /// Follows the same contract as LoadHitMax for the target hit number. A missing element or
        /// a value outside -32768 to 32767 returns false, and LoadMassHitListObjectFromNode then
        /// throws.
        /// </summary>
        private bool LoadTargetHitNo(XmlNode massHitListObjectNode, MassHitListObject massHitListObject)
        {
            var isSucceed = false;
            var targetNode = massHitListObjectNode.SelectSingleNode(TargetHitNoTag);
            short readValue;
            if (targetNode != null && short.TryParse(targetNode.InnerXml, out readValue))
            {
                massHitListObject.TargetHitNo = readValue;
                isSucceed = true;
            }
            return isSucceed;
        }

        /// <summary>
        /// NumberStyles.Float accepts a decimal point, an exponent, a leading sign and surrounding
        /// whitespace, but no thousands separator. So "1.2e3" reads as 1200, while "1,200" fails
        /// and makes the caller throw.
        /// </summary>
        private bool LoadRetIndex(XmlNode massHitListObjectNode, MassHitListObject massHitListObject)
        {
            var isSucceed = false;
            var targetNode = massHitListObjectNode.SelectSingleNode(RetIndexTag);
            float readValue;
            // This parse uses the invariant culture, so the value reads the same whatever the
            // machine's regional settings.
            if (targetNode != null && float.TryParse(targetNode.InnerXml, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out readValue))
            {
                massHitListObject.RetIndex = readValue;
                isSucceed = true;
            }
            return isSucceed;
        }

        /// <summary>
        /// Items are stored in SiList by position, counting from 0 in document order, rather than
        /// appended. The first si item goes to index 0 and the third to index 2. Slots past the
        /// last item are not written by this method.
        /// </summary>
        private bool LoadSiList(XmlNode massHitListObjectNode, MassHitListObject massHitListObject)
        {
            var isSucceed = false;
            var siListRootNode = massHitListObjectNode.SelectSingleNode(SiListTag);
            if (siListRootNode != null)
            {
                // Only children with the si item tag are taken, and they are taken in document
                // order.
                var siListNodes = siListRootNode.SelectNodes(SiListItemTag);
                var i = 0;
                // A bad item stops the load with a FormatException, because LoadMassSiListFromNode
                // throws on the first field that is missing or fails to parse.
                foreach (XmlNode siNode in siListNodes)
                {
                    var massSiListInstance = new MassSiList();
                    // Each item is fully parsed before it is stored, so the slot for an item that
                    // throws is never written.
                    LoadMassSiListFromNode(siNode, massSiListInstance);
                    // Set si list to hit info object.
                    massHitListObject.SiList[i++] = massSiListInstance;
                }
                // A si_list element with no items still counts as success; only a missing si_list
                // element makes the caller throw.
                isSucceed = true;
            }
            return isSucceed;
        }
        /// <summary>
        /// Reads the entry number, library number and si in that order. Each is required and the
        /// first missing or unparsable one throws, so a partly filled MassSiList never reaches
        /// SiList.
        /// </summary>
        private void LoadMassSiListFromNode(XmlNode massSiListNode, MassSiList massSiList)
        {
            // entry no
            if (!LoadEntryNo(massSiListNode, massSiList))
            { throw new FormatException("GCMSQualitativeResultObject:LoadMassSiListFromNode() LoadEntryNo failed."); }

            // lib no
            if (!LoadLibNo(massSiListNode, massSiList))
            { throw new FormatException("GCMSQualitativeResultObject:LoadMassSiListFromNode() LoadLibNo failed."); }

            // si
            if (!LoadSi(massSiListNode, massSiList))
            { throw new FormatException("GCMSQualitativeResultObject:LoadMassSiListFromNode() LoadSi failed."); }
        }
        /// <summary>
        /// The entry number is the only si-item field parsed as int, so it accepts values up to
        /// 2147483647; the library number and si stop at 32767.
        /// </summary>
        private bool LoadEntryNo(XmlNode massSiListNode, MassSiList massSiList)
        {
            var isSucceed = false;
            var targetNode = massSiListNode.SelectSingleNode(EntryNoTag);
            int readValue;
            if (targetNode != null && int.TryParse(targetNode.InnerXml, out readValue))
            {
                massSiList.EntryNo = readValue;
                isSucceed = true;
            }
            return isSucceed;
        }
        /// <summary>
        /// Returns false when the library number element is missing or its text falls outside the
        /// short range, for example "40000".
        /// </summary>
        private bool LoadLibNo(XmlNode massSiListNode, MassSiList massSiList)
        {
            var isSucceed = false;
            var targetNode = massSiListNode.SelectSingleNode(LibNoTag);
            short readValue;
            if (targetNode != null && short.TryParse(targetNode.InnerXml, out readValue))
            {
                massSiList.LibNo = readValue;
                isSucceed = true;
            }
            return isSucceed;
        }
        /// <summary>
        /// Si is parsed as a short, like the library number, so a fractional value such as "87.5"
        /// fails the integer parse and aborts the item.
        /// </summary>
        private bool LoadSi(XmlNode massSiListNode, MassSiList massSiList)
        {
            var isSucceed = false;
            var targetNode = massSiListNode.SelectSingleNode(SiTag);
            short readValue;
            if (targetNode != null && short.TryParse(targetNode.InnerXml, out readValue))
            {
                massSiList.Si = readValue;
                isSucceed = true;
            }
            return isSucceed;
        }
        /// <summary>
        /// Returns false and leaves libSpectrum unchanged when the node has no library spectrum
        /// element. Otherwise each child is parsed in document order; if
        /// LoadMassSpecMzObjectFromNode throws, the items added before it stay in the list.
        /// </summary>
        private bool LoadLibSpectrum(XmlNode node, List<MassSpecMzObject> libSpectrum)
        {
            var isSucceed = false;
            var libSpectrumRootNode = node.SelectSingleNode(LibSpectrumTag);
            if (libSpectrumRootNode != null)
            {
                // Only children with the mass_spec_mz_object_info tag are read, and other children
                // are ignored.
                var massSpectrumNodes = libSpectrumRootNode.SelectNodes(MassSpecMzObjectInfoTag);
                foreach (XmlNode massSpectrumNode in massSpectrumNodes)
                {
                    var massSpecMzObj = new MassSpecMzObject();
                    LoadMassSpecMzObjectFromNode(massSpectrumNode, massSpecMzObj);
                    libSpectrum.Add(massSpecMzObj);
                }
                // Every mass_spec_mz_object_info child is appended to the list the caller passes
                // in; that list is not cleared first.
                isSucceed = true;
            }
            return isSucceed;
        }

        /// <summary>
        /// The path comes back through the ref parameter, and the return value tells the caller
        /// whether it was set. Unlike the numeric readers, this uses InnerText, which already
        /// decodes XML entities, before it applies UnescapeTextForXML.
        /// </summary>
        private bool LoadStructureFilePath(XmlNode node, ref string structureFilePath)
        {
            var isSucceed = false;
            var structureFileNode = node.SelectSingleNode(StructureFilePathTag);
            if (structureFileNode != null)
            {
                // The stored text is unescaped here and assigned only when the node exists, so the
                // caller's value is left unchanged when it is missing.
                structureFilePath = structureFileNode.InnerText.UnescapeTextForXML();
                
                isSucceed = true;
            }
            return isSucceed;
        }
        #region AromaInfoObject

        /// <summary>
        /// Holds one X and Y pair of short values and writes it as an aroma_info element with x and
        /// y children. Values enter only through the constructors or LoadDataFromNode.
        /// LoadDataFromNode must be given the element whose children are x and y, the same shape
        /// that OnGetData writes.
        /// </summary>
        public class AromaInfoObject : InsightObjectComponent
        {
            /// <summary>
            /// These child tag names are relative to the aroma_info element and serve both reading
            /// and writing, so changing one changes the saved format.
            /// </summary>
            private const string XTag = "x";
            private const string YTag = "y";

            /// <summary>
            /// Internal so that code outside this class can find aroma_info elements by the same
            /// name that OnGetData writes.
            /// </summary>
            internal const string AromaInfoTag = "aroma_info";

            /// <summary>
            /// Both defaults are 0, which is what a new, reset or closed object reports.
            /// </summary>
            private const short DefaultX = 0;
            private const short DefaultY = 0;


            /// <summary>
            /// Supplies the ProjectWriter used by OnGetData. It is set once in the constructor and
            /// is shared by clones.
            /// </summary>
            private readonly InsightObject _parentInsightObj;

            /// <summary>
            /// Initialize runs before the parent is stored; the order does not matter because
            /// Initialize only touches X and Y.
            /// </summary>
            internal AromaInfoObject(InsightObject insightObj)
            {
                Initialize();
                _parentInsightObj = insightObj;
            }

            /// <summary>
            /// Chaining to the basic constructor resets X and Y to 0 first, and the given values
            /// then overwrite them.
            /// </summary>
            internal AromaInfoObject(InsightObject insightObj, short x, short y) : this(insightObj)
            {
                X = x;
                Y = y;
            }

            private void Initialize()
            {
                X = DefaultX;
                Y = DefaultY;
            }

            /// <summary>
            /// The setters are private, so outside code can change X only by constructing the
            /// object or loading it.
            /// </summary>
            public short X { get; private set; }

            public short Y { get; private set; }


            internal void LoadDataFromNode(XmlNode node)
            {
                // Values are reset first so nothing from an earlier state survives; x and y are
                // then required and a FormatException is thrown if either is missing.
                Initialize();

                if (LoadX(node) == false) { throw new FormatException("AromaInfoObject:LoadDataFromNode() LoadX failed."); }
                // If this throws, X already holds the value just read while Y is still 0 from
                // Initialize, so the object is left half loaded.
                if (LoadY(node) == false) { throw new FormatException("AromaInfoObject:LoadDataFromNode() LoadY failed."); }
            }

            internal AromaInfoObject Clone()
            {
                // MemberwiseClone copies the fields, and the copy keeps the same parent
                // InsightObject reference.
                return (AromaInfoObject)MemberwiseClone();
            }


            /// <summary>
            /// Only resets X and Y to 0. createAuditData is not used and no project XML is read
            /// here, so values come back only through LoadDataFromNode.
            /// </summary>
            internal override void OnLoadData(bool createAuditData)
            {
                Initialize();
            }

            internal override void OnGetData()
            {
                if (!String.IsNullOrEmpty(AromaInfoTag))
                {
                    // For X = 12 and Y = -3 this writes an aroma_info element containing x with
                    // "12" and y with "-3", at the shared writer's current position.
                    _parentInsightObj.ProjectWriter.WriteStartElement(AromaInfoTag);
                    // Invariant culture makes the written numbers independent of the machine's
                    // regional settings, matching how they are parsed back.
                    _parentInsightObj.ProjectWriter.WriteElementString(XTag, X.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(YTag, Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            internal override void OnGetCurrentAuditTrailList()
            {
                // The audit-trail hooks throw for this component, so a caller that walks all
                // components for audit data must leave this one out.
                throw new NotImplementedException("Structure info information is not included in the audit trail.");
            }

            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                throw new NotImplementedException("Structure info information is not included in the audit trail.");
            }

            /// <summary>
            /// Closing resets the coordinates to 0 but keeps the parent reference, so the object
            /// can be loaded again.
            /// </summary>
            internal override void OnClose()
            {
                Initialize();
            }

            /// <summary>
            /// On failure X is not assigned, so it keeps the 0 set by Initialize; the same holds
            /// for LoadY.
            /// </summary>
            private bool LoadX(XmlNode node)
            {
                var isSucceed = false;
                var targetNode = node.SelectSingleNode(XTag);
                short readValue;
                if (targetNode != null && short.TryParse(targetNode.InnerXml, out readValue))
                {
                    X = readValue;
                    isSucceed = true;
                }
                return isSucceed;
            }

            private bool LoadY(XmlNode node)
            {
                var isSucceed = false;
                var targetNode = node.SelectSingleNode(YTag);
                short readValue;
                if (targetNode != null && short.TryParse(targetNode.InnerXml, out readValue))
                {
                    Y = readValue;
                    isSucceed = true;
                }
                return isSucceed;
            }
        }

        #endregion
        #region ArrInfoObject

        /// <summary>
        /// Holds X, Y, StrNo and an AtomStr string, and writes them as an arr_info element with x,
        /// y, str_no and atom_str children. It follows the same reset, load and write rules as
        /// AromaInfoObject. The string field is escaped on write and unescaped on read.
        /// </summary>
        public class ArrInfoObject : InsightObjectComponent
        {
            private const string XTag = "x";
            private const string YTag = "y";
            private const string StrNoTag = "str_no";
            private const string AtomStrTag = "atom_str";

            /// <summary>
            /// Internal so that outside code can match arr_info elements by the same name that
            /// OnGetData writes.
            /// </summary>
            internal const string ArrInfoTag = "arr_info";

            private const short DefaultX = 0;
            private const short DefaultY = 0;
            private const short DefaultStrNo = 0;

            /// <summary>
            /// Provides the ProjectWriter for saving; it is readonly, so it cannot change after
            /// construction.
            /// </summary>
            private readonly InsightObject _parentInsightObj;

            internal ArrInfoObject(InsightObject insightObj)
            {
                Initialize();
                _parentInsightObj = insightObj;
            }

            /// <summary>
            /// Chains to the basic constructor, so every field is reset first and then overwritten;
            /// atomStr is stored as given.
            /// </summary>
            internal ArrInfoObject(InsightObject insightObj, short x, short y, short strNo, string atomStr) : this(insightObj)
            {
                X = x;
                Y = y;
                StrNo = strNo;
                AtomStr = atomStr;
            }

            private void Initialize()
            {
                X = DefaultX;
                Y = DefaultY;
                StrNo = DefaultStrNo;
                // AtomStr resets to an empty string rather than null, so a reset object still has
                // a string to escape when it is saved.
                AtomStr = String.Empty;
            }

            public short X { get; private set; }
            public short Y { get; private set; }
            public short StrNo { get; private set; }
            public String AtomStr { get; private set; }


            /// <summary>
            /// All four fields are required; a missing or unparsable one throws after the earlier
            /// fields have been set.
            /// </summary>
            internal void LoadDataFromNode(XmlNode node)
            {
                // Resetting first means that after a failed load, every field the load did not
                // reach holds its default.
                Initialize();

                if (LoadX(node) == false) { throw new FormatException("ArrInfoObject:LoadDataFromNode() LoadX failed."); }
                if (LoadY(node) == false) { throw new FormatException("ArrInfoObject:LoadDataFromNode() LoadY failed."); }
                if (LoadStrNo(node) == false) { throw new FormatException("ArrInfoObject:LoadDataFromNode() LoadStrNo failed."); }
                // The atom string check fails only when its element is missing; an empty atom_str
                // element still passes.
                if (LoadAtomStr(node) == false) { throw new FormatException("ArrInfoObject:LoadDataFromNode() LoadAtomStr failed."); }
            }

            /// <summary>
            /// MemberwiseClone copies all four values and the parent reference. AtomStr is shared
            /// by reference, and because strings are immutable neither copy can alter it for the
            /// other.
            /// </summary>
            internal ArrInfoObject Clone()
            {
                return (ArrInfoObject)MemberwiseClone();
            }


            /// <summary>
            /// Only resets the fields; createAuditData is ignored and no XML is read.
            /// </summary>
            internal override void OnLoadData(bool createAuditData)
            {
                Initialize();
            }

            /// <summary>
            /// Writes x, y, str_no and then atom_str in that order. LoadDataFromNode selects each
            /// child by name, so the order does not matter when the element is read back.
            /// </summary>
            internal override void OnGetData()
            {
                if (!String.IsNullOrEmpty(ArrInfoTag))
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(ArrInfoTag);
                    _parentInsightObj.ProjectWriter.WriteElementString(XTag, X.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(YTag, Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(StrNoTag, StrNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    // The atom string is escaped on write and unescaped on read, so the two must
                    // stay matched to round-trip.
                    _parentInsightObj.ProjectWriter.WriteElementString(AtomStrTag, AtomStr.EscapeTextForXML());
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            internal override void OnGetCurrentAuditTrailList()
            {
                throw new NotImplementedException("Structure info information is not included in the audit trail.");
            }

            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                throw new NotImplementedException("Structure info information is not included in the audit trail.");
            }

            /// <summary>
            /// Resets all four fields but keeps the parent reference.
            /// </summary>
            internal override void OnClose()
            {
                Initialize();
            }

            private bool LoadX(XmlNode node)
            {
                var isSucceed = false;
                var targetNode = node.SelectSingleNode(XTag);
                short readValue;
                if (targetNode != null && short.TryParse(targetNode.InnerXml, out readValue))
                {
                    X = readValue;
                    isSucceed = true;
                }
                return isSucceed;
            }

            private bool LoadY(XmlNode node)
            {
                var isSucceed = false;
                var targetNode = node.SelectSingleNode(YTag);
                short readValue;
                if (targetNode != null && short.TryParse(targetNode.InnerXml, out readValue))
                {
                    Y = readValue;
                    isSucceed = true;
                }
                return isSucceed;
            }

            /// <summary>
            /// StrNo uses the same short parse as X and Y, so a value above 32767 fails and
            /// LoadDataFromNode throws.
            /// </summary>
            private bool LoadStrNo(XmlNode node)
            {
                var isSucceed = false;
                var targetNode = node.SelectSingleNode(StrNoTag);
                short readValue;
                if (targetNode != null && short.TryParse(targetNode.InnerXml, out readValue))
                {
                    StrNo = readValue;
                    isSucceed = true;
                }
                return isSucceed;
            }

            private bool LoadAtomStr(XmlNode node)
            {
                var isSucceed = false;
                var targetNode = node.SelectSingleNode(AtomStrTag);
                if (targetNode != null)
                {
                    // InnerText decodes XML entities and drops child markup before
                    // UnescapeTextForXML runs, whereas the numeric readers use InnerXml.
                    AtomStr = targetNode.InnerText.UnescapeTextForXML();
                      
                    isSucceed = true;
                }
                return isSucceed;
            }
        }

        #endregion
        #region BatchOrderObject

        /// <summary>
        /// Keeps an ordered list of file paths for the project. Loading reads each b child of
        /// batch_order, passes the list to the parent for path adjustment, records each old-to-new
        /// pair and keeps the adjusted paths. Saving writes the current list back as b children.
        /// </summary>
        public class BatchOrderObject : InsightObjectComponent
        {
            /// <summary>
            /// OnLoadData and OnGetData share these element and item tag names, so changing one
            /// here changes both the read and the written format.
            /// </summary>
            private const string BatchOrderTag = "batch_order";
            private const string BatchOrderItemTag = "b";

            /// <summary>
            /// Assigned once in the constructor and used for GetNode, path adjustment and the
            /// ProjectWriter.
            /// </summary>
            private InsightObject _parentInsightObj;
            /// <summary>
            /// Initialize, SetBatchOrder and OnLoadData replace this list rather than clearing it.
            /// A reference taken earlier from BatchOrderList therefore stops reflecting the object
            /// after any of them runs.
            /// </summary>
            private List<String> _batchOrder;

            internal BatchOrderObject(InsightObject insightObj)
            {
                Initialize();
                _parentInsightObj = insightObj;
            }

            /// <summary>
            /// This returns the live list, so callers can change the order, and their changes are
            /// written on the next save.
            /// </summary>
            public IList<String> BatchOrderList
            {
                get { return _batchOrder; }
            }

            /// <summary>
            /// Any previous order is cleared first, so passing null leaves an empty order rather
            /// than the old one; a non-null order is copied into a new list.
            /// </summary>
            public void SetBatchOrder(IEnumerable<String> batchOrder)
            {
                // Resetting first means the old list is dropped even when batchOrder is null.
                Initialize();

                if (batchOrder == null)
                {
                    return;
                }

                // Because the items are copied, later changes to the caller's sequence do not
                // reach this order. For ("a", "b") the order becomes a new two-item list.
                _batchOrder = new List<String>(batchOrder);
            }

            internal override void OnLoadData(bool createAuditData)
            {
                // Loading always starts from an empty order, so a project without a batch_order
                // element ends up with none.
                Initialize();

                // The parent's GetNode is asked for the batch_order element; when it returns null,
                // the order stays empty from Initialize.
                var batchOrderNode = _parentInsightObj.GetNode(BatchOrderTag);
                if (batchOrderNode != null)
                {
                    // Only b children are read, and any other children of batch_order are ignored.
                    var batchOrderItems = batchOrderNode.SelectNodes(BatchOrderItemTag);
                    foreach (XmlNode file in batchOrderItems)
                    {
                        // Each item's string value is appended in document order, so the saved
                        // order is kept.
                        _batchOrder.Add(XmlHelper.GetNodeStringValue(file));
                    }

                    // The adjusted list is indexed in step with _batchOrder, so
                    // AdjustPathsForProjectFile must return one path per input path in the same
                    // order. The old path is paired with its new one before _batchOrder is
                    // replaced, because the old paths are needed as keys.
                    var adjustedFilePaths = _parentInsightObj.AdjustPathsForProjectFile(_batchOrder);
                    // If item i adjusts from A to B, the parent is given the pair A and B, and the
                    // list later holds B at position i.
                    for (int i = 0; i < _batchOrder.Count; i++)
                    {
                        _parentInsightObj.SetAdjustedFilePath(_batchOrder[i], adjustedFilePaths[i]);
                    }

                    // From here on the object holds the adjusted paths, so the next save writes
                    // those rather than the text that was read from the file.
                    _batchOrder = adjustedFilePaths;
                }
            }

            internal override void OnGetData()
            {
                // An empty order writes no batch_order element at all, which reads back as an
                // empty list.
                if (_batchOrder.Count > 0)
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(BatchOrderTag);

                    foreach (var file in _batchOrder)
                    {
                        // For the list ("a", "b") this writes a batch_order element with two b
                        // children, "a" and then "b", in list order.
                        _parentInsightObj.ProjectWriter.WriteElementString(BatchOrderItemTag, file);
                    }

                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            /// <summary>
            /// Closing replaces the list with a new empty one; callers that still hold the old list
            /// keep its contents.
            /// </summary>
            internal override void OnClose()
            {
                Initialize();
            }

            internal override void OnGetCurrentAuditTrailList()
            {
                throw new NotImplementedException("Batch order information is not included in the audit trail.");
            }

            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                throw new NotImplementedException("Batch order information is not included in the audit trail.");
            }

            /// <summary>
            /// Creating a new list rather than clearing the old one is what detaches earlier
            /// BatchOrderList references.
            /// </summary>
            private void Initialize()
            {
                _batchOrder = new List<string>();
            }
        }

        #endregion
        #region BondInfoObject

        /// <summary>
        /// Holds two coordinate pairs, X1/Y1 and X2/Y2, as short values and a BondType as an int.
        /// It writes them as a bond_info element with five children and follows the same reset,
        /// load, clone and write rules as AromaInfoObject.
        /// </summary>
        public class BondInfoObject : InsightObjectComponent
        {
            private const string X1Tag = "x1";
            private const string Y1Tag = "y1";
            private const string X2Tag = "x2";
            private const string Y2Tag = "y2";
            private const string BondTypeTag = "bond_type";

            /// <summary>
            /// Internal so that outside code can match bond_info elements by the same name that
            /// OnGetData writes.
            /// </summary>
            internal const string BondInfoTag = "bond_info";

            private const short DefaultX1 = 0;
            private const short DefaultY1 = 0;
            private const short DefaultX2 = 0;
            private const short DefaultY2 = 0;
            /// <summary>
            /// BondType is the only int field; like the coordinates, its default is 0.
            /// </summary>
            private const int DefaultBondType = 0;

            /// <summary>
            /// Gives access to the ProjectWriter on save; it is readonly and is copied into clones.
            /// </summary>
            private readonly InsightObject _parentInsightObj;

            internal BondInfoObject(InsightObject insightObj)
            {
                Initialize();
                _parentInsightObj = insightObj;
            }

            /// <summary>
            /// Chains to the basic constructor, so Initialize sets every field to 0 before the
            /// given values are stored.
            /// </summary>
            internal BondInfoObject(InsightObject insightObj, short x1, short y1, short x2, short y2, int bondType) : this(insightObj)
            {
                X1 = x1;
                Y1 = y1;
                X2 = x2;
                Y2 = y2;
                BondType = bondType;
            }

            private void Initialize()
            {
                X1 = DefaultX1;
                Y1 = DefaultY1;
                X2 = DefaultX2;
                Y2 = DefaultY2;
                BondType = DefaultBondType;
            }

            public short X1 { get; private set; }
            public short Y1 { get; private set; }
            public short X2 { get; private set; }
            public short Y2 { get; private set; }
            public int BondType { get; private set; }


            /// <summary>
            /// All five fields are required, and a failure throws after the fields read before it
            /// have been set.
            /// </summary>
            internal void LoadDataFromNode(XmlNode node)
            {
                // Resetting first means that fields the load does not reach before a failure stay
                // at 0.
                Initialize();

                if (LoadX1(node) == false) { throw new FormatException("BondInfoObject:LoadDataFromNode() LoadX1 failed."); }
                if (LoadY1(node) == false) { throw new FormatException("BondInfoObject:LoadDataFromNode() LoadY1 failed."); }
                if (LoadX2(node) == false) { throw new FormatException("BondInfoObject:LoadDataFromNode() LoadX2 failed."); }
                if (LoadY2(node) == false) { throw new FormatException("BondInfoObject:LoadDataFromNode() LoadY2 failed."); }
                if (LoadBondType(node) == false) { throw new FormatException("BondInfoObject:LoadDataFromNode() LoadBondType failed."); }
            }

            /// <summary>
            /// Every field is a value type, so the copy is independent apart from the shared parent
            /// reference.
            /// </summary>
            internal BondInfoObject Clone()
            {
                return (BondInfoObject)MemberwiseClone();
            }


            /// <summary>
            /// Only returns the fields to 0; createAuditData is unused and no XML is read.
            /// </summary>
            internal override void OnLoadData(bool createAuditData)
            {
                Initialize();
            }

            internal override void OnGetData()
            {
                if (!String.IsNullOrEmpty(BondInfoTag))
                {
                    // For X1=1, Y1=2, X2=3, Y2=4 and BondType=1 this writes x1 "1", y1 "2", x2
                    // "3", y2 "4" and bond_type "1" inside bond_info, all formatted with the
                    // invariant culture.
                    _parentInsightObj.ProjectWriter.WriteStartElement(BondInfoTag);
                    _parentInsightObj.ProjectWriter.WriteElementString(X1Tag, X1.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(Y1Tag, Y1.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(X2Tag, X2.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(Y2Tag, Y2.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteElementString(BondTypeTag, BondType.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            internal override void OnGetCurrentAuditTrailList()
            {
                throw new NotImplementedException("Structure info information is not included in the audit trail.");
            }

            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                throw new NotImplementedException("Structure info information is not included in the audit trail.");
            }

            /// <summary>
            /// Sets the fields back to 0 and keeps the parent, so the object can be loaded again.
            /// </summary>
            internal override void OnClose()
            {
                Initialize();
            }

            /// <summary>
            /// X1, Y1, X2 and Y2 each accept a short from -32768 to 32767. On failure the property
            /// keeps 0 and LoadDataFromNode throws.
            /// </summary>
            private bool LoadX1(XmlNode node)
            {
                var isSucceed = false;
                var targetNode = node.SelectSingleNode(X1Tag);
                short readValue;
                if (targetNode != null && short.TryParse(targetNode.InnerXml, out readValue))
                {
                    X1 = readValue;
                    isSucceed = true;
                }
                return isSucceed;
            }

            private bool LoadY1(XmlNode node)
            {
                var isSucceed = false;
                var targetNode = node.SelectSingleNode(Y1Tag);
                short readValue;
                if (targetNode != null && short.TryParse(targetNode.InnerXml, out readValue))
                {
                    Y1 = readValue;
                    isSucceed = true;
                }
                return isSucceed;
            }

            private bool LoadX2(XmlNode node)
            {
                var isSucceed = false;
                var targetNode = node.SelectSingleNode(X2Tag);
                short readValue;
                if (targetNode != null && short.TryParse(targetNode.InnerXml, out readValue))
                {
                    X2 = readValue;
                    isSucceed = true;
                }
                return isSucceed;
            }

            private bool LoadY2(XmlNode node)
            {
                var isSucceed = false;
                var targetNode = node.SelectSingleNode(Y2Tag);
                short readValue;
                if (targetNode != null && short.TryParse(targetNode.InnerXml, out readValue))
                {
                    Y2 = readValue;
                    isSucceed = true;
                }
                return isSucceed;
            }

            /// <summary>
            /// The bond type is parsed as an int, so it accepts values that a short would reject,
            /// such as 40000.
            /// </summary>
            private bool LoadBondType(XmlNode node)
            {
                var isSucceed = false;
                var targetNode = node.SelectSingleNode(BondTypeTag);
                int readValue;
                if (targetNode != null && int.TryParse(targetNode.InnerXml, out readValue))
                {
                    BondType = readValue;
                    isSucceed = true;
                }
                return isSucceed;
            }
        }

        #endregion
        #region InsightBrowserCacheObject

        /// <summary>
        /// Keeps named pieces of raw XML under insight_browser_cache, one per section element,
        /// keyed by the section's name attribute. The text is stored and written back as markup
        /// without being interpreted here, so it has to stay well-formed for saving to succeed.
        /// </summary>
        public class InsightBrowserCacheObject : InsightObjectComponent
        {

            /// <summary>
            /// The root, section and attribute names are used for both reading and writing the
            /// cache, so they define its saved format.
            /// </summary>
            private const string InsightBrowserCache = "insight_browser_cache";
            private const string CacheSectionRoot = "section";
            private const string CacheSectionName = "name";
            /// <summary>
            /// Assigned in the constructor and used for GetNode and the ProjectWriter.
            /// </summary>
            private InsightObject _parentInsightObj;

            internal InsightBrowserCacheObject(InsightObject insightObj)
            {
                Initialize();
                _parentInsightObj = insightObj;
            }


            /// <summary>
            /// The setter is public, so a caller can set this to null; saving would then throw when
            /// Count is read.
            /// </summary>
            public Dictionary<string, string> InsightBrowserCacheXml { get; set; }


            internal override void OnLoadData(bool createAuditData)
            {
                // The load starts from a new dictionary, so sections from an earlier load are
                // dropped.
                Initialize();

                // Despite its name, this variable holds the insight_browser_cache element; when
                // that element is absent, the dictionary stays empty.
                var batchOrderNode = _parentInsightObj.GetNode(InsightBrowserCache);
                if (batchOrderNode != null)
                {
                    // Only section children are considered; anything else under the cache element
                    // is ignored.
                    var cacheSectionNodes = batchOrderNode.SelectNodes(CacheSectionRoot);
                    foreach (XmlNode node in cacheSectionNodes)
                    {
                        // The section name comes from an attribute, while the stored value is the
                        // section's inner markup, including its child elements and text.
                        var nameAttribute = node.Attributes.GetNamedItem(CacheSectionName);
                        // Sections with no name attribute, an empty name or an empty body are
                        // skipped silently, so they are not written back on the next save.
                        if (nameAttribute != null && !string.IsNullOrEmpty(nameAttribute.Value) && !string.IsNullOrEmpty(node.InnerXml))
                        {
                            // Dictionary.Add throws on a second section with the same name, so
                            // duplicate section names make the whole load fail rather than keeping
                            // the later one.
                            InsightBrowserCacheXml.Add(nameAttribute.Value, node.InnerXml);
                        }
                    }
                }
            }

            internal override void OnGetData()
            {
                // With no cached sections, no insight_browser_cache element is written.
                if (InsightBrowserCacheXml.Count > 0)
                {
                    _parentInsightObj.ProjectWriter.WriteStartElement(InsightBrowserCache);

                    // Dictionary enumeration order is not specified, so sections may be written in
                    // a different order from the one in which they were read.
                    foreach (var sectionCache in InsightBrowserCacheXml)
                    {
                        _parentInsightObj.ProjectWriter.WriteStartElement(CacheSectionRoot);
                        // WriteAttributeString escapes the key as needed, so any name string can
                        // be written as the attribute value.
                        _parentInsightObj.ProjectWriter.WriteAttributeString(CacheSectionName, sectionCache.Key);
                        // Each cached value must be well-formed XML content; WriteNode copies it
                        // through a reader, so text that does not parse throws while the project
                        // is being written.
                        using (var xmlReader = XmlReader.Create(new System.IO.StringReader(sectionCache.Value)))
                        {
                            // The reader uses default settings, which require document
                            // conformance. Cached text therefore needs a single root element, and
                            // a value with top-level text or two sibling elements throws here.
                            // Passing false means no DTD default attributes are added.
                            _parentInsightObj.ProjectWriter.WriteNode(xmlReader, false);
                            xmlReader.Close();
                        }
                        _parentInsightObj.ProjectWriter.WriteEndElement();
                    }

                    _parentInsightObj.ProjectWriter.WriteEndElement();
                }
            }

            internal override void OnGetCurrentAuditTrailList()
            {
                throw new NotImplementedException("Insight browser cached data is not included in the audit trail.");
            }

            internal override void OnClearModifiedFlagAndAuditTrail()
            {
                throw new NotImplementedException("Insight browser cached data is not included in the audit trail.");
            }

            /// <summary>
            /// Closing replaces the dictionary with an empty one, so the cache is gone until the
            /// next load.
            /// </summary>
            internal override void OnClose()
            {
                Initialize();
            }

            /// <summary>
            /// A new dictionary is created each time, so a reference obtained earlier through the
            /// property keeps the old contents.
            /// </summary>
            private void Initialize()
            {
                InsightBrowserCacheXml = new Dictionary<string, string>();
            }
        }
        #endregion
        #region DAMLPObject

        public partial class DAMLPObject : InsightObjectComponent
        {
            /// <summary>
            /// Tag names for the application name, the component entries, and the batch and method
            /// file names.
            /// </summary>
            private const string ApplicationNameTag = "app_name";

            private const string BinaryComponentTag = "component";
            private const string ComponentTypeTag = "type";
            private const string ComponentNameTag = "name";
            private const string ComponentVersionTag = "ver";
            private const string ComponentLocationTag = "location";
            private const string BatchFileNameTag = "batch_file_name";
            private const string MethodFileNameTag = "method_file_name";

            private const string DataFilesStandardTag = "standard";
            private const string DataFilesUnknownTag = "unknown";
            private const string DataFilesControlTag = "control";
            private const string DataFilesControlBlankTag = "control_blank";
            private const string DataFilesSpikedTag = "spiked";
            private const string DataFilesUnspikedTag = "unspiked";
            private const string DataFilesCCTag = "cc";
            private const string DataFilesMatrixSpikeTag = "matrixspike";
            private const string DataFilesMatrixSpikeDupTag = "matrixspikedup";
            private const string DataFilesMatrixBlankTag = "matrixblank";
            private const string DataFilesBlankTag = "blank";
            private const string DataFileNameTag = "datafile_name";
            private const string DataFileOrderTag = "order";
            private const string DataFilesBlankType = "blank_type";

            private const string BatchTag = "batch";
            private const string MethodTag = "method";
            private const string DataFilesTag = "datafiles";
            private const string AppSettingsTag = "app_settings";

            /// <summary>
            /// Assigned in the constructor, after Initialize has run.
            /// </summary>
            private InsightObject _parentInsightObj;
            private List<BinaryComponent> _binaryComponents;

            /// <summary>
            /// Maps each sample file's 1-based position to its name; SetRawFileOrdering fills it.
            /// </summary>
            private Dictionary<int, string> _rawFileOrdering;
            /// <summary>
            /// The reverse of _rawFileOrdering, from name to position. It is built in the same
            /// loop, so the two stay in step.
            /// </summary>
            private Dictionary<string, int> _fileNameOrdering;

            /// <summary>
            /// Initialize runs before the parent reference is stored, so during that call
            /// _parentInsightObj is still null.
            /// </summary>
            internal DAMLPObject(InsightObject insightObj)
            {
                Initialize();
                _parentInsightObj = insightObj;
            }


            /// <summary>
            /// Readable from outside, but only code inside this class can set it.
            /// </summary>
            public String ApplicationName { get; private set; }

            /// <summary>
            /// Both file names have public setters, unlike the data-file collections, whose
            /// references can only be replaced inside the class.
            /// </summary>
            public String MethodFileName { get; set; }
            public String BatchFileName { get; set; }

            /// <summary>
            /// The setter is private, but the list itself is exposed, so callers can still add and
            /// remove entries.
            /// </summary>
            public List<String> StandardDataFiles { get; private set; }

            public List<String> UnknownDataFiles { get; private set; }

            public List<String> ControlDataFiles { get; private set; }

            public List<String> SpikedDataFiles { get; private set; }

            public List<String> UnspikedDataFiles { get; private set; }

            public List<String> CCDataFiles { get; private set; }

            public List<String> MatrixSpikeDataFiles { get; private set; }

            public List<String> MatrixSpikeDupDataFiles { get; private set; }

            public List<String> MatrixBlankDataFiles { get; private set; }

            /// <summary>
            /// Unlike the category lists, blank and control-blank files are kept in
            /// string-to-string dictionaries, so each key can appear only once.
            /// </summary>
            public Dictionary<String, String> BlankDataFiles { get; private set; }

            public Dictionary<String, String> ControlBlankDataFiles { get; private set; }

            /// <summary>
            /// With 2 standard, 3 unknown and 1 blank entry and every other collection empty, this
            /// returns 6. Every collection must be non-null, because each Count is read.
            /// </summary>
            public int DataFileCount
            {
                get
                {
                    // Blank and control-blank files count once per dictionary key.
                    var total = StandardDataFiles.Count + UnknownDataFiles.Count + ControlDataFiles.Count +
                                SpikedDataFiles.Count + UnspikedDataFiles.Count + CCDataFiles.Count +
                                MatrixSpikeDataFiles.Count +
                                MatrixSpikeDupDataFiles.Count + MatrixBlankDataFiles.Count + BlankDataFiles.Count +
                                ControlBlankDataFiles.Count;

                    return total;
                }
            }

            /// <summary>
            /// Builds both ordering maps from one sequence of names and replaces any maps built
            /// earlier.
            /// </summary>
            public void SetRawFileOrdering(IEnumerable<String> sampleFilenames)
            {
                // Numbers each name by its 1-based position in the sequence: for ("a.lcd",
                // "b.lcd") it maps 1 to "a.lcd" and 2 to "b.lcd", and the reverse map takes each
                // name back to its number. A repeated name makes Dictionary.Add throw, and a null
                // sequence throws before either map is replaced.
                _rawFileOrdering = new Dictionary<int, string>(sampleFilenames.Count());
                _fileNameOrdering = new Dictionary<string, int>(sampleFilenames.Count());
                // The sequence is enumerated again for every Count() and ElementAt() call, so it
                // should be a stable collection such as a list; a lazily built sequence may yield
                // different items between calls.
                for (int i = 0; i < sampleFilenames.Count(); ++i)
                {
                    var fileName = sampleFilenames.ElementAt(i);
                    // If a name repeats, the reverse map's Add throws after the forward map has
                    // already taken that entry. Both maps were replaced before the loop, so they
                    // keep only the entries added before the duplicate.
                    _rawFileOrdering.Add(i + 1, fileName);
                    _fileNameOrdering.Add(fileName, i + 1);
                }
            }
        }
        #endregion
    }
}
