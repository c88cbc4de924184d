/*
 * Writes one mass spectrum and every object nested inside it as XML elements through
 * ProjectWriter. GetSpectrumData is the entry point, and each private helper writes one nested
 * object. Each helper opens its own wrapping element, writes that object's fields as child
 * elements and closes the element again. Helpers are called from within an element that is still
 * open, so their output nests inside it, and the output follows the order of the calls. Numbers
 * are formatted with the invariant culture, some values are cast to int first, and the two
 * compound text fields are passed through EscapeTextForXML.
 */
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.Insight.Utilities;
using Calvetix.LabSolutions.IO.Insight.Utilities.Extensions;
namespace Calvetix.LabSolutions.IO.Insight
{
    /// <summary>
    /// InsightObject Class
    /// </summary>
    public partial class InsightObject : InsightStorage
    {
        /// <summary>
        /// Get Spectrum Data.
        /// </summary>
        /// <param name="spectrum">MassSpectrumObject.</param>
        private void GetSpectrumData(MassSpectrumObject spectrum)
        {
            // Opens the spectrum element that the last WriteEndElement of this method closes.
            // Every start written between them must be matched by an end before that point,
            // otherwise later fields would nest at the wrong depth.
            ProjectWriter.WriteStartElement(SpectrumTag);
            // InvariantCulture keeps the text the same on every machine. For example, a value of
            // 1.5 is written as "1.5" and never as "1,5" under a culture that uses a decimal
            // comma.
            ProjectWriter.WriteElementString(SpecTypeTag, spectrum.SpecType.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(MassStepTag, spectrum.MassStep.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(DDAGenerationTag, spectrum.DDAGeneration.ToString(System.Globalization.CultureInfo.InvariantCulture));

            ProjectWriter.WriteElementString(SegmentNoTag, spectrum.SegmentNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(EventNoTag, spectrum.EventNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // The wrapper is written even when PrecursorMzList is empty, so an empty list still
            // produces a PrecursorMzList element with no children. Each m/z becomes one MzItem
            // child.
            ProjectWriter.WriteStartElement(PrecursorMzListTag);
            foreach (var precursorMz in spectrum.PrecursorMzList)
            {
                ProjectWriter.WriteElementString(MzItemTag, precursorMz.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            // Closes PrecursorMzList before ScanNo is written, so ScanNo and the scalars after it
            // are siblings of the list rather than items inside it.
            ProjectWriter.WriteEndElement();
            ProjectWriter.WriteElementString(ScanNoTag, spectrum.ScanNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(RawStartTag, spectrum.RawStart.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(RawEndTag, spectrum.RawEnd.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(BackScanTag, spectrum.BackScan.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(BackStartTag, spectrum.BackStart.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(BackEndTag, spectrum.BackEnd.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(BPMassTag, spectrum.BPMass.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(BPIntTag, spectrum.BPInt.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(ProfileMaxIntTag, spectrum.ProfileMaxInt.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(TotalIntTag, spectrum.TotalInt.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(PeakOffsetTag, spectrum.PeakOffset.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(IsCompensateTag, spectrum.IsCompensate.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(PrecursorChargeStateTag, spectrum.PrecursorChargeState.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(PrecursorScanNoTag, spectrum.PrecursorScanNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(EventExecNoTag, spectrum.EventExecNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(EventModeTag, spectrum.EventMode.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(AcqModeMzTag, spectrum.AcqModeMz.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // Casting to int writes the underlying number instead of a member name, so the stored
            // text does not change if the member is renamed.
            ProjectWriter.WriteElementString(AnalysisModeTag, ((int)spectrum.AnalysisMode).ToString(System.Globalization.CultureInfo.InvariantCulture));

            // Each subtract entry is written by GetMassSpecSubtractObjectInfo, which opens and
            // closes its own element, so SubtractInfo holds one child per entry.
            ProjectWriter.WriteStartElement(SubtractInfoTag);

            foreach (var subtractInfo in spectrum.SubtractInfo)
            {
                GetMassSpecSubtractObjectInfo(subtractInfo);
            }

            ProjectWriter.WriteEndElement();

            ProjectWriter.WriteElementString(RetentionTimeTag, spectrum.RetentionTime.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(IsProfileSaturatedTag, spectrum.IsProfileSaturated.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // Polarity and IfKind are cast to int for the same reason as AnalysisMode, while
            // IfDetail on the next line uses its own ToString.
            ProjectWriter.WriteElementString(PolarityTag, ((int)spectrum.Polarity).ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(IfKindTag, ((int)spectrum.IfKind).ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(IfDetailTag, spectrum.IfDetail.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // CentroidList and ProfileList use the same per-item helper, so their items have
            // identical layout. Only the wrapper element tells the two lists apart.
            ProjectWriter.WriteStartElement(CentroidListTag);
            foreach (var massSpecMzObject in spectrum.CentroidList)
            {
                GetMassSpecMzObjectInfo(massSpecMzObject);
            }

            ProjectWriter.WriteEndElement();
            ProjectWriter.WriteStartElement(ProfileListTag);
            foreach (var massSpecMzObject in spectrum.ProfileList)
            {
                GetMassSpecMzObjectInfo(massSpecMzObject);
            }

            ProjectWriter.WriteEndElement();
            // Saturate entries and averaged-scan entries are written as single text elements, one
            // per item, with no per-item wrapper.
            ProjectWriter.WriteStartElement(SaturateListTag);
            foreach (var saturateListObjectInfo in spectrum.SaturateList)
            {
                ProjectWriter.WriteElementString(SaturateItemTag, saturateListObjectInfo.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            ProjectWriter.WriteEndElement();

            ProjectWriter.WriteStartElement(AveragedScanListTag);
            foreach (var averagedScanItem in spectrum.AveragedScanList)
            {
                ProjectWriter.WriteElementString(AveragedScanItemTag, averagedScanItem.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            ProjectWriter.WriteEndElement();
            ProjectWriter.WriteElementString(CollisionEnergyTag, spectrum.CollisionEnergy.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // Each merged entry goes through GetMassMergedSpecObjectInfo, which also writes its
            // own AveragedScanList nested inside the merged element.
            ProjectWriter.WriteStartElement(MergedInfoListTag);
            foreach (var massMergedSpecObject in spectrum.MergedInfoList)
            {
                GetMassMergedSpecObjectInfo(massMergedSpecObject);
            }

            ProjectWriter.WriteEndElement();
            ProjectWriter.WriteElementString(BPMassHighTag, spectrum.BPMassHigh.ToString(System.Globalization.CultureInfo.InvariantCulture));

            ProjectWriter.WriteElementString(StartCETag, spectrum.StartCE.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(EndCETag, spectrum.EndCE.ToString(System.Globalization.CultureInfo.InvariantCulture));

            ProjectWriter.WriteElementString(AcqModeMzHighTag, spectrum.AcqModeMzHigh.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(QTransmissionWidthMzTag, spectrum.QTransmissionWidthMz.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(IsCenterPrecursorMzTag, spectrum.IsCenterPrecursorMz.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // MassSpcList is a single object rather than a collection, so no loop or wrapper is
            // written here. The helper writes the MassSpcList element itself, and it reads RawSpc
            // directly, so MassSpcList must not be null.
            GetMassSpecListObjectInfo(spectrum.MassSpcList);
            // RetTimeList and LoopTimeList follow the same wrapper-plus-items pattern as
            // PrecursorMzList and are also written when empty.
            ProjectWriter.WriteStartElement(RetTimeListTag);
            foreach (var item in spectrum.RetTimeList)
            {
                ProjectWriter.WriteElementString(RtItemTag, item.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            ProjectWriter.WriteEndElement();
            ProjectWriter.WriteStartElement(LoopTimeListTag);
            foreach (var item in spectrum.LoopTimeList)
            {
                ProjectWriter.WriteElementString(LoopTimeItemTag, item.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            ProjectWriter.WriteEndElement();
            // MassHitList is a single object written by its helper, which supplies its own
            // MassHitList element and reads its fields directly, so it must not be null.
            GetMassHitListObjectInfo(spectrum.MassHitList);

            // Closes the spectrum element opened at the top of the method. A caller that writes a
            // list of spectra gets one complete element per call.
            ProjectWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes one subtraction entry in this order: CalcFlag, the nested library subtract
        /// element, the background range under the BackInfo tag, and SubMode.
        /// </summary>
        private void GetMassSpecSubtractObjectInfo(MassSpecSubtractObject massSpecMz)
        {
            ProjectWriter.WriteStartElement(MassSpecSubtractObjectInfoTag);
            ProjectWriter.WriteElementString(CalcFlagTag, massSpecMz.CalcFlag.ToString(System.Globalization.CultureInfo.InvariantCulture));
            GetMassSpecLibrarySubtractObjectInfo(massSpecMz.LibrarySubtract);
            GetMassSpecRangeInfoObject(massSpecMz.BackInfo, BackInfoTag);
            ProjectWriter.WriteElementString(SubModeTag, massSpecMz.SubMode.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteEndElement();
        }

        /// <summary>
        /// The tag parameter lets one six-field layout be written under different element names.
        /// Callers in this class pass BackInfo, RawSpc and BackSpc. The six fields are the top,
        /// start and end scan, followed by the matching top, start and end retention times.
        /// </summary>
        private void GetMassSpecRangeInfoObject(MassSpecRangeInfoObject massSpecRangeInfo, string tag)
        {
            ProjectWriter.WriteStartElement(tag);
            ProjectWriter.WriteElementString(TopScanTag, massSpecRangeInfo.TopScan.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(StartScanTag, massSpecRangeInfo.StartScan.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(EndScanTag, massSpecRangeInfo.EndScan.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(TopRetentionTimeTag, massSpecRangeInfo.TopRetentionTime.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(StartRetentionTimeTag, massSpecRangeInfo.StartRetentionTime.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(EndRetentionTimeTag, massSpecRangeInfo.EndRetentionTime.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes the library subtract fields inside their own element. Six values are formatted
        /// with the invariant culture and two are text.
        /// </summary>
        private void GetMassSpecLibrarySubtractObjectInfo(MassSpecLibrarySubtractObject massSpecLibrarySubtract)
        {
            ProjectWriter.WriteStartElement(MassSpecLibrarySubtractObjectInfoTag);
            ProjectWriter.WriteElementString(ClassFlagTag, massSpecLibrarySubtract.ClassFlag.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(CasNoTag, massSpecLibrarySubtract.CasNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(MolwTag, massSpecLibrarySubtract.Molw.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(BasePeakTag, massSpecLibrarySubtract.BasePeak.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(RtIndexTag, massSpecLibrarySubtract.RtIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(LibTypeTag, massSpecLibrarySubtract.LibType.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // CompForm and CompName are the only values in this class written through
            // EscapeTextForXML instead of ToString. Whatever that extension returns is the text
            // given to the writer.
            ProjectWriter.WriteElementString(CompFormTag, massSpecLibrarySubtract.CompForm.EscapeTextForXML());
            ProjectWriter.WriteElementString(CompNameTag, massSpecLibrarySubtract.CompName.EscapeTextForXML());

            ProjectWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes one peak point: Mass, Q1Mass, Intensity and MassHigh. This layout is shared by
        /// both the centroid and profile lists.
        /// </summary>
        private void GetMassSpecMzObjectInfo(MassSpecMzObject massSpecMz)
        {
            ProjectWriter.WriteStartElement(MassSpecMzObjectInfoTag);
            ProjectWriter.WriteElementString(MassTag, massSpecMz.Mass.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(Q1MassTag, massSpecMz.Q1Mass.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(IntensityTag, massSpecMz.Intensity.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(MassHighTag, massSpecMz.MassHigh.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteEndElement();
        }

        /// <summary>
        /// Reuses the SegmentNo, EventNo, StartCE and EndCE tag names from the spectrum level. The
        /// enclosing MassMergedSpecObjectInfo element is what distinguishes these values from the
        /// spectrum's own.
        /// </summary>
        private void GetMassMergedSpecObjectInfo(MassMergedSpecObject massMergedSpec)
        {
            ProjectWriter.WriteStartElement(MassMergedSpecObjectInfoTag);
            ProjectWriter.WriteElementString(SegmentNoTag, massMergedSpec.SegmentNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(EventNoTag, massMergedSpec.EventNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(StartCETag, massMergedSpec.StartCE.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(EndCETag, massMergedSpec.EndCE.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(HasSpectrumTag, massMergedSpec.HasSpectrum.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // RawSpc and BackSpc are written with the shared range helper, giving the same
            // six-field layout used under BackInfo.
            GetMassSpecRangeInfoObject(massMergedSpec.RawSpc, RawSpcTag);
            GetMassSpecRangeInfoObject(massMergedSpec.BackSpc, BackSpcTag);
            ProjectWriter.WriteElementString(RawModeTag, massMergedSpec.RawMode.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(BackModeTag, massMergedSpec.BackMode.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // Opens an AveragedScanList nested inside the merged element. It uses the same tag
            // names as the spectrum-level list but is a separate list.
            ProjectWriter.WriteStartElement(AveragedScanListTag);
            foreach (var item in massMergedSpec.AveragedScanList)
            {
                ProjectWriter.WriteElementString(AveragedScanItemTag, item.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            // Closes the nested AveragedScanList. The next WriteEndElement then closes
            // MassMergedSpecObjectInfo, so the two ends must stay in this order.
            ProjectWriter.WriteEndElement();

            ProjectWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes the MassSpcList element: two ranges through the shared helper, then RawMode,
        /// SubMode, SubavePoints, SegmentNo and EventNo.
        /// </summary>
        private void GetMassSpecListObjectInfo(MassSpecListObject massSpecListObject)
        {
            ProjectWriter.WriteStartElement(MassSpcListTag);
            GetMassSpecRangeInfoObject(massSpecListObject.RawSpc, RawSpcTag);
            GetMassSpecRangeInfoObject(massSpecListObject.BackSpc, BackSpcTag);
            ProjectWriter.WriteElementString(RawModeTag, massSpecListObject.RawMode.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(SubModeTag, massSpecListObject.SubMode.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(SubavePointsTag, massSpecListObject.SubavePoints.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(SegmentNoTag, massSpecListObject.SegmentNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(EventNoTag, massSpecListObject.EventNo.ToString(System.Globalization.CultureInfo.InvariantCulture));

            ProjectWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes HitMax, TargetHitNo and RetIndex, then an SiList wrapper with one item per entry.
        /// The wrapper is present even when there are no entries.
        /// </summary>
        private void GetMassHitListObjectInfo(MassHitListObject massHitListObject)
        {
            ProjectWriter.WriteStartElement(MassHitListTag);
            ProjectWriter.WriteElementString(HitMaxTag, massHitListObject.HitMax.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(TargetHitNoTag, massHitListObject.TargetHitNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(RetIndexTag, massHitListObject.RetIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteStartElement(SiListTag);
            foreach (var massSiList in massHitListObject.SiList)
            {
                GetSiListItem(massSiList);
            }

            // Closes SiList. The following end closes MassHitList, so the hit-list element ends
            // after its entries.
            ProjectWriter.WriteEndElement();

            ProjectWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes one hit-list entry with EntryNo, LibNo and Si, each formatted with the invariant
        /// culture.
        /// </summary>
        private void GetSiListItem(MassSiList massSiList)
        {
            ProjectWriter.WriteStartElement(SiListItemTag);
            ProjectWriter.WriteElementString(EntryNoTag, massSiList.EntryNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(LibNoTag, massSiList.LibNo.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteElementString(SiTag, massSiList.Si.ToString(System.Globalization.CultureInfo.InvariantCulture));
            ProjectWriter.WriteEndElement();
        }
    }
}
