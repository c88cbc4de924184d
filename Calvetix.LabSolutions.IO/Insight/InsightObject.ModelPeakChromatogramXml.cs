/*
 * Reads a model peak's mass chromatogram from an XML subtree into a MassChromatogramObject, one
 * child element per property, and adds a small wrapper that forwards DAMLP loads to its owning
 * InsightObject. LoadChromatogramFromNode runs a fixed sequence of loaders. Each loader selects
 * one element, parses its inner XML as a number, boolean or enum, and assigns the property,
 * returning false when the element is missing or unparsable. Any false becomes a FormatException,
 * so every element is required. The transition element and the three arrays are read by nested,
 * count-checked routines.
 */
using System;
using System.IO;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject : InsightStorage
    {
        #region Model Peak Utilities
        public partial class ModelPeakObject : InsightObjectComponent
        {
            #region Private IStorageXmlAccessible Methods
            
            /// <summary>
            /// Fills chromatogram from the children of chromatogramNode in a fixed order and stops
            /// at the first loader that reports false. Properties are assigned as they are read. An
            /// exception therefore leaves chromatogram holding every value loaded before the
            /// failing one, and its earlier values for the rest. The caller supplies chromatogram;
            /// this method never replaces the object itself, only its Transition and its three
            /// arrays.
            /// </summary>
            private void LoadChromatogramFromNode(XmlNode chromatogramNode,
                MassChromatogramObject chromatogram)
            {
                // Each check below follows the same pattern. A loader returns false when its
                // element is absent or its text does not parse as the property's type, and that
                // false becomes a FormatException naming the loader, so no element is optional.
                if (LoadDetectorID(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadDetectorID failed.");
                }

                if (LoadChromType(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadChromType failed.");
                }

                if (LoadProcFlag(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadProcFlag failed.");
                }

                if (LoadRange(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadRange failed.");
                }

                // This loader differs from the scalar ones. It returns false only when the element
                // is absent; a bad child inside the element throws its own FormatException from
                // LoadMzTransitionFromNode instead.
                if (LoadMzTransition(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadMzTransition failed.");
                }

                if (LoadInterval(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadInterval failed.");
                }

                if (LoadTotalPoints(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadTotalPoints failed.");
                }

                // Start and end point are loaded independently of each other and of TotalPoints;
                // each only has to parse as UInt32.
                if (LoadStartPoint(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadStartPoint failed.");
                }

                if (LoadEndPoint(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadEndPoint failed.");
                }

                // Start and end retention times are also read separately, with no ordering between
                // them enforced here.
                if (LoadStartRT(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadStartRT failed.");
                }

                if (LoadEndRT(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadEndRT failed.");
                }

                if (LoadMaxInt(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadMaxInt failed.");
                }

                if (LoadMinInt(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadMinInt failed.");
                }

                if (LoadFactor(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadFactor failed.");
                }

                if (LoadProbeType(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadProbeType failed.");
                }

                if (LoadOffset(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadOffset failed.");
                }

                if (LoadPolarity(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadPolarity failed.");
                }

                if (LoadMassStep(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadMassStep failed.");
                }

                // The three list loaders can also throw InvalidOperationException themselves when
                // the item count disagrees with the declared length, so callers may see either
                // exception type from this method.
                if (LoadChromIntList(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadChromIntList failed.");
                }

                if (LoadRetTimeList(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadRetTimeList failed.");
                }

                if (LoadSaturateList(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadSaturateList failed.");
                }

                // After the three arrays, the remaining loaders read scalar settings again, so a
                // list failure prevents all later properties from being assigned.
                if (LoadAnalysisMode(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadAnalysisMode failed.");
                }

                if (LoadIfKind(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadifKind failed.");
                }

                if (LoadIfDetail(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadifDetail failed.");
                }

                // The three flag loaders in this stretch, IsCombined, IsSameInterval and
                // IsUseMassChromData, need literal true or false text rather than a number.
                if (LoadIsCombined(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadIsCombined failed.");
                }

                if (LoadAreaCalcMode(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadAreaCalcMode failed.");
                }

                if (LoadMinInterval(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadMinInterval failed.");
                }

                if (LoadIsSameInterval(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadIsSameInterval failed.");
                }

                if (LoadIsUseMassChromData(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadIsUseMassChromData failed.");
                }

                // MinNoise is read last; reaching the end without an exception means every
                // property above was assigned.
                if (LoadMinNoise(chromatogramNode, chromatogram) == false) {
                    throw new FormatException("ModelPeakObject:LoadChromatogramFromNode() LoadMinNoise failed.");
                }
            }

            /// <summary>
            /// Reads the detector ID as an unsigned 16-bit value. Text such as "-1" or "70000"
            /// fails to parse, leaves the property untouched and returns false.
            /// </summary>
            private bool LoadDetectorID(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var detectorIDNode = chromatogramNode.SelectSingleNode(DetectorIDTag);
                // SelectSingleNode takes the first match when several children share the tag.
                // InnerXml is the raw inner markup, so an element containing nested elements or
                // comments will not parse as a number.
                if (detectorIDNode != null && UInt16.TryParse(detectorIDNode.InnerXml, out UInt16 detectorID))
                {
                    chromatogram.DetectorID = detectorID;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// Signed 16-bit: values outside -32768..32767, or with a decimal point, make TryParse
            /// fail and the method return false.
            /// </summary>
            private bool LoadChromType(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(ChromTypeTag);
                if (node != null && Int16.TryParse(node.InnerXml, out Int16 value))
                {
                    chromatogram.ChromType = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadProcFlag(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(ProcFlagTag);
                if (node != null && Int16.TryParse(node.InnerXml, out Int16 value))
                {
                    chromatogram.ProcFlag = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadRange(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(RangeTag);
                if (node != null && Int16.TryParse(node.InnerXml, out Int16 value))
                {
                    chromatogram.Range = value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// Returns true as soon as the element exists. The transition's own children are
            /// validated by LoadMzTransitionFromNode, which throws rather than returning false.
            /// </summary>
            private bool LoadMzTransition(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

            var node = chromatogramNode.SelectSingleNode(MzTransitionTag);
                if (node != null)
                {
                    var mzTransition = new MzTransition();
                    // The new MzTransition is attached to chromatogram only after every child has
                    // loaded, so a failure here leaves the chromatogram's previous Transition in
                    // place.
                    LoadMzTransitionFromNode(node, mzTransition);
                    chromatogram.Transition = mzTransition;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// Reads the nine transition children in a fixed order into the supplied MzTransition,
            /// throwing FormatException at the first missing or unparsable one. Fields read before
            /// the failure stay set on mzTransition.
            /// </summary>
            private void LoadMzTransitionFromNode(XmlNode mzTransitionNode, MzTransition mzTransition)
            {
                if (LoadChannel(mzTransitionNode, mzTransition) == false)
                {
                    throw new FormatException("ModelPeakObject:LoadMzTransitionFromNode() LoadChannel failed.");
                }

                if (LoadSegment(mzTransitionNode, mzTransition) == false)
                {
                    throw new FormatException("ModelPeakObject:LoadMzTransitionFromNode() LoadSegment failed.");
                }

                if (LoadEvent(mzTransitionNode, mzTransition) == false)
                {
                    throw new FormatException("ModelPeakObject:LoadMzTransitionFromNode() LoadEvent failed.");
                }

                if (LoadCE(mzTransitionNode, mzTransition) == false)
                {
                    throw new FormatException("ModelPeakObject:LoadMzTransitionFromNode() LoadCE failed.");
                }

                if (LoadNumber(mzTransitionNode, mzTransition) == false)
                {
                    throw new FormatException("ModelPeakObject:LoadMzTransitionFromNode() LoadNumber failed.");
                }

                if (LoadStartMass(mzTransitionNode, mzTransition) == false)
                {
                    throw new FormatException("ModelPeakObject:LoadMzTransitionFromNode() LoadStartMass failed.");
                }

                if (LoadStartMassRaw(mzTransitionNode, mzTransition) == false)
                {
                    throw new FormatException("ModelPeakObject:LoadMzTransitionFromNode() LoadStartMassRaw failed.");
                }

                if (LoadEndMass(mzTransitionNode, mzTransition) == false)
                {
                    throw new FormatException("ModelPeakObject:LoadMzTransitionFromNode() LoadEndMass failed.");
                }

                if (LoadEndMassRaw(mzTransitionNode, mzTransition) == false)
                {
                    throw new FormatException("ModelPeakObject:LoadMzTransitionFromNode() LoadEndMassRaw failed.");
                }
            }

            private bool LoadChannel(XmlNode mzTransitionNode, MzTransition mzTransition)
            {
                var retVal = false;

                var node = mzTransitionNode.SelectSingleNode(ChannelTag);
                if (node != null && Int16.TryParse(node.InnerXml, out Int16 value))
                {
                    mzTransition.Channel = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadSegment(XmlNode mzTransitionNode, MzTransition mzTransition)
            {
                var retVal = false;

                var node = mzTransitionNode.SelectSingleNode(SegmentTag);
                if (node != null && Int16.TryParse(node.InnerXml, out Int16 value))
                {
                    mzTransition.Segment = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadEvent(XmlNode mzTransitionNode, MzTransition mzTransition)
            {
                var retVal = false;

                var node = mzTransitionNode.SelectSingleNode(EventTag);
                if (node != null && Int16.TryParse(node.InnerXml, out Int16 value))
                {
                    mzTransition.Event = value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// CE is the only transition field parsed as Double. Double.TryParse here uses the
            /// current culture, so whether "12.5" or "12,5" is accepted depends on the thread's
            /// number format.
            /// </summary>
            private bool LoadCE(XmlNode mzTransitionNode, MzTransition mzTransition)
            {
                var retVal = false;

                var node = mzTransitionNode.SelectSingleNode(CETag);
                if (node != null && Double.TryParse(node.InnerXml, out Double value))
                {
                    mzTransition.CE = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadNumber(XmlNode mzTransitionNode, MzTransition mzTransition)
            {
                var retVal = false;

                var node = mzTransitionNode.SelectSingleNode(NumberTag);
                if (node != null && Int16.TryParse(node.InnerXml, out Int16 value))
                {
                    mzTransition.Number = value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// The start and end masses and their raw counterparts are parsed as 32-bit integers,
            /// so a fractional value such as "100.5" fails and aborts the transition load.
            /// </summary>
            private bool LoadStartMass(XmlNode mzTransitionNode, MzTransition mzTransition)
            {
                var retVal = false;

                var node = mzTransitionNode.SelectSingleNode(StartMassTag);
                if (node != null && Int32.TryParse(node.InnerXml, out Int32 value))
                {
                    mzTransition.StartMass = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadStartMassRaw(XmlNode mzTransitionNode, MzTransition mzTransition)
            {
                var retVal = false;

                var node = mzTransitionNode.SelectSingleNode(StartMassRawTag);
                if (node != null && Int32.TryParse(node.InnerXml, out Int32 value))
                {
                    mzTransition.StartMassRaw = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadEndMass(XmlNode mzTransitionNode, MzTransition mzTransition)
            {
                var retVal = false;

                var node = mzTransitionNode.SelectSingleNode(EndMassTag);
                if (node != null && Int32.TryParse(node.InnerXml, out Int32 value))
                {
                    mzTransition.EndMass = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadEndMassRaw(XmlNode mzTransitionNode, MzTransition mzTransition)
            {
                var retVal = false;

                var node = mzTransitionNode.SelectSingleNode(EndMassRawTag);
                if (node != null && Int32.TryParse(node.InnerXml, out Int32 value))
                {
                    mzTransition.EndMassRaw = value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// Interval, total points, start point, end point and minimum interval are all unsigned
            /// 32-bit, so a leading minus sign makes the parse fail.
            /// </summary>
            private bool LoadInterval(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(IntervalTag);
                if (node != null && UInt32.TryParse(node.InnerXml, out UInt32 value))
                {
                    chromatogram.Interval = value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// TotalPoints is stored as read. The array lengths below come from their own length
            /// elements, not from this value.
            /// </summary>
            private bool LoadTotalPoints(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(TotalPointsTag);
                if (node != null && UInt32.TryParse(node.InnerXml, out UInt32 value))
                {
                    chromatogram.TotalPoints = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadStartPoint(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(StartPointTag);
                if (node != null && UInt32.TryParse(node.InnerXml, out UInt32 value))
                {
                    chromatogram.StartPoint = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadEndPoint(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(EndPointTag);
                if (node != null && UInt32.TryParse(node.InnerXml, out UInt32 value))
                {
                    chromatogram.EndPoint = value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// Retention times and the intensity limits are signed 32-bit, so negative values load
            /// but fractional ones do not.
            /// </summary>
            private bool LoadStartRT(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(StartRTTag);
                if (node != null && Int32.TryParse(node.InnerXml, out Int32 value))
                {
                    chromatogram.StartRT = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadEndRT(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(EndRTTag);
                if (node != null && Int32.TryParse(node.InnerXml, out Int32 value))
                {
                    chromatogram.EndRT = value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// MaxInt and MinInt are read independently; no relation between them is enforced when
            /// loading.
            /// </summary>
            private bool LoadMaxInt(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(MaxIntTag);
                if (node != null && Int32.TryParse(node.InnerXml, out Int32 value))
                {
                    chromatogram.MaxInt = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadMinInt(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(MinIntTag);
                if (node != null && Int32.TryParse(node.InnerXml, out Int32 value))
                {
                    chromatogram.MinInt = value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// Factor and mass step are Int16, so values beyond 32767 fail to parse and abort the
            /// load.
            /// </summary>
            private bool LoadFactor(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(FactorTag);
                if (node != null && Int16.TryParse(node.InnerXml, out Int16 value))
                {
                    chromatogram.Factor = value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// The integer is cast straight to IonizationType. C# enum casts do not check the
            /// value, so a number with no named member is stored as is and the method still returns
            /// true.
            /// </summary>
            private bool LoadProbeType(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(ProbeTypeTag);
                if (node != null && Int32.TryParse(node.InnerXml, out Int32 value))
                {
                    chromatogram.ProbeType = (IonizationType)value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// Offset is signed 32-bit and may be negative.
            /// </summary>
            private bool LoadOffset(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(OffsetTag);
                if (node != null && Int32.TryParse(node.InnerXml, out Int32 value))
                {
                    chromatogram.Offset = value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// Uses the same unchecked enum cast as LoadProbeType, here to Polarities.
            /// </summary>
            private bool LoadPolarity(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(PolarityTag);
                if (node != null && Int32.TryParse(node.InnerXml, out Int32 value))
                {
                    chromatogram.Polarity = (Polarities)value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadMassStep(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(MassStepTag);
                if (node != null && Int16.TryParse(node.InnerXml, out Int16 value))
                {
                    chromatogram.MassStep = value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// Loads the intensity array. The list element's length child sizes a new array, then
            /// each item child that parses as Int32 is stored in document order. Returns false only
            /// when the list element is absent; a missing length or a count mismatch throws
            /// instead.
            /// </summary>
            private bool LoadChromIntList(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var chromIntListNode = chromatogramNode.SelectSingleNode(ChromIntListTag);
                if (chromIntListNode != null)
                {
                    // The length must be read before allocating. A negative length passes TryParse
                    // but makes the array creation below throw OverflowException.
                    if (LoadChromIntListLength(chromIntListNode, out int length) == false)
                    {
                        throw new FormatException("ModelPeakObject:LoadChromIntList() LoadChromIntListLength failed.");
                    }
                    // The array is replaced even if the loop below later throws, so a failed load
                    // leaves chromatogram holding a partially filled array.
                    chromatogram.ChromIntList = new Int32[length];

                    var chromIntItemNodes = chromIntListNode.SelectNodes(ChromIntItemTag);
                    Int32 index = 0;
                    foreach (XmlNode chromIntItemNode in chromIntItemNodes)
                    {
                        // An item whose text does not parse is skipped without advancing index, so
                        // it takes no slot. Example: length 3 with items 5, x, 7, 9 stores 5, 7, 9
                        // and succeeds. With items 5, x, 7, only two values are stored and the
                        // check after the loop throws.
                        if (chromIntItemNode != null && Int32.TryParse(chromIntItemNode.InnerXml, out Int32 item))
                        {
                            // Guards the write below: once length values are stored, any further
                            // parsable item throws rather than overrunning the array.
                            if (index >= length)
                            {
                                throw new InvalidOperationException(
                                    $"ModelPeakObject::LoadChromIntList failed. Attempt to read more than the" +
                                    $"allocated number of points ({length}).");
                            }

                            chromatogram.ChromIntList[index++] = item;
                        }
                    }

                    // Ensures every allocated slot was filled. With length 0 and no items, both
                    // checks pass and an empty array is stored.
                    if (index < length)
                    {
                        throw new InvalidOperationException(
                            $"ModelPeakObject::LoadChromIntList failed. Failed to read all of the" +
                            $"allocated number of points ({length}) - only {index} were read.");
                    }

                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// Reads the declared element count. length is set to 0 before the lookup so the out
            /// parameter is defined when this returns false.
            /// </summary>
            private bool LoadChromIntListLength(XmlNode chromIntListNode, out int length)
            {
                var retVal = false;

                length = 0;
                var lengthNode = chromIntListNode.SelectSingleNode(ChromIntListLengthTag);
                if (lengthNode != null && Int32.TryParse(lengthNode.InnerXml, out Int32 value))
                {
                    length = value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// Uses the same length-then-items procedure as LoadChromIntList, applied to retention
            /// times. The list element is looked up by the literal name ret_time_list, while its
            /// length and items use tag constants.
            /// </summary>
            private bool LoadRetTimeList(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var retTimeListNode = chromatogramNode.SelectSingleNode("ret_time_list");
                if (retTimeListNode != null)
                {
                    if (LoadRetTimeListLength(retTimeListNode, out int length) == false)
                    {
                        throw new FormatException("ModelPeakObject:LoadRetTimeList() LoadRetTimeListLength failed.");
                    }
                    // Allocated from the declared count before any item is read, so that count
                    // alone decides the array size.
                    chromatogram.RetTimeList = new Int32[length];

                    var retTimeItemNodes = retTimeListNode.SelectNodes(RetTimeItemTag);
                    Int32 index = 0;
                    foreach (XmlNode retTimeItemNode in retTimeItemNodes)
                    {
                        if (retTimeItemNode != null && Int32.TryParse(retTimeItemNode.InnerXml, out Int32 item))
                        {
                            if (index >= length)
                            {
                                throw new InvalidOperationException(
                                    $"ModelPeakObject::LoadRetTimeList failed. Attempt to read more than the" +
                                    $"allocated number of points ({length}).");
                            }

                            chromatogram.RetTimeList[index++] = item;
                        }
                    }

                    // As with the intensity list, skipped unparsable items can leave index short
                    // of length and cause this throw.
                    if (index < length)
                    {
                        throw new InvalidOperationException(
                            $"ModelPeakObject::LoadRetTimeList failed. Failed to read all of the" +
                            $"allocated number of points ({length}) - only {index} were read.");
                    }

                    retVal = true;
                }

                return retVal;
            }

            private bool LoadRetTimeListLength(XmlNode retTimeListNode, out int length)
            {
                var retVal = false;

                length = 0;
                var lengthNode = retTimeListNode.SelectSingleNode(RetTimeListLengthTag);
                if (lengthNode != null && Int32.TryParse(lengthNode.InnerXml, out Int32 value))
                {
                    length = value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// Uses the same procedure for the saturation flags, but each item must parse as a
            /// Byte. Values outside 0..255 are skipped and then caught by the count check.
            /// </summary>
            private bool LoadSaturateList(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var saturateListNode = chromatogramNode.SelectSingleNode("saturate_list");
                if (saturateListNode != null)
                {
                    if (LoadSaturateListLength(saturateListNode, out int length) == false)
                    {
                        throw new FormatException("ModelPeakObject:LoadSaturateList() LoadSaturateListLength failed.");
                    }
                    // Replaced immediately, so a count mismatch later still leaves a new,
                    // partially filled array on chromatogram.
                    chromatogram.SaturateList = new byte[length];

                    // Both the list and its items are found by literal element names here,
                    // saturate_list and saturateitem.
                    var saturateItemNodes = saturateListNode.SelectNodes("saturateitem");
                    Int32 index = 0;
                    foreach (XmlNode saturateItemNode in saturateItemNodes)
                    {
                        if (saturateItemNode != null && Byte.TryParse(saturateItemNode.InnerXml, out Byte item))
                        {
                            if (index >= length)
                            {
                                throw new InvalidOperationException(
                                    $"ModelPeakObject::LoadSaturateList failed. Attempt to read more than the" +
                                    $"allocated number of points ({length}).");
                            }

                            chromatogram.SaturateList[index++] = item;
                        }
                    }

                    if (index < length)
                    {
                        throw new InvalidOperationException(
                            $"ModelPeakObject::LoadSaturateList failed. Failed to read all of the" +
                            $"allocated number of points ({length}) - only {index} were read.");
                    }

                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// Reads the declared length of the saturation list. As with the other length readers,
            /// 0 is returned alongside false when the element is missing or unparsable.
            /// </summary>
            private bool LoadSaturateListLength(XmlNode retTimeListNode, out int length)
            {
                var retVal = false;

                length = 0;
                var lengthNode = retTimeListNode.SelectSingleNode(SaturateListLengthTag);
                if (lengthNode != null && Int32.TryParse(lengthNode.InnerXml, out Int32 value))
                {
                    length = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadAnalysisMode(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(AnalysisModeTag);
                if (node != null && Int32.TryParse(node.InnerXml, out Int32 value))
                {
                    // The parsed integer is cast to AcqModes without a range check, like the other
                    // enum-typed loaders.
                    chromatogram.AnalysisMode = (AcqModes)value;
                    retVal = true;
                }
                return retVal;
            }

            /// <summary>
            /// IfKind is cast to IonizationType, the same enum used for ProbeType; the two are read
            /// from separate elements.
            /// </summary>
            private bool LoadIfKind(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(IfKindTag);
                if (node != null && Int32.TryParse(node.InnerXml, out Int32 value))
                {
                    chromatogram.IfKind = (IonizationType)value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// IfDetail stays a plain Int16 even though IfKind beside it is an enum.
            /// </summary>
            private bool LoadIfDetail(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(IfDetailTag);
                if (node != null && Int16.TryParse(node.InnerXml, out Int16 value))
                {
                    chromatogram.IfDetail = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadIsCombined(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(IsCombinedTag);
                // Boolean.TryParse accepts only True or False in any letter case, ignoring
                // surrounding whitespace. Content of 0 or 1 fails, so such content makes the load
                // throw.
                if (node != null && Boolean.TryParse(node.InnerXml, out Boolean value))
                {
                    chromatogram.IsCombined = value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// AreaCalcMode is held as a raw Int16 rather than an enum, so any in-range number is
            /// accepted.
            /// </summary>
            private bool LoadAreaCalcMode(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(AreaCalcModeTag);
                if (node != null && Int16.TryParse(node.InnerXml, out Int16 value))
                {
                    chromatogram.AreaCalcMode = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadMinInterval(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(MinIntervalTag);
                if (node != null && UInt32.TryParse(node.InnerXml, out UInt32 value))
                {
                    chromatogram.MinInterval = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadIsSameInterval(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(IsSameIntervalTag);
                if (node != null && Boolean.TryParse(node.InnerXml, out Boolean value))
                {
                    chromatogram.IsSameInterval = value;
                    retVal = true;
                }

                return retVal;
            }

            private bool LoadIsUseMassChromData(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(IsUseMassChromDataTag);
                if (node != null && Boolean.TryParse(node.InnerXml, out Boolean value))
                {
                    chromatogram.IsUseMassChromData = value;
                    retVal = true;
                }

                return retVal;
            }

            /// <summary>
            /// MinNoise is parsed as Single using the current culture's number format. It is the
            /// last loader in the sequence, so it runs only when everything before it succeeded.
            /// </summary>
            private bool LoadMinNoise(XmlNode chromatogramNode, MassChromatogramObject chromatogram)
            {
                var retVal = false;

                var node = chromatogramNode.SelectSingleNode(MinNoiseTag);
                if (node != null && Single.TryParse(node.InnerXml, out Single value))
                {
                    chromatogram.MinNoise = value;
                    retVal = true;
                }

                return retVal;
            }
            #endregion
        }
        #endregion

        #region Utilities
        public partial class IoObject
        {
            #region Private Members
            /// <summary>
            /// The InsightObject whose loading methods this wrapper forwards to; set once by the
            /// constructor.
            /// </summary>
            private InsightObject _insightObj;
            #endregion

            #region Constructors
            /// <summary>
            /// Internal, so only code in this assembly can create the wrapper and bind it to an
            /// InsightObject.
            /// </summary>
            internal IoObject(InsightObject insightObj)
            {
                _insightObj = insightObj;
            }
            #endregion

            #region Public Methods   
            /// <summary>
            /// Loads the data of the file specified by the path into the storage.
            /// This is an insightObject only version that can only be used at IoModule level and is not part of the IIoObject interface.
            /// </summary>
            public IoModuleResult LoadDamlp(string filePath)
            {
                // Each call is bracketed by verbose log lines, one with the path and one with the
                // outcome, so logs show both the request and its result.
                IoModuleLogger.Verbose("Info:InsightObject.IO.LoadDamlp(" + filePath + ")");
                // The owner's LoadDamlp result is handed to SetLastError, and whatever
                // SetLastError returns is what the caller receives.
                var ret = _insightObj.SetLastError(_insightObj.LoadDamlp(filePath));
                IoModuleLogger.Verbose("Info:InsightObject.IO.LoadDamlp()=>" + ret);
                return ret;
            }

            /// <summary>
            /// Loads in DAMLP flag condition data only for Damlp update purposes
            /// This is an insightObject only version that can only be used at IoModule level and is not part of the IIoObject interface.
            /// </summary>
            /// <param name="filePath">File path</param>
            public IoModuleResult LoadDamlpFlagConditionsOnly(string filePath)
            {
                IoModuleLogger.Verbose($"Info:InsightObject.IO.LoadDamlpFlagConditionsOnly({filePath})");
                // Follows the same log, delegate, SetLastError, return sequence as LoadDamlp, but
                // calls the owner's flag-conditions-only loader and builds its log text with
                // interpolated strings.
                var ret = _insightObj.SetLastError(_insightObj.LoadDamlpFlagConditionsOnly(filePath));
                IoModuleLogger.Verbose($"Info:InsightObject.IO.LoadDamlpFlagConditionsOnly()=>{ret}");
                return ret;
            }

            #endregion
        }
        #endregion
    }
}
