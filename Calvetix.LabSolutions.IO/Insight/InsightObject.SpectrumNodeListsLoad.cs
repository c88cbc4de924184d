using System;
using System.Globalization;
using System.Xml;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;
using Calvetix.LabSolutions.IO.Generic.Param.MS;

namespace Calvetix.LabSolutions.IO.Insight
{
    public partial class InsightObject : InsightStorage
    {

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MassSpecSubtractObject.LibrarySearch.MassSpecLibrarySubtractObject.CompName from specified xml node.
        /// </summary>
        /// <param name="massSpecLibrarySubtractObjectNode">Source xml node.</param>
        /// <param name="massSpecLibrarySubtractObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadCompName(XmlNode massSpecLibrarySubtractObjectNode,
                                  MassSpecLibrarySubtractObject massSpecLibrarySubtractObject)
        {
            bool ret = false;

            XmlNode node = massSpecLibrarySubtractObjectNode.SelectSingleNode(CompNameTag);

            if (node != null)
            {
                // Unlike the numeric loaders, this reads InnerText and passes it through
                // UnescapeTextForXML. An empty element yields an empty name and still succeeds.
                massSpecLibrarySubtractObject.CompName = node.InnerText.UnescapeTextForXML();

                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MassSpecSubtractObject.BackInfo from specified xml node.
        /// </summary>
        /// <param name="massSpecSubtractObjectNode">Source xml node.</param>
        /// <param name="massSpecSubtractObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadBackInfo(XmlNode massSpecSubtractObjectNode,
                                  MassSpecSubtractObject massSpecSubtractObject)
        {
            bool ret = false;

            XmlNode node = massSpecSubtractObjectNode.SelectSingleNode(BackInfoTag);

            if (node != null)
            {
                // The range is built in a local object and assigned only after all six fields have
                // loaded. A FormatException thrown partway through leaves BackInfo unchanged.
                MassSpecRangeInfoObject backInfo = new MassSpecRangeInfoObject();
                LoadMassSpecRangeInfoObjectFromNode(node, backInfo);
                massSpecSubtractObject.BackInfo = backInfo;

                ret = true;
            }

            return ret;

        }

        /// <summary>
        /// Fills a scan and retention-time range from its child elements. All six values are
        /// required, and they are checked in this order, so the exception message names the first
        /// one that failed. Fields read before the failure have already been written to the
        /// destination object.
        /// </summary>
        private void LoadMassSpecRangeInfoObjectFromNode(XmlNode massSpecRangeInfoObjectNode,
                                                         MassSpecRangeInfoObject massSpecRangeInfoObject)
        {
            if (!LoadTopScan(massSpecRangeInfoObjectNode,
                             massSpecRangeInfoObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecRangeInfoObjectFromNode() LoadTopScan failed.");
            }

            if (!LoadStartScan(massSpecRangeInfoObjectNode,
                               massSpecRangeInfoObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecRangeInfoObjectFromNode() LoadStartScan failed.");
            }

            if (!LoadEndScan(massSpecRangeInfoObjectNode,
                             massSpecRangeInfoObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecRangeInfoObjectFromNode() LoadEndScan failed.");
            }

            if (!LoadTopRetentionTime(massSpecRangeInfoObjectNode,
                                      massSpecRangeInfoObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecRangeInfoObjectFromNode() LoadTopRetentionTime failed.");
            }

            if (!LoadStartRetentionTime(massSpecRangeInfoObjectNode,
                                        massSpecRangeInfoObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecRangeInfoObjectFromNode() LoadStartRetentionTime failed.");
            }

            if (!LoadEndRetentionTime(massSpecRangeInfoObjectNode,
                                      massSpecRangeInfoObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecRangeInfoObjectFromNode() LoadEndRetentionTime failed.");
            }
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MassSpecSubtractObject.BackInfo.TopScan from specified xml node.
        /// </summary>
        /// <param name="massSpecRangeInfoObjectNode">Source xml node.</param>
        /// <param name="massSpecRangeInfoObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadTopScan(XmlNode massSpecRangeInfoObjectNode,
                                                   MassSpecRangeInfoObject massSpecRangeInfoObject)
        {
            bool ret = false;

            XmlNode node = massSpecRangeInfoObjectNode.SelectSingleNode(TopScanTag);

            uint param = 0;

            // The value is read from InnerXml, so the element must hold only the number.
            // Surrounding child markup makes the parse fail. uint rejects negatives, so "-1"
            // returns false.
            if (null != node && 
                uint.TryParse(node.InnerXml,
                              out param))
            {
                massSpecRangeInfoObject.TopScan = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MassSpecSubtractObject.BackInfo.StartScan from specified xml node.
        /// </summary>
        /// <param name="massSpecRangeInfoObjectNode">Source xml node.</param>
        /// <param name="massSpecRangeInfoObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadStartScan(XmlNode massSpecRangeInfoObjectNode,
                                                     MassSpecRangeInfoObject massSpecRangeInfoObject)
        {
            bool ret = false;

            XmlNode node = massSpecRangeInfoObjectNode.SelectSingleNode(StartScanTag);

            uint param = 0;

            if (null != node && 
                uint.TryParse(node.InnerXml,
                              out param))
            {
                massSpecRangeInfoObject.StartScan = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MassSpecSubtractObject.BackInfo.EndScan from specified xml node.
        /// </summary>
        /// <param name="massSpecRangeInfoObjectNode">Source xml node.</param>
        /// <param name="massSpecRangeInfoObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadEndScan(XmlNode massSpecRangeInfoObjectNode,
                                                   MassSpecRangeInfoObject massSpecRangeInfoObject)
        {
            bool ret = false;

            XmlNode node = massSpecRangeInfoObjectNode.SelectSingleNode(EndScanTag);

            uint param = 0;

            if (null != node && 
                uint.TryParse(node.InnerXml,
                              out param))
            {
                massSpecRangeInfoObject.EndScan = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MassSpecSubtractObject.BackInfo.TopRetentionTime from specified xml node.
        /// </summary>
        /// <param name="massSpecRangeInfoObjectNode">Source xml node.</param>
        /// <param name="massSpecRangeInfoObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadTopRetentionTime(XmlNode massSpecRangeInfoObjectNode,
                                                            MassSpecRangeInfoObject massSpecRangeInfoObject)
        {
            bool ret = false;

            XmlNode node = massSpecRangeInfoObjectNode.SelectSingleNode(TopRetentionTimeTag);

            int param = 0;

            // Retention times are parsed as int, so a value with a fraction, such as "12.5", fails
            // the parse and returns false.
            if (null != node && 
                int.TryParse(node.InnerXml,
                              out param))
            {
                massSpecRangeInfoObject.TopRetentionTime = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MassSpecSubtractObject.BackInfo.StartRetentionTime from specified xml node.
        /// </summary>
        /// <param name="massSpecRangeInfoObjectNode">Source xml node.</param>
        /// <param name="massSpecRangeInfoObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadStartRetentionTime(XmlNode massSpecRangeInfoObjectNode,
                                                              MassSpecRangeInfoObject massSpecRangeInfoObject)
        {
            bool ret = false;

            XmlNode node = massSpecRangeInfoObjectNode.SelectSingleNode(StartRetentionTimeTag);

            int param = 0;

            if (null != node && 
                int.TryParse(node.InnerXml,
                              out param))
            {
                massSpecRangeInfoObject.StartRetentionTime = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MassSpecSubtractObject.BackInfo.EndRetentionTime from specified xml node.
        /// </summary>
        /// <param name="massSpecRangeInfoObjectNode">Source xml node.</param>
        /// <param name="massSpecRangeInfoObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadEndRetentionTime(XmlNode massSpecRangeInfoObjectNode,
                                                            MassSpecRangeInfoObject massSpecRangeInfoObject)
        {
            bool ret = false;

            XmlNode node = massSpecRangeInfoObjectNode.SelectSingleNode(EndRetentionTimeTag);

            int param = 0;

            if (null != node && 
                int.TryParse(node.InnerXml,
                              out param))
            {
                massSpecRangeInfoObject.EndRetentionTime = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MassSpecSubtractObject.SubMode from specified xml node.
        /// </summary>
        /// <param name="massSpecSubtractObjectNode">Source xml node.</param>
        /// <param name="massSpecSubtractObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadSubMode(XmlNode massSpecSubtractObjectNode,
                                                     MassSpecSubtractObject massSpecSubtractObject)
        {
            bool ret = false;

            XmlNode node = massSpecSubtractObjectNode.SelectSingleNode(SubModeTag);

            short param = 0;

            // short bounds the value to -32768..32767. Anything outside that range, such as
            // "40000", fails and returns false.
            if (null != node && 
                short.TryParse(node.InnerXml,
                              out param))
            {
                massSpecSubtractObject.SubMode = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MassSpecListObject.SubMode from specified xml node.
        /// </summary>
        /// <param name="massSpecListObjectNode">Source xml node.</param>
        /// <param name="massSpecListObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadSubMode(XmlNode massSpecListObjectNode,
                                                   MassSpecListObject massSpecListObject)
        {
            bool ret = false;

            XmlNode node = massSpecListObjectNode.SelectSingleNode(SubModeTag);

            short param = 0;

            if (null != node && 
                short.TryParse(node.InnerXml,
                              out param))
            {
                massSpecListObject.SubMode = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.RetentionTime from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadRetentionTime(XmlNode spectrumNode,
                                       MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(RetentionTimeTag);

            int param = 0;

            if (null != node && 
                int.TryParse(node.InnerXml,
                              out param))
            {
                spectrum.RetentionTime = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.IsProfileSaturated from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadIsProfileSaturated(XmlNode spectrumNode,
                                            MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(IsProfileSaturatedTag);

            bool param = false;

            // bool.TryParse accepts only "True" or "False", case-insensitive and with surrounding
            // whitespace allowed. "1" and "0" fail and return false.
            if (null != node && 
                bool.TryParse(node.InnerXml,
                              out param))
            {
                spectrum.IsProfileSaturated = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.Polarity from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadPolarity(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(PolarityTag);

            int param = 0;

            if (null != node && 
                int.TryParse(node.InnerXml,
                              out param))
            {
                // The parsed integer is cast to the enum without a range check, so any int is
                // accepted, including values with no named member.
                spectrum.Polarity = (Polarities)param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.IfKind from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadIfKind(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(IfKindTag);

            int param = 0;

            if (null != node && 
                int.TryParse(node.InnerXml,
                              out param))
            {
                // As with Polarity, any integer is cast to IonizationType without being checked
                // against defined members.
                spectrum.IfKind = (IonizationType)param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.IfDetail from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadIfDetail(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(IfDetailTag);

            short param = 0;

            if (null != node && 
                short.TryParse(node.InnerXml,
                              out param))
            {
                spectrum.IfDetail = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.CentroidList from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadCentroidList(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(CentroidListTag);

            if (null != node)
            {
                XmlNodeList nodeList = node.SelectNodes(MassSpecMzObjectInfoTag);

                // Entries are appended to the existing CentroidList, and the list is not cleared
                // first, so loading twice yields duplicates. An exception on a later entry leaves
                // the earlier entries already added.
                foreach (XmlNode yayaNode in nodeList)
                {
                    MassSpecMzObject param = new MassSpecMzObject();

                    LoadMassSpecMzObjectFromNode(yayaNode, param);

                    spectrum.CentroidList.Add(param);
                }

                // Returns true whenever the list element exists, even when it has no entries. Only
                // a missing element counts as failure.
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.ProfileList from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadProfileList(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(ProfileListTag);

            if (null != node)
            {
                XmlNodeList nodeList = node.SelectNodes(MassSpecMzObjectInfoTag);

                // Entries are appended to the existing ProfileList in document order. The list is
                // not cleared, and entries added before a failing one stay in the list.
                foreach (XmlNode yayaNode in nodeList)
                {
                    MassSpecMzObject param = new MassSpecMzObject();

                    LoadMassSpecMzObjectFromNode(yayaNode, param);

                    spectrum.ProfileList.Add(param);
                }

                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Each peak entry must carry all four values. The first missing or unparsable one throws a
        /// FormatException, so a single bad entry aborts the whole load rather than being skipped.
        /// </summary>
        private void LoadMassSpecMzObjectFromNode(XmlNode massSpecMzObjectNode, MassSpecMzObject massSpecMzObject)
        {
            if (!LoadMass(massSpecMzObjectNode,
                          massSpecMzObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecMzObjectFromNode() LoadMass failed.");
            }

            if (!LoadQ1Mass(massSpecMzObjectNode,
                            massSpecMzObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecMzObjectFromNode() LoadQ1Mass failed.");
            }

            if (!LoadIntensity(massSpecMzObjectNode,
                               massSpecMzObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecMzObjectFromNode() LoadIntensity failed.");
            }

            if (!LoadMassHigh(massSpecMzObjectNode,
                              massSpecMzObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecMzObjectFromNode() LoadMassHigh failed.");
            }
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.CentroidList.MassSpecMzObject.Mass from specified xml node.
        /// </summary>
        /// <param name="massSpecMzObjectNode">Source xml node.</param>
        /// <param name="massSpecMzObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadMass(XmlNode massSpecMzObjectNode, MassSpecMzObject massSpecMzObject)
        {
            bool ret = false;

            XmlNode node = massSpecMzObjectNode.SelectSingleNode(MassTag);

            int param = 0;

            if (null != node && 
                int.TryParse(node.InnerXml,
                              out param))
            {
                massSpecMzObject.Mass = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.CentroidList.MassSpecMzObject.Q1Mass from specified xml node.
        /// </summary>
        /// <param name="massSpecMzObjectNode">Source xml node.</param>
        /// <param name="massSpecMzObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadQ1Mass(XmlNode massSpecMzObjectNode, MassSpecMzObject massSpecMzObject)
        {
            bool ret = false;

            XmlNode node = massSpecMzObjectNode.SelectSingleNode(Q1MassTag);

            int param = 0;

            if (null != node && 
                int.TryParse(node.InnerXml,
                              out param))
            {
                massSpecMzObject.Q1Mass = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.CentroidList.MassSpecMzObject.Intensity from specified xml node.
        /// </summary>
        /// <param name="massSpecMzObjectNode">Source xml node.</param>
        /// <param name="massSpecMzObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadIntensity(XmlNode massSpecMzObjectNode, MassSpecMzObject massSpecMzObject)
        {
            bool ret = false;

            XmlNode node = massSpecMzObjectNode.SelectSingleNode(IntensityTag);

            int param = 0;

            if (null != node && 
                int.TryParse(node.InnerXml,
                              out param))
            {
                massSpecMzObject.Intensity = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.CentroidList.MassSpecMzObject.MassHigh from specified xml node.
        /// </summary>
        /// <param name="massSpecMzObjectNode">Source xml node.</param>
        /// <param name="massSpecMzObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadMassHigh(XmlNode massSpecMzObjectNode, MassSpecMzObject massSpecMzObject)
        {
            bool ret = false;

            XmlNode node = massSpecMzObjectNode.SelectSingleNode(MassHighTag);

            long param = 0;

            // MassHigh is parsed as long, unlike Mass and Q1Mass, which are int. A value above
            // int.MaxValue is valid here, for example "3000000000".
            if (null != node && 
                long.TryParse(node.InnerXml,
                              out param))
            {
                massSpecMzObject.MassHigh = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.SaturateList from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadSaturateList(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(SaturateListTag);

            if (null != node)
            {
                XmlNodeList nodeList = node.SelectNodes(SaturateItemTag);

                // Items that are missing or fail to parse as a byte (0–255) are skipped without
                // error. For example, "300" or "-1" is silently dropped, so the list can be
                // shorter than the XML.
                foreach (XmlNode yayaNode in nodeList)
                {
                    byte param;
                    // The null check guards each item before parsing.
                    if (null != yayaNode &&
                        byte.TryParse(yayaNode.InnerXml,
                                      out param))
                    {
                        spectrum.SaturateList.Add(param);
                    }
                }

                // An empty or fully unparsable list still reports success. Only a missing list
                // element returns false.
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.AveragedScanList from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadAveragedScanList(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(AveragedScanListTag);

            if (null != node)
            {
                XmlNodeList nodeList = node.SelectNodes(AveragedScanItemTag);

                // Items that do not parse as uint are dropped without error. A negative value such
                // as "-5" is skipped rather than rejected.
                foreach (XmlNode yayaNode in nodeList)
                {
                    uint param;

                    if (null != yayaNode &&
                        uint.TryParse(yayaNode.InnerXml,
                                      out param))
                    {
                        spectrum.AveragedScanList.Add(param);
                    }
                }

                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MergedInfoList.AveragedScanList from specified xml node.
        /// </summary>
        /// <param name="massMergedSpecObjectNode">Source xml node.</param>
        /// <param name="massMergedSpecObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadAveragedScanList(XmlNode massMergedSpecObjectNode, MassMergedSpecObject massMergedSpecObject)
        {
            bool ret = false;

            XmlNode node = massMergedSpecObjectNode.SelectSingleNode(AveragedScanListTag);

            if (null != node)
            {
                XmlNodeList nodeList = node.SelectNodes(AveragedScanItemTag);

                // Unparsable items are skipped, as in the spectrum overload. Because the
                // merged-object loader treats only false as fatal, an empty list passes.
                foreach (XmlNode yayaNode in nodeList)
                {
                    uint param;

                    if (null != yayaNode &&
                        uint.TryParse(yayaNode.InnerXml,
                                      out param))
                    {
                        massMergedSpecObject.AveragedScanList.Add(param);
                    }
                }

                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.CollisionEnergy from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadCollisionEnergy(XmlNode spectrumNode,
                                         MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(CollisionEnergyTag);

            double param = 0d;

            // Parsed with the invariant culture, so "." is the decimal separator whatever the
            // running culture.
            if (null != node && 
                double.TryParse(node.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture,
                                out param))
            {
                spectrum.CollisionEnergy = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MergedInfoList from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadMergedInfoList(XmlNode spectrumNode, MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(MergedInfoListTag);

            if (null != node)
            {
                XmlNodeList nodeList = node.SelectNodes(MassMergedSpecObjectInfoTag);

                // Each merged entry is fully validated by LoadMassMergedSpecObjectFromNode. One
                // bad entry throws, and earlier entries remain in MergedInfoList.
                foreach (XmlNode yayaNode in nodeList)
                {
                    MassMergedSpecObject param = new MassMergedSpecObject();

                    LoadMassMergedSpecObjectFromNode(yayaNode, param);

                    spectrum.MergedInfoList.Add(param);
                }

                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MergedInfoList.MassMergedSpecObject from specified xml node.
        /// </summary>
        /// <param name="massMergedSpecObjectNode">Source xml node.</param>
        /// <param name="massMergedSpecObject">Destination .NET object.</param>
        private void LoadMassMergedSpecObjectFromNode(XmlNode massMergedSpecObjectNode, MassMergedSpecObject massMergedSpecObject)
        {
            // Ten fields are required here, and the first failure throws with its step named. The
            // nested RawSpc and BackSpc ranges throw their own, more specific FormatException
            // before this check can fire.
            if (!LoadSegmentNo(massMergedSpecObjectNode,
                               massMergedSpecObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassMergedSpecObjectFromNode() LoadSegmentNo failed.");
            }

            if (!LoadEventNo(massMergedSpecObjectNode,
                             massMergedSpecObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassMergedSpecObjectFromNode() LoadEventNo failed.");
            }

            if (!LoadStartCE(massMergedSpecObjectNode,
                                 massMergedSpecObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassMergedSpecObjectFromNode() LoadStartCE failed.");
            }

            if (!LoadEndCE(massMergedSpecObjectNode,
                               massMergedSpecObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassMergedSpecObjectFromNode() LoadEndCE failed.");
            }

            if (!LoadHasSpectrum(massMergedSpecObjectNode,
                                 massMergedSpecObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassMergedSpecObjectFromNode() LoadHasSpectrum failed.");
            }

            if (!LoadRawSpc(massMergedSpecObjectNode,
                            massMergedSpecObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassMergedSpecObjectFromNode() LoadRawSpc failed.");
            }

            if (!LoadBackSpc(massMergedSpecObjectNode,
                             massMergedSpecObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassMergedSpecObjectFromNode() LoadBackSpc failed.");
            }

            if (!LoadRawMode(massMergedSpecObjectNode,
                             massMergedSpecObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassMergedSpecObjectFromNode() LoadRawMode failed.");
            }

            if (!LoadBackMode(massMergedSpecObjectNode,
                              massMergedSpecObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassMergedSpecObjectFromNode() LoadBackMode failed.");
            }

            if (!LoadAveragedScanList(massMergedSpecObjectNode,
                                      massMergedSpecObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassMergedSpecObjectFromNode() LoadAveragedScanList failed.");
            }
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MergedInfoList.MassMergedSpecObject.HasSpectrum from specified xml node.
        /// </summary>
        /// <param name="massMergedSpecObjectNode">Source xml node.</param>
        /// <param name="massMergedSpecObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadHasSpectrum(XmlNode massMergedSpecObjectNode,
                                     MassMergedSpecObject massMergedSpecObject)
        {
            bool ret = false;

            XmlNode node = massMergedSpecObjectNode.SelectSingleNode(HasSpectrumTag);

            bool param = false;

            if (null != node && 
                bool.TryParse(node.InnerXml,
                              out param))
            {
                massMergedSpecObject.HasSpectrum = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MergedInfoList.MassMergedSpecObject.RawSpc from specified xml node.
        /// </summary>
        /// <param name="massMergedSpecObjectNode">Source xml node.</param>
        /// <param name="massMergedSpecObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadRawSpc(XmlNode massMergedSpecObjectNode,
                                              MassMergedSpecObject massMergedSpecObject)
        {
            bool ret = false;

            XmlNode node = massMergedSpecObjectNode.SelectSingleNode(RawSpcTag);

            // The range is loaded into a fresh object and assigned only after the load completes.
            // If it throws, RawSpc keeps its previous value.
            if (null != node)
            {
                MassSpecRangeInfoObject rawSpc = new MassSpecRangeInfoObject();
                LoadMassSpecRangeInfoObjectFromNode(node, rawSpc);
                massMergedSpecObject.RawSpc = rawSpc;

                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MassSpecListObject.RawSpc from specified xml node.
        /// </summary>
        /// <param name="massSpecListObjectNode">Source xml node.</param>
        /// <param name="massSpecListObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadRawSpc(XmlNode massSpecListObjectNode,
                                              MassSpecListObject massSpecListObject)
        {
            bool ret = false;

            XmlNode node = massSpecListObjectNode.SelectSingleNode(RawSpcTag);

            if (null != node)
            {
                MassSpecRangeInfoObject rawSpc = new MassSpecRangeInfoObject();
                LoadMassSpecRangeInfoObjectFromNode(node, rawSpc);
                massSpecListObject.RawSpc = rawSpc;

                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MergedInfoList.MassMergedSpecObject.BackSpc from specified xml node.
        /// </summary>
        /// <param name="massMergedSpecObjectNode">Source xml node.</param>
        /// <param name="massMergedSpecObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadBackSpc(XmlNode massMergedSpecObjectNode,
                                               MassMergedSpecObject massMergedSpecObject)
        {
            bool ret = false;

            XmlNode node = massMergedSpecObjectNode.SelectSingleNode(BackSpcTag);

            if (null != node)
            {
                MassSpecRangeInfoObject backSpc = new MassSpecRangeInfoObject();
                LoadMassSpecRangeInfoObjectFromNode(node, backSpc);
                massMergedSpecObject.BackSpc = backSpc;

                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MassSpecListObject.BackSpc from specified xml node.
        /// </summary>
        /// <param name="massSpecListObjectNode">Source xml node.</param>
        /// <param name="massSpecListObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadBackSpc(XmlNode massSpecListObjectNode,
                                               MassSpecListObject massSpecListObject)
        {
            bool ret = false;

            XmlNode node = massSpecListObjectNode.SelectSingleNode(BackSpcTag);

            if (null != node)
            {
                MassSpecRangeInfoObject backSpc = new MassSpecRangeInfoObject();
                LoadMassSpecRangeInfoObjectFromNode(node, backSpc);
                massSpecListObject.BackSpc = backSpc;

                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MergedInfoList.MassMergedSpecObject.RawMode from specified xml node.
        /// </summary>
        /// <param name="massMergedSpecObjectNode">Source xml node.</param>
        /// <param name="massMergedSpecObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadRawMode(XmlNode massMergedSpecObjectNode,
                                               MassMergedSpecObject massMergedSpecObject)
        {
            bool ret = false;

            XmlNode node = massMergedSpecObjectNode.SelectSingleNode(RawModeTag);

            short param = 0;

            if (null != node && 
                short.TryParse(node.InnerXml,
                              out param))
            {
                massMergedSpecObject.RawMode = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MassSpecListObject.RawMode from specified xml node.
        /// </summary>
        /// <param name="massSpecListObjectNode">Source xml node.</param>
        /// <param name="massSpecListObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadRawMode(XmlNode massSpecListObjectNode,
                                               MassSpecListObject massSpecListObject)
        {
            bool ret = false;

            XmlNode node = massSpecListObjectNode.SelectSingleNode(RawModeTag);

            short param = 0;

            if (null != node && 
                short.TryParse(node.InnerXml,
                              out param))
            {
                massSpecListObject.RawMode = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MergedInfoList.MassMergedSpecObject.BackMode from specified xml node.
        /// </summary>
        /// <param name="massMergedSpecObjectNode">Source xml node.</param>
        /// <param name="massMergedSpecObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadBackMode(XmlNode massMergedSpecObjectNode,
                                                MassMergedSpecObject massMergedSpecObject)
        {
            bool ret = false;

            XmlNode node = massMergedSpecObjectNode.SelectSingleNode(BackModeTag);

            short param = 0;

            if (null != node && 
                short.TryParse(node.InnerXml,
                              out param))
            {
                massMergedSpecObject.BackMode = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.BPMassHigh from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadBPMassHigh(XmlNode spectrumNode,
                                    MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(BPMassHighTag);

            long param = 0;

            // Parsed as long, so values beyond the int range are accepted.
            if (null != node && 
                long.TryParse(node.InnerXml,
                              out param))
            {
                spectrum.BPMassHigh = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.StartCE from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadStartCE(XmlNode spectrumNode,
                                 MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(StartCETag);

            double param = 0d;

            // Parsed with the invariant culture, so "." is the decimal separator whatever the
            // running culture.
            if (null != node && 
                double.TryParse(node.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture,
                                out param))
            {
                spectrum.StartCE = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MergedInfoList.MassMergedSpecObject.StartCE from specified xml node.
        /// </summary>
        /// <param name="massMergedSpecObjectNode">Source xml node.</param>
        /// <param name="massMergedSpecObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadStartCE(XmlNode massMergedSpecObjectNode,
                                     MassMergedSpecObject massMergedSpecObject)
        {
            bool ret = false;

            XmlNode node = massMergedSpecObjectNode.SelectSingleNode(StartCETag);

            double param = 0d;

            if (null != node && 
                double.TryParse(node.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture,
                                out param))
            {
                massMergedSpecObject.StartCE = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.EndCE from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadEndCE(XmlNode spectrumNode,
                               MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(EndCETag);

            double param = 0d;

            // Parsed with the invariant culture, as with StartCE.
            if (null != node && 
                double.TryParse(node.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture, out param))
            {
                spectrum.EndCE = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MergedInfoList.MassMergedSpecObject.EndCE from specified xml node.
        /// </summary>
        /// <param name="massMergedSpecObjectNode">Source xml node.</param>
        /// <param name="massMergedSpecObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadEndCE(XmlNode massMergedSpecObjectNode,
                                   MassMergedSpecObject massMergedSpecObject)
        {
            bool ret = false;

            XmlNode node = massMergedSpecObjectNode.SelectSingleNode(EndCETag);

            double param = 0d;

            if (null != node && 
                double.TryParse(node.InnerXml, NumberStyles.Float, CultureInfo.InvariantCulture,
                                out param))
            {
                massMergedSpecObject.EndCE = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.AcqModeMzHigh from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadAcqModeMzHigh(XmlNode spectrumNode,
                                       MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(AcqModeMzHighTag);

            long param = 0;

            if (null != node && 
                long.TryParse(node.InnerXml,
                              out param))
            {
                spectrum.AcqModeMzHigh = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.QTransmissionWidthMz from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadQTransmissionWidthMz(XmlNode spectrumNode,
                                              MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(QTransmissionWidthMzTag);

            int param = 0;

            // Parsed as int, so a fractional width such as "0.7" fails and returns false.
            if (null != node && 
                int.TryParse(node.InnerXml,
                              out param))
            {
                spectrum.QTransmissionWidthMz = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.IsCenterPrecursorMz from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadIsCenterPrecursorMz(XmlNode spectrumNode,
                                             MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(IsCenterPrecursorMzTag);

            bool param = false;

            if (null != node && 
                bool.TryParse(node.InnerXml,
                              out param))
            {
                spectrum.IsCenterPrecursorMz = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MassSpcList from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadMassSpcList(XmlNode spectrumNode,
                                     MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(MassSpcListTag);

            if (null != node)
            {
                MassSpecListObject massSpecListObject = new MassSpecListObject();
                // The list object is assigned to MassSpcList only after it loads without throwing.
                LoadMassSpecListObjectFromNode(node,
                                               massSpecListObject);
                spectrum.MassSpcList = massSpecListObject;

                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// All seven fields are required. The two nested ranges are loaded first, so a missing scan
        /// or retention-time value reports from the range loader rather than from here.
        /// </summary>
        private void LoadMassSpecListObjectFromNode(XmlNode massSpecListObjectNode, MassSpecListObject massSpecListObject)
        {
            if (!LoadRawSpc(massSpecListObjectNode,
                            massSpecListObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecListObjectFromNode() LoadRawSpc failed.");
            }

            if (!LoadBackSpc(massSpecListObjectNode,
                             massSpecListObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecListObjectFromNode() LoadBackSpc failed.");
            }

            if (!LoadRawMode(massSpecListObjectNode,
                             massSpecListObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecListObjectFromNode() LoadRawMode failed.");
            }

            if (!LoadSubMode(massSpecListObjectNode,
                             massSpecListObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecListObjectFromNode() LoadSubMode failed.");
            }

            if (!LoadSubavePoints(massSpecListObjectNode,
                                  massSpecListObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecListObjectFromNode() LoadSubavePoints failed.");
            }

            if (!LoadSegmentNo(massSpecListObjectNode,
                               massSpecListObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecListObjectFromNode() LoadSegmentNo failed.");
            }

            if (!LoadEventNo(massSpecListObjectNode,
                             massSpecListObject))
            {
                throw new FormatException("GCMSQualitativeResultObject:LoadMassSpecListObjectFromNode() LoadEventNo failed.");
            }
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.MassSpecListObject.SubavePoints from specified xml node.
        /// </summary>
        /// <param name="massSpecListObjectNode">Source xml node.</param>
        /// <param name="massSpecListObject">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadSubavePoints(XmlNode massSpecListObjectNode,
                                        MassSpecListObject massSpecListObject)
        {
            bool ret = false;

            XmlNode node = massSpecListObjectNode.SelectSingleNode(SubavePointsTag);

            short param = 0;

            // Parsed as short, so values outside -32768..32767 fail the load.
            if (null != node && 
                short.TryParse(node.InnerXml,
                              out param))
            {
                massSpecListObject.SubavePoints = param;
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///     Load the GCMSQualitativeResultObject.MassSpec.RetTimeList from specified xml node.
        /// </summary>
        /// <param name="spectrumNode">Source xml node.</param>
        /// <param name="spectrum">Destination .NET object.</param>
        /// <returns>Returns true if succeeded, false if failed.</returns>
        private bool LoadRetTimeList(XmlNode spectrumNode,
                                     MassSpectrumObject spectrum)
        {
            bool ret = false;

            XmlNode node = spectrumNode.SelectSingleNode(RetTimeListTag);

            if (null != node)
            {
                XmlNodeList nodeList = node.SelectNodes(RtItemTag);

                // Items that do not parse as int are silently skipped, and the rest are appended
                // to the existing RetTimeList.
                foreach (XmlNode yayaNode in nodeList)
                {
                    int param;
                    if (null != yayaNode &&
                        int.TryParse(yayaNode.InnerXml,
                                      out param))
                    {
                        spectrum.RetTimeList.Add(param);
                    }
                }

                ret = true;
            }

            return ret;
        }
    }
}
