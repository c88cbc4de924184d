using System.Collections.Generic;
using System.Linq;
using Calvetix.LabSolutions.IO.Generic;
using Calvetix.LabSolutions.IO.Generic.Param.MS;
using Calvetix.LabSolutions.IO.MassRawData;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>
    /// Spectra of a data file (DataObject.MS.Spectrum), with only the members its callers
    /// (MassDataProcObject.MlbSearch.cs, 024's reader) call, over the file's
    /// raw-data reader (MassRawDataObject) and processing object, in the way of MassChromatogramMng.
    /// </summary>
    public class MassSpectrumMng
    {
        private readonly FileObject _fileObj;
        private MassRawDataObject _massRawDataObj;
        private MassDataProcObject _massDataProcObj;

        public MassSpectrumMng(FileObject fileObj)
        {
            _fileObj = fileObj;
        }

        private MassRawDataObject GetRawDataObj()
        {
            if (_massRawDataObj == null && _fileObj != null)
                _massRawDataObj = (MassRawDataObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject");
            return _massRawDataObj;
        }

        private MassDataProcObject GetMassDataProcObj()
        {
            if (_massDataProcObj == null && _fileObj != null)
                _massDataProcObj = (MassDataProcObject)_fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.MassDataProcObject");
            return _massDataProcObj;
        }

        /// <summary>The spectrum of a scan (1-based); centroid unless bProfile.</summary>
        public IoModuleResult GetMSSpectrumByScan(out MassSpectrumObject spectrum, uint scanNo, bool bProfile = false)
        {
            spectrum = null;
            MassRawDataObject raw = GetRawDataObj();
            if (raw == null)
                return IoModuleResult.E_FAIL;
            return raw.GetSpectrumByScan(out spectrum, scanNo, bProfile);
        }

        /// <summary>The spectrum averaged over the scans given (1-based); centroided when isCentroid.</summary>
        public IoModuleResult GetMSAveragedSpectrum(out MassSpectrumObject spectrum, List<uint> scanNoList, bool isCentroid, bool bProfile)
        {
            spectrum = null;
            MassRawDataObject raw = GetRawDataObj();
            if (raw == null)
                return IoModuleResult.E_FAIL;
            return raw.GetAveragedScanData(out spectrum, scanNoList, isCentroid, new List<int>(), new List<int>(), bProfile);
        }

        /// <summary>The spectrum of an event at a retention time (ms).</summary>
        public IoModuleResult GetMSSpectrum(out MassSpectrumObject spectrum, int rt, short eventNo, bool bProfile = false)
        {
            spectrum = null;
            MassRawDataObject raw = GetRawDataObj();
            if (raw == null)
                return IoModuleResult.E_FAIL;
            return raw.GetSpectrum(out spectrum, rt, eventNo, bProfile);
        }

        /// <summary>
        /// The averaged spectrum of scanNoList less the averaged spectrum of the subtraction scans (all the
        /// arrays taken as one list). Scan numbers name their event and segment already.
        /// </summary>
        public IoModuleResult GetAverageSubtractMSSpectrum(out MassSpectrumObject spectrum, short eventNo, short segmentNo, List<uint> scanNoList, List<uint[]> subtractScanNoList, bool bProfile = false)
        {
            spectrum = null;
            MassRawDataObject raw = GetRawDataObj();
            if (raw == null)
                return IoModuleResult.E_FAIL;
            return raw.GetSpectrumByScanNoList(out spectrum, out _, out _, scanNoList, subtractScanNoList.SelectMany(scans => scans).ToList(), bProfile);
        }

        /// <summary>The retention time (ms) of a scan.</summary>
        public IoModuleResult ScanToRetTime(out int rt, uint scanNo)
        {
            rt = 0;
            MassRawDataObject raw = GetRawDataObj();
            return raw == null ? IoModuleResult.E_FAIL : raw.ScanToRTime(out rt, scanNo);
        }

        /// <summary>The scan of an event at a retention time (ms).</summary>
        public IoModuleResult RetTimeToScan(out uint scanNo, int rt, short eventNo)
        {
            scanNo = 0;
            MassRawDataObject raw = GetRawDataObj();
            return raw == null ? IoModuleResult.E_FAIL : raw.RTimeToScan(out scanNo, rt, eventNo);
        }

        /// <summary>The next (or, with previousSearch, the previous) scan of the same event.</summary>
        public IoModuleResult GetPreNextScanNoInSameEvent(out uint targetScanNo, uint startScanNo, bool previousSearch = false)
        {
            targetScanNo = 0;
            MassRawDataObject raw = GetRawDataObj();
            return raw == null ? IoModuleResult.E_FAIL : raw.GetPreNextScanNoInSameEvent(out targetScanNo, startScanNo, previousSearch);
        }

        /// <summary>The precursor (survey) scans with their dependent scans, as the raw data hold them.</summary>
        public IoModuleResult GetPrecoursorList(DdaPrecursorFilter precursorFilter, out PrecursorResultData precursorResultData)
        {
            precursorResultData = null;
            MassRawDataObject raw = GetRawDataObj();
            if (raw == null)
                return IoModuleResult.E_FAIL;
            return raw.GetPrecursorList(precursorFilter, out precursorResultData);
        }

        /// <summary>The spectrum of the peak identified for a compound (the quantitation result).</summary>
        public IoModuleResult GetMSSpectrumQuantResultByCompoundID(out MassSpectrumObject spectrum, short compId, bool bProfile)
        {
            spectrum = null;
            MassDataProcObject proc = GetMassDataProcObj();
            MassRawDataObject raw = GetRawDataObj();
            if (proc == null || raw == null)
                return IoModuleResult.E_FAIL;
            return proc.GetIdentifiedPeakSpectrum(out spectrum, raw, compId, bProfile);
        }

        /// <summary>The centroid spectrum over a peak window of the raw data (Insight's GC/MS qualitative peaks).</summary>
        public IoModuleResult GetMSSpectrumForMCPeakData(short segment, short eventNo, int rt, int peakStart, int peakEnd, out MassSpectrumObject spectrum)
        {
            spectrum = null;
            MassDataProcObject proc = GetMassDataProcObj();
            MassRawDataObject raw = GetRawDataObj();
            if (proc == null || raw == null)
                return IoModuleResult.E_FAIL;
            return proc.GetPeakWindowSpectrum(out spectrum, raw, segment, eventNo, rt, peakStart, peakEnd);
        }

        /// <summary>
        /// The merged spectrum of the dependent scans of a compound. This library keeps no merged spectra
        /// of its own, so the answer is COMMON_E_NOTMERGEDSPECTRUM, on which the callers take the
        /// quantitation-result spectrum.
        /// </summary>
        public IoModuleResult GetMSSpectrumDependentbyCompoundID(out MassSpectrumObject spectrum, short compId, bool bProfile)
        {
            spectrum = null;
            return IoModuleResult.COMMON_E_NOTMERGEDSPECTRUM;
        }

        /// <summary>
        /// The MS spectrum process table. This version's files hold none (no stream of 034 stores one), so
        /// the answer is FileContentsInvalid with no spectrum.
        /// </summary>
        public IoModuleResult LoadSpectrumProcessTable(out MassSpectrumObject spectrum, short tableNo)
        {
            spectrum = null;
            return IoModuleResult.FileContentsInvalid;
        }

        /// <summary>
        /// The spectra that the library search takes from a spectrum (MassDataProcObject.GetPrecursorAryMsSpec):
        /// a merged or plain spectrum itself, an averaged one as one averaged spectrum per precursor scan group.
        /// </summary>
        public IoModuleResult GetMSMergedBaseSpectrum(out List<MassSpectrumObject> spectrumList, MassSpectrumObject spectrum, bool bProfile)
        {
            spectrumList = null;
            MassDataProcObject proc = GetMassDataProcObj();
            MassRawDataObject raw = GetRawDataObj();
            if (proc == null || raw == null)
                return IoModuleResult.E_FAIL;
            return proc.GetBaseSpectrumList(out spectrumList, raw, spectrum, bProfile);
        }
    }

    public partial class MassDataProcObject
    {
        /// <summary>The spectra the library search takes from massSpec (GetPrecursorAryMsSpec).</summary>
        internal IoModuleResult GetBaseSpectrumList(out List<MassSpectrumObject> massSpecList, MassRawDataObject massRawData, MassSpectrumObject massSpec, bool bProfile)
            => GetPrecursorAryMsSpec(out massSpecList, massRawData, massSpec, bProfile);

        /// <summary>The spectrum over a peak given by its segment, event, top and start/end times (ms).</summary>
        internal IoModuleResult GetPeakWindowSpectrum(out MassSpectrumObject spectrum, MassRawDataObject massRawData, short segment, short eventNo, int rt, int peakStart, int peakEnd)
        {
            spectrum = null;
            IoModuleResult ret = GetSpcProcessParam(out MassSpcProcessParam spcParam);
            if (Tool.Failed(ret))
                return ret;
            MassPeakTable peak = new MassPeakTable { Segment = segment, EventNo = eventNo, Rt = rt, T1 = peakStart, T2 = peakEnd };
            return GetPeakDataSpec(out spectrum, out MassSpecListObject _, massRawData, spcParam, peak, false);
        }

        /// <summary>The spectrum over the identified peak of compId (S_FALSE when it has none).</summary>
        internal IoModuleResult GetIdentifiedPeakSpectrum(out MassSpectrumObject spectrum, MassRawDataObject massRawData, short compId, bool bProfile)
        {
            spectrum = null;
            IoModuleResult ret = SchPeakDataForTargetRef(out MassPeakTable peak, compId);
            if (ret == IoModuleResult.QUANTI_E_NOIDENTIFIED)
                return IoModuleResult.S_FALSE;
            if (Tool.Failed(ret))
                return ret;
            ret = GetSpcProcessParam(out MassSpcProcessParam spcParam);
            if (Tool.Failed(ret))
                return ret;
            return GetPeakDataSpec(out spectrum, out MassSpecListObject _, massRawData, spcParam, peak, bProfile);
        }
    }
}
