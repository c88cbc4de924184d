/*
 * Reads one mass-spectrum XML element into a MassSpectrumObject, as part of the partial
 * InsightObject class. LoadSpectrumFromNode runs a fixed sequence of per-field loaders. Each
 * loader looks up one child element by a tag constant, parses its text into the field's numeric or
 * boolean type, and reports success as a bool. The first loader that returns false makes the
 * driver throw a FormatException naming that step, so every field in the sequence is mandatory and
 * a failure leaves the spectrum partly filled. List fields come from a container element whose
 * children are read one by one. Subtraction entries go down through nested driver methods of the
 * same fail-fast shape for subtract and library-subtract objects.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;
using System;
using System.Xml;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject : InsightStorage
    {

        /// <summary>
        /// Fills spectrum from spectrumNode by calling each loader in a fixed order and throwing a
        /// FormatException at the first one that returns false. No loader after the failing one
        /// runs. Fields written by earlier steps stay on the object, so a caller that catches the
        /// exception holds a partly loaded spectrum. A node whose first bad field is SegmentNo, for
        /// example, fails at the fourth step with SpecType, MassStep and DDAGeneration already set.
        /// </summary>
        private void LoadSpectrumFromNode(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            if (!LoadSpecType(spectrumNode, spectrum))
            {
                // The message names only the failing loader. It carries no inner exception and no
                // node text, so the bad field is found by the step name alone.
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadSpecType failed.");
            }

            if (!LoadMassStep(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadMassStep failed.");
            }

            if (!LoadDDAGeneration(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadDDAGeneration failed.");
            }

            if (!LoadSegmentNo(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadSegmentNo failed.");
            }

            if (!LoadEventNo(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadEventNo failed.");
            }

            // This step passes whenever the container element exists, even if none of its items
            // parse, so it fails only when the container is absent.
            if (!LoadPrecursorMzList(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadPrecursorMzList failed.");
            }

            // ScanNo is the first unsigned field in the sequence, so a negative value in the XML
            // first shows up as a failure here.
            if (!LoadScanNo(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadScanNo failed.");
            }

            if (!LoadRawStart(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadRawStart failed.");
            }

            if (!LoadRawEnd(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadRawEnd failed.");
            }

            if (!LoadBackScan(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadBackScan failed.");
            }

            if (!LoadBackStart(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadBackStart failed.");
            }

            if (!LoadBackEnd(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadBackEnd failed.");
            }

            if (!LoadBPMass(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadBPMass failed.");
            }

            if (!LoadBPInt(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadBPInt failed.");
            }

            if (!LoadProfileMaxInt(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadProfileMaxInt failed.");
            }

            if (!LoadTotalInt(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadTotalInt failed.");
            }

            if (!LoadPeakOffset(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadPeakOffset failed.");
            }

            // A value here has to be a boolean literal and not a number, so "1" fails this step
            // even though the neighbouring integer fields accept digits.
            if (!LoadIsCompensate(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadIsCompensate failed.");
            }

            if (!LoadPrecursorChargeState(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadPrecursorChargeState failed.");
            }

            if (!LoadPrecursorScanNo(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadPrecursorScanNo failed.");
            }

            if (!LoadEventExecNo(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadEventExecNo failed.");
            }

            if (!LoadEventMode(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadEventMode failed.");
            }

            if (!LoadAcqModeMz(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadAcqModeMz failed.");
            }

            if (!LoadAnalysisMode(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadAnalysisMode failed.");
            }

            // A malformed subtract entry throws its own FormatException from deeper down rather
            // than returning false. The message at this step therefore only covers a missing
            // container.
            if (!LoadSubtractInfo(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadSubtractInfo failed.");
            }

            if (!LoadRetentionTime(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadRetentionTime failed.");
            }

            if (!LoadIsProfileSaturated(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadIsProfileSaturated failed.");
            }

            if (!LoadPolarity(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadPolarity failed.");
            }

            if (!LoadIfKind(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadIfKind failed.");
            }

            if (!LoadIfDetail(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadIfDetail failed.");
            }

            if (!LoadCentroidList(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadCentroidList failed.");
            }

            if (!LoadProfileList(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadProfileList failed.");
            }

            if (!LoadSaturateList(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadSaturateList failed.");
            }

            if (!LoadAveragedScanList(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadAveragedScanList failed.");
            }

            if (!LoadCollisionEnergy(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadCollisionEnergy failed.");
            }

            if (!LoadMergedInfoList(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadMergedInfoList failed.");
            }

            if (!LoadBPMassHigh(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadBPMassHigh failed.");
            }

            if (!LoadStartCE(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadStartCE failed.");
            }

            if (!LoadEndCE(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadEndCE failed.");
            }

            if (!LoadAcqModeMzHigh(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadAcqModeMzHigh failed.");
            }

            if (!LoadQTransmissionWidthMz(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadQTransmissionWidthMz failed.");
            }

            if (!LoadIsCenterPrecursorMz(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadIsCenterPrecursorMz failed.");
            }

            if (!LoadMassSpcList(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadMassSpcList failed.");
            }

            if (!LoadRetTimeList(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadRetTimeList failed.");
            }

            if (!LoadLoopTimeList(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadLoopTimeList failed.");
            }

            if (!LoadHitList(spectrumNode, spectrum))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadSpectrumFromNode() LoadHitList failed.");
            }
        }

        /// <summary>
        /// Returns true only when the SpecTypeTag element exists and its text parses as a 16-bit
        /// signed integer. Only then is SpecType written, so a failed call leaves the previous
        /// value in place. Text "3" sets 3, while an empty element, "3.0" or "40000" (above 32767)
        /// returns false and makes the driver throw.
        /// </summary>
        private bool LoadSpecType(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            // SelectSingleNode evaluates the tag as an XPath relative to spectrumNode and returns
            // the first match in document order. A duplicated element is ignored after its first
            // occurrence, and a missing one yields null.
            var node = spectrumNode.SelectSingleNode(SpecTypeTag);
            if (node != null)
            {
                short specType;
                // For a text-only element, InnerXml is just its text. TryParse with the default
                // integer style uses the current culture and allows surrounding whitespace and a
                // leading sign, so " -2 " yields -2.
                if (short.TryParse(node.InnerXml, out specType))
                {
                    spectrum.SpecType = specType;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Same presence-and-parse rule as LoadSpecType, stored as a 16-bit signed value. Text "1"
        /// sets MassStep to 1, and "1.5" fails.
        /// </summary>
        private bool LoadMassStep(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(MassStepTag);
            if (node != null)
            {
                short massStep;
                if (short.TryParse(node.InnerXml, out massStep))
                {
                    spectrum.MassStep = massStep;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads DDAGeneration as a 16-bit signed value. Missing or unparsable text returns false
        /// and leaves the field unchanged.
        /// </summary>
        private bool LoadDDAGeneration(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(DDAGenerationTag);
            if (node != null)
            {
                short dDAGeneration;
                if (short.TryParse(node.InnerXml, out dDAGeneration))
                {
                    spectrum.DDAGeneration = dDAGeneration;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// First of three SegmentNo overloads. C# picks one by the compile-time type of the second
        /// argument. All three read the same tag with the same short parsing and differ only in the
        /// target object.
        /// </summary>
        private bool LoadSegmentNo(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(SegmentNoTag);
            if (node != null)
            {
                short segmentNo;
                if (short.TryParse(node.InnerXml, out segmentNo))
                {
                    spectrum.SegmentNo = segmentNo;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Overload for MassMergedSpecObject: the same SegmentNoTag lookup relative to the given
        /// node, with the parsed short written to that object.
        /// </summary>
        private bool LoadSegmentNo(XmlNode massMergedSpecObjectNode, MassMergedSpecObject massMergedSpecObject)
        {
            var result = false;

            var node = massMergedSpecObjectNode.SelectSingleNode(SegmentNoTag);
            if (node != null)
            {
                short segmentNo;
                if (short.TryParse(node.InnerXml, out segmentNo))
                {
                    massMergedSpecObject.SegmentNo = segmentNo;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Overload for MassSpecListObject, with the same rule: the element must exist and fit in a
        /// short, or the result is false.
        /// </summary>
        private bool LoadSegmentNo(XmlNode massSpecListObjectNode, MassSpecListObject massSpecListObject)
        {
            var result = false;

            var node = massSpecListObjectNode.SelectSingleNode(SegmentNoTag);
            if (node != null)
            {
                short segmentNo;
                if (short.TryParse(node.InnerXml, out segmentNo))
                {
                    massSpecListObject.SegmentNo = segmentNo;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// First of three EventNo overloads, resolved by the type of the target argument like the
        /// SegmentNo set. Range is -32768 to 32767.
        /// </summary>
        private bool LoadEventNo(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(EventNoTag);
            if (node != null)
            {
                short eventNo;
                if (short.TryParse(node.InnerXml, out eventNo))
                {
                    spectrum.EventNo = eventNo;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// EventNo overload for MassMergedSpecObject. On failure it returns false and leaves
        /// EventNo untouched.
        /// </summary>
        private bool LoadEventNo(XmlNode massMergedSpecObjectNode, MassMergedSpecObject massMergedSpecObject)
        {
            var result = false;

            var node = massMergedSpecObjectNode.SelectSingleNode(EventNoTag);
            if (node != null)
            {
                short eventNo;
                if (short.TryParse(node.InnerXml, out eventNo))
                {
                    massMergedSpecObject.EventNo = eventNo;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// EventNo overload for MassSpecListObject, with the same short parsing and failure
        /// behaviour as the other two.
        /// </summary>
        private bool LoadEventNo(XmlNode massSpecListObjectNode, MassSpecListObject massSpecListObject)
        {
            var result = false;

            var node = massSpecListObjectNode.SelectSingleNode(EventNoTag);
            if (node != null)
            {
                short eventNo;
                if (short.TryParse(node.InnerXml, out eventNo))
                {
                    massSpecListObject.EventNo = eventNo;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Requires the PrecursorMzListTag container but not any items. It returns true when the
        /// container exists, even if it is empty or every item fails to parse. Items are appended
        /// without clearing the list, so loading into the same spectrum object twice duplicates
        /// entries. For children "100", "abc" and "250", the list gains 100 and 250 and the call
        /// still succeeds.
        /// </summary>
        private bool LoadPrecursorMzList(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var nodes = spectrumNode.SelectSingleNode(PrecursorMzListTag);
            if (nodes != null)
            {
                // SelectNodes evaluates MzItemTag relative to the container and yields the matches
                // in document order, which fixes the order of the list.
                foreach (XmlNode node in nodes.SelectNodes(MzItemTag))
                {
                    if (node != null)
                    {
                        int item;
                        // Items that do not parse as int, such as "12.5" or a value beyond
                        // 2147483647, are skipped silently instead of failing the load.
                        if (int.TryParse(node.InnerXml, out item))
                        {
                            spectrum.PrecursorMzList.Add(item);
                        }
                    }
                }
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Parsed as an unsigned 32-bit value, so "-1" fails and makes the driver throw, while
        /// anything from 0 to 4294967295 is accepted.
        /// </summary>
        private bool LoadScanNo(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(ScanNoTag);
            if (node != null)
            {
                uint scanNo;
                if (uint.TryParse(node.InnerXml, out scanNo))
                {
                    spectrum.ScanNo = scanNo;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads RawStart as a uint. No check against RawEnd is made here, so a start greater than
        /// the end loads without complaint.
        /// </summary>
        private bool LoadRawStart(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(RawStartTag);
            if (node != null)
            {
                uint rawStart;
                if (uint.TryParse(node.InnerXml, out rawStart))
                {
                    spectrum.RawStart = rawStart;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads RawEnd independently of RawStart, using the same unsigned parsing and presence
        /// rule.
        /// </summary>
        private bool LoadRawEnd(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(RawEndTag);
            if (node != null)
            {
                uint rawEnd;
                if (uint.TryParse(node.InnerXml, out rawEnd))
                {
                    spectrum.RawEnd = rawEnd;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads BackScan as a uint. An empty element fails, because TryParse rejects an empty
        /// string.
        /// </summary>
        private bool LoadBackScan(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(BackScanTag);
            if (node != null)
            {
                uint backScan;
                if (uint.TryParse(node.InnerXml, out backScan))
                {
                    spectrum.BackScan = backScan;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads BackStart as a uint. As with the raw range, its relation to BackEnd is not
        /// checked.
        /// </summary>
        private bool LoadBackStart(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(BackStartTag);
            if (node != null)
            {
                uint backStart;
                if (uint.TryParse(node.InnerXml, out backStart))
                {
                    spectrum.BackStart = backStart;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads BackEnd as a uint. A missing element returns false, which the driver turns into a
        /// FormatException.
        /// </summary>
        private bool LoadBackEnd(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(BackEndTag);
            if (node != null)
            {
                uint backEnd;
                if (uint.TryParse(node.InnerXml, out backEnd))
                {
                    spectrum.BackEnd = backEnd;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Read as a whole int. Text with a decimal point, such as "128.5", fails parsing and makes
        /// LoadSpectrumFromNode throw.
        /// </summary>
        private bool LoadBPMass(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(BPMassTag);
            if (node != null)
            {
                int bPMass;
                if (int.TryParse(node.InnerXml, out bPMass))
                {
                    spectrum.BPMass = bPMass;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads BPInt as a signed int. Values above 2147483647 fail parsing rather than wrapping
        /// around.
        /// </summary>
        private bool LoadBPInt(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(BPIntTag);
            if (node != null)
            {
                int bPInt;
                if (int.TryParse(node.InnerXml, out bPInt))
                {
                    spectrum.BPInt = bPInt;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads ProfileMaxInt as a signed int, with the same presence and parse requirement as the
        /// other scalar fields.
        /// </summary>
        private bool LoadProfileMaxInt(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(ProfileMaxIntTag);
            if (node != null)
            {
                int profileMaxInt;
                if (int.TryParse(node.InnerXml, out profileMaxInt))
                {
                    spectrum.ProfileMaxInt = profileMaxInt;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// TotalInt is limited to the int range. A larger total in the XML fails parsing instead of
        /// being clamped, so the whole spectrum load throws.
        /// </summary>
        private bool LoadTotalInt(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(TotalIntTag);
            if (node != null)
            {
                int totalInt;
                if (int.TryParse(node.InnerXml, out totalInt))
                {
                    spectrum.TotalInt = totalInt;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// PeakOffset is signed, so a negative text such as "-5" is accepted and stored as -5.
        /// </summary>
        private bool LoadPeakOffset(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(PeakOffsetTag);
            if (node != null)
            {
                int peakOffset;
                if (int.TryParse(node.InnerXml, out peakOffset))
                {
                    spectrum.PeakOffset = peakOffset;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// bool.TryParse accepts "True" or "False" in any letter case, with surrounding whitespace
        /// trimmed. Numeric forms such as "1" or "0" fail and return false.
        /// </summary>
        private bool LoadIsCompensate(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(IsCompensateTag);
            if (node != null)
            {
                bool isCompensate;
                if (bool.TryParse(node.InnerXml, out isCompensate))
                {
                    spectrum.IsCompensate = isCompensate;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads PrecursorChargeState as a 16-bit signed value, so a negative charge such as "-1"
        /// parses.
        /// </summary>
        private bool LoadPrecursorChargeState(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(PrecursorChargeStateTag);
            if (node != null)
            {
                short precursorChargeState;
                if (short.TryParse(node.InnerXml, out precursorChargeState))
                {
                    spectrum.PrecursorChargeState = precursorChargeState;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads PrecursorScanNo as a uint. A negative or fractional text returns false.
        /// </summary>
        private bool LoadPrecursorScanNo(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(PrecursorScanNoTag);
            if (node != null)
            {
                uint precursorScanNo;
                if (uint.TryParse(node.InnerXml, out precursorScanNo))
                {
                    spectrum.PrecursorScanNo = precursorScanNo;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads EventExecNo as a uint, with the same rules as ScanNo.
        /// </summary>
        private bool LoadEventExecNo(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(EventExecNoTag);
            if (node != null)
            {
                uint eventExecNo;
                if (uint.TryParse(node.InnerXml, out eventExecNo))
                {
                    spectrum.EventExecNo = eventExecNo;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads EventMode as a 16-bit signed value. Text "70000" exceeds the range and fails.
        /// </summary>
        private bool LoadEventMode(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(EventModeTag);
            if (node != null)
            {
                short eventMode;
                if (short.TryParse(node.InnerXml, out eventMode))
                {
                    spectrum.EventMode = eventMode;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads AcqModeMz as a whole int, so fractional text fails parsing.
        /// </summary>
        private bool LoadAcqModeMz(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(AcqModeMzTag);
            if (node != null)
            {
                int acqModeMz;
                if (int.TryParse(node.InnerXml, out acqModeMz))
                {
                    spectrum.AcqModeMz = acqModeMz;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Parses the element as an int and converts it to the AcqModes enum. Presence and integer
        /// syntax are the only conditions for success.
        /// </summary>
        private bool LoadAnalysisMode(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var node = spectrumNode.SelectSingleNode(AnalysisModeTag);
            if (node != null)
            {
                int analysisModeInt;
                if (int.TryParse(node.InnerXml, out analysisModeInt))
                {
                    // An enum cast in C# accepts any int, whether or not it names a defined
                    // AcqModes member, so an unfamiliar code such as 99 is stored as is.
                    spectrum.AnalysisMode = (AcqModes)analysisModeInt;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Requires the SubtractInfoTag container. An empty container returns true with nothing
        /// added. Each matching child is loaded into a fresh MassSpecSubtractObject and appended in
        /// document order. A malformed child raises a FormatException that passes straight out of
        /// this method and the spectrum driver.
        /// </summary>
        private bool LoadSubtractInfo(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            var result = false;

            var nodes = spectrumNode.SelectSingleNode(SubtractInfoTag);
            if (nodes != null)
            {
                foreach (XmlNode node in nodes.SelectNodes(MassSpecSubtractObjectInfoTag))
                {
                    MassSpecSubtractObject massSpecSubtractObject = new MassSpecSubtractObject();
                    // The entry is added only after its load returns. A throwing entry is
                    // therefore never added, but entries appended before it stay in SubtractInfo.
                    LoadMassSpecSubtractObjectFromNode(node, massSpecSubtractObject);
                    spectrum.SubtractInfo.Add(massSpecSubtractObject);
                }
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Fills one subtract entry with the same fail-fast pattern as LoadSpectrumFromNode: four
        /// loaders in order, with a FormatException naming the first that returns false.
        /// </summary>
        private void LoadMassSpecSubtractObjectFromNode(XmlNode massSpecSubtractObjectNode, MassSpecSubtractObject massSpecSubtractObject)
        {
            if (!LoadCalcFlag(massSpecSubtractObjectNode, massSpecSubtractObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecSubtractObjectFromNode() LoadCalcFlag failed.");
            }

            if (!LoadLibrarySubtract(massSpecSubtractObjectNode, massSpecSubtractObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecSubtractObjectFromNode() LoadLibrarySubtract failed.");
            }

            if (!LoadBackInfo(massSpecSubtractObjectNode, massSpecSubtractObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecSubtractObjectFromNode() LoadBackInfo failed.");
            }

            if (!LoadSubMode(massSpecSubtractObjectNode, massSpecSubtractObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecSubtractObjectFromNode() LoadSubMode failed.");
            }
        }

        /// <summary>
        /// CalcFlag is a byte, so only 0 to 255 parse. "256" or "-1" return false.
        /// </summary>
        private bool LoadCalcFlag(XmlNode massSpecSubtractObjectNode, MassSpecSubtractObject massSpecSubtractObject)
        {
            var result = false;

            var node = massSpecSubtractObjectNode.SelectSingleNode(CalcFlagTag);
            if (node != null)
            {
                byte calcFlag;
                if (byte.TryParse(node.InnerXml, out calcFlag))
                {
                    massSpecSubtractObject.CalcFlag = calcFlag;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Requires the library-subtract child element. It builds a new
        /// MassSpecLibrarySubtractObject, fills it, and only then assigns it. If the nested load
        /// throws, LibrarySubtract keeps its previous value and the exception propagates.
        /// </summary>
        private bool LoadLibrarySubtract(XmlNode massSpecSubtractObjectNode, MassSpecSubtractObject massSpecSubtractObject)
        {
            var result = false;

            var node = massSpecSubtractObjectNode.SelectSingleNode(MassSpecLibrarySubtractObjectInfoTag);
            if (node != null)
            {
                MassSpecLibrarySubtractObject massSpecLibrarySubtractObject = new MassSpecLibrarySubtractObject();
                LoadMassSpecLibrarySubtractObjectFromNode(node, massSpecLibrarySubtractObject);
                massSpecSubtractObject.LibrarySubtract = massSpecLibrarySubtractObject;
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Runs eight library-subtract loaders in order and throws on the first failure, so each of
        /// these fields must be present and well formed. Fields set before the failure stay on the
        /// object, although the caller never stores that object.
        /// </summary>
        private void LoadMassSpecLibrarySubtractObjectFromNode(XmlNode massSpecLibrarySubtractObjectNode, MassSpecLibrarySubtractObject massSpecLibrarySubtractObject)
        {
            if (!LoadClassFlag(massSpecLibrarySubtractObjectNode, massSpecLibrarySubtractObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecLibrarySubtractObjectFromNode() LoadClassFlag failed.");
            }

            if (!LoadCasNo(massSpecLibrarySubtractObjectNode, massSpecLibrarySubtractObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecLibrarySubtractObjectFromNode() LoadCasNo failed.");
            }

            if (!LoadMolw(massSpecLibrarySubtractObjectNode, massSpecLibrarySubtractObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecLibrarySubtractObjectFromNode() LoadMolw failed.");
            }

            if (!LoadBasePeak(massSpecLibrarySubtractObjectNode, massSpecLibrarySubtractObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecLibrarySubtractObjectFromNode() LoadBasePeak failed.");
            }

            if (!LoadRtIndex(massSpecLibrarySubtractObjectNode, massSpecLibrarySubtractObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecLibrarySubtractObjectFromNode() LoadRtIndex failed.");
            }

            if (!LoadLibType(massSpecLibrarySubtractObjectNode, massSpecLibrarySubtractObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecLibrarySubtractObjectFromNode() LoadLibType failed.");
            }

            if (!LoadCompForm(massSpecLibrarySubtractObjectNode, massSpecLibrarySubtractObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecLibrarySubtractObjectFromNode() LoadCompForm failed.");
            }

            if (!LoadCompName(massSpecLibrarySubtractObjectNode, massSpecLibrarySubtractObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecLibrarySubtractObjectFromNode() LoadCompName failed.");
            }
        }

        /// <summary>
        /// Reads ClassFlag as a signed int, with the usual presence and parse requirement.
        /// </summary>
        private bool LoadClassFlag(XmlNode massSpecLibrarySubtractObjectNode, MassSpecLibrarySubtractObject massSpecLibrarySubtractObject)
        {
            var result = false;

            var node = massSpecLibrarySubtractObjectNode.SelectSingleNode(ClassFlagTag);
            if (node != null)
            {
                int classFlag;
                if (int.TryParse(node.InnerXml, out classFlag))
                {
                    massSpecLibrarySubtractObject.ClassFlag = classFlag;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// CasNo is stored as a uint, so any non-digit characters between digits, such as hyphens,
        /// make parsing fail and the library-subtract load throw.
        /// </summary>
        private bool LoadCasNo(XmlNode massSpecLibrarySubtractObjectNode, MassSpecLibrarySubtractObject massSpecLibrarySubtractObject)
        {
            var result = false;

            var node = massSpecLibrarySubtractObjectNode.SelectSingleNode(CasNoTag);
            if (node != null)
            {
                uint casNo;
                if (uint.TryParse(node.InnerXml, out casNo))
                {
                    massSpecLibrarySubtractObject.CasNo = casNo;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Molw is a ushort, so values must lie from 0 to 65535. Text "70000" or a fractional
        /// weight fails.
        /// </summary>
        private bool LoadMolw(XmlNode massSpecLibrarySubtractObjectNode, MassSpecLibrarySubtractObject massSpecLibrarySubtractObject)
        {
            var result = false;

            var node = massSpecLibrarySubtractObjectNode.SelectSingleNode(MolwTag);
            if (node != null)
            {
                ushort molw;
                if (ushort.TryParse(node.InnerXml, out molw))
                {
                    massSpecLibrarySubtractObject.Molw = molw;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads BasePeak as a ushort. Negative or fractional text returns false.
        /// </summary>
        private bool LoadBasePeak(XmlNode massSpecLibrarySubtractObjectNode, MassSpecLibrarySubtractObject massSpecLibrarySubtractObject)
        {
            var result = false;

            var node = massSpecLibrarySubtractObjectNode.SelectSingleNode(BasePeakTag);
            if (node != null)
            {
                ushort basePeak;
                if (ushort.TryParse(node.InnerXml, out basePeak))
                {
                    massSpecLibrarySubtractObject.BasePeak = basePeak;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads RtIndex as a ushort, with the same 0 to 65535 range rule.
        /// </summary>
        private bool LoadRtIndex(XmlNode massSpecLibrarySubtractObjectNode, MassSpecLibrarySubtractObject massSpecLibrarySubtractObject)
        {
            var result = false;

            var node = massSpecLibrarySubtractObjectNode.SelectSingleNode(RtIndexTag);
            if (node != null)
            {
                ushort rtIndex;
                if (ushort.TryParse(node.InnerXml, out rtIndex))
                {
                    massSpecLibrarySubtractObject.RtIndex = rtIndex;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// LibType is a byte, so only 0 to 255 are accepted.
        /// </summary>
        private bool LoadLibType(XmlNode massSpecLibrarySubtractObjectNode, MassSpecLibrarySubtractObject massSpecLibrarySubtractObject)
        {
            var result = false;

            var node = massSpecLibrarySubtractObjectNode.SelectSingleNode(LibTypeTag);
            if (node != null)
            {
                byte libType;
                if (byte.TryParse(node.InnerXml, out libType))
                {
                    massSpecLibrarySubtractObject.LibType = libType;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Unlike the numeric loaders, this one only requires the element to exist. An empty
        /// element gives an empty string and still returns true, so no content check can fail here.
        /// </summary>
        private bool LoadCompForm(XmlNode massSpecLibrarySubtractObjectNode, MassSpecLibrarySubtractObject massSpecLibrarySubtractObject)
        {
            var result = false;

            var node = massSpecLibrarySubtractObjectNode.SelectSingleNode(CompFormTag);
            if (node != null)
            {
                // Uses InnerText, which already resolves standard XML entities, and then passes it
                // through the UnescapeTextForXML extension before storing it as CompForm.
                massSpecLibrarySubtractObject.CompForm = node.InnerText.UnescapeTextForXML();
                result = true;
            }

            return result;
        }
    }
}
