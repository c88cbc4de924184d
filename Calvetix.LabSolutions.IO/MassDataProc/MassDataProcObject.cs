/*
 * Holds one processing section of a mass-spectrometry file: compound and identification tables,
 * peak tables, quantitation, calibration, grouping, QC and library-search parameters, each in its
 * own sub-object. ConnectFileObj reads the file's mass type, picks the storage name and the
 * calibration and grouping variants, and rebuilds the compound results. ConnectDataProc links this
 * object to a source processing object. While that link exists, differing parameters count as a
 * modification and are copied from the source before each save, and result tables may be cleared
 * when the compound table changes. SaveProc writes every part in a fixed order and stops at the
 * first failure; SaveCompleted then clears every modified flag and the audit entries.
 */
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc;

public partial class MassDataProcObject : Calvetix.LabSolutions.IO.Generic.LssStgObject
{
    /// <summary>
    /// Storage name assigned by ConnectFileObj for every non-None mass type except GCMS.
    /// </summary>
    private const string STGN_MASSDATAPROCESSING = "Mass Data Processing";

    /// <summary>
    /// Storage name assigned by ConnectFileObj only in the GCMS branch.
    /// </summary>
    private const string STGN_GCMSDATAPROCESSING = "GCMS Data Processing";

    /// <summary>
    /// Source processing object set by ConnectDataProc and cleared by DisconnectDataProc or
    /// CloseConnectDataProc; while set, ParamProc returns it and SaveProc copies differing
    /// parameters from it.
    /// </summary>
    private MassDataProcObject _fromMassDataProc;

    private CompoundTableObject _compoundTableObj;

    private CompoundResultsObject _compoundResultObj;

    private QuantitationParamObject _quantParamObject;

    private SpcProcessParamObject _spcProcessParamObject;

    private PeakTableObject _peakTableObject;

    private ColPerfomParamObject _colPerfomParamObject;

    private PeakPickParamObject _peakPickParamObject;

    private IdentTableObject _identTableObj;

    private CalcFuncWrapper _calcFuncWrapper;

    /// <summary>
    /// The grouping and calibration objects stay null until ConnectFileObj creates them, so
    /// IsModified and AllClearModifiedFlag test them for null.
    /// </summary>
    private GroupTableObject _groupTableObj;

    private GroupResultsObject _groupResultObj;

    private CustomParamObject _customParamObj;

    private CalibrationObject _calibrationObj;

    private CalibGroupObject _calibGroupObj;

    private QCCheckParamObject _qcCheckParamObject;

    private MlbLibrarySearchParamObject _mlbParamObj;

    private LibLibrarySearchParamObject _libParamObj;

    private MassChromatogramMng _massChromMng;

    private PeakTableObject _peakMCTableObject;

    /// <summary>
    /// Null after construction and set only in the two GCMS-related branches of ConnectFileObj; the
    /// other branches leave whatever value it already had.
    /// </summary>
    private RetentionIndexParamObject _retentionIndexParamObject;

    /// <summary>
    /// Created in the two GCMS-related branches, set to null in the final branch, and left
    /// unchanged when the mass type is None.
    /// </summary>
    private IMassStandardSpectrumIO _massStdSpectrumIO;

    private const string STMN_COLUMNPERFORMANCEPARAM = "Column Performance Param";

    private const string STMN_GROUPINGRESULTS = "Grouping Results";

    private const string STMN_GROUPINGTABLE = "Grouping Table";

    private const string STMN_LIBRARYSEARCHPARAM = "Library Search Param";

    private const string STMN_MASSPEAKTABLEINFO = "Mass Peak Table Info";

    private const string STMN_MASSPEAKTABLE = "Mass Peak Table";

    private MassMlbLibrary _massMlbLibrary;

    private const string STMN_MLBSEARCHPARAM = "Library Mlb Search Parameter";

    private const string STMN_PEAKPICKINGPARAMINFO = "Peak Picking Param Info";

    private const string STMN_PEAKPICKINGPARAMETER = "Peak Picking Parameter";

    private const string STMN_TIMEPROGRAM = "Time Program";

    private const string STMN_TIMEPROGRAMFORDATA = "Time Program For Data";

    private const string STMN_TIMEPROGRAM2 = "Time Program 2";

    private const string STMN_TIMEPROGRAMFORDATA2 = "Time Program For Data 2";

    private const string STMN_TIMEPROGRAMAI = "Time Program AI";

    private const string STMN_TIMEPROGRAMFORDATAAI = "Time Program For Data AI";

    private const string STMN_TIMEPROGRAMAIGCMS = "Time Program AI GCMS";

    private const string STMN_TIMEPROGRAMFORDATAAIGCMS = "Time Program For Data AI GCMS";

    private const string STMN_AIPEAKPICKINGINFO = "AI Peak Picking Info";

    private Dictionary<Calvetix.LabSolutions.IO.Generic.Param.MS.CompClassType, uint> _dicCompClassType;

    private const string STMN_COMPOUNDCALIBCURVEINFO = "Compound Calib Curve Info";

    private const string STMN_COMPOUNDCALIBPEAKINFO = "Compound Calib Peak Info";

    private const string STMN_CALIBDATAFILE = "Calib Data File";

    private const string STMN_GROUPINGCALIBCURVEINFO = "Grouping Calib Curve Info";

    private const string STMN_GROUPINGCALIBPEAKINFO = "Grouping Calib Peak Info";

    private const string STMN_GROUPINGCALIBDATAFILE = "Grouping Calib Data File";

    private const string STMN_COMPOUNDRESULTS = "Compound Results";

    private const string STMN_COMPOUNDPEAKTABLEINFO = "Compound Peak Table Info";

    private const string STMN_COMPOUNDPEAKTABLE = "Compound Peak Table";

    private const string STMN_COMPOUNDRESULTS_VARIABLE = "Compound Results Variable";

    /// <summary>
    /// Single-bit flags 1, 2 and 4 that can be OR-combined; PEAKDATAERR_ALL (65535) sets all
    /// sixteen bits of a ushort.
    /// </summary>
    internal const ushort PEAKDATAERR_NOTPEAK = 1;

    internal const ushort PEAKDATAERR_NOTIDENTIFIED = 2;

    internal const ushort PEAKDATAERR_NOTQUANTIFY = 4;

    internal const ushort PEAKDATAERR_ALL = ushort.MaxValue;

    private const string STMN_GCMS_COMPOUNDPEAKINFO_OLD = "Compound Peak Info";

    private const string STMN_GCMS_COMPOUNDPEAKINFO = "Compound Peak Info2";

    private const string STMN_GCMS_COMPOUNDPEAKTABLE_V270 = "Compound Peak Table";

    private const string STMN_GCMS_COMPOUNDPEAKTABLE_EX = "Compound Peak Table Ex";

    private const string STMN_GCMS_COMPOUNDPEAKTABLE = "Compound Peak Table2";

    /// <summary>
    /// Compound table format codes; -1 lies outside the three defined formats 0, 1 and 2.
    /// </summary>
    private const int CMPTBL_OLD_FORMAT = 2;

    private const int CMPTBL_410_FORMAT = 1;

    private const int CMPTBL_NEW_FORMAT = 0;

    private const int CMPTBL_NOT_DEFINE = -1;

    private const string STMN_COMPOUNDTABLE = "Compound Table";

    private const string STMN_IDENTPEAKTABLE = "Ident Peak Table";

    private const string STMN_COMPOUNDTABLE_VARIABLE = "Compound Table Variable";

    private const string STMN_MASS_DPCUSTOMPARAM = "Custom Parameter";

    private const int CustomParamCount = 10;

    private const int ConstantMax = 13;

    /// <summary>
    /// The two values are bitwise complements: 2147483648 is bit 31 alone and 2147483647 is bits
    /// 0–30, so OR-ing with the first sets the top bit and AND-ing with the second clears it.
    /// </summary>
    private const uint DUMMY_DSET = 2147483648u;

    private const uint DUMMY_DMASK = 2147483647u;

    internal Dictionary<int, ManualIdent> manualIdentList;

    private const short CompareMinDigit = 5;

    internal const ushort MS_DETECTOR_GCMSsolution_TEMP = 256;

    /// <summary>
    /// Noise mode codes 0 to 4, held as short.
    /// </summary>
    internal const short NOISEMODE_NOTCALC = 0;

    internal const short NOISEMODE_SETNOISERANGE = 1;

    internal const short NOISEMODE_ASTMAUTO = 2;

    internal const short NOISEMODE_AUTO = 3;

    internal const short NOISEMODE_NEEDRECALC_SETNOISERANGE = 4;

    private const string STMN_MS_QCCHECK = "QC Check Parameter";

    private const string STMN_QUANTITATIONPARAMETER = "Quantitation Parameter";

    private const string STMN_SPCPROCESSPARAM = "Spc Process Param";

    private const string STMN_RETENTIONINDEXPARAM = "Retention Index Param";

    /// <summary>
    /// A sub-object's flag or a parameter difference from the linked source object both count as
    /// modified.
    /// </summary>
    internal override bool IsModified
    {
        get
        {
            // The null-guarded members are those created by ConnectFileObj or looked up from the
            // file; the rest are created in the constructor and are never null here.
            if (_compoundTableObj.IsModified
                || _compoundResultObj.IsModified
                || _quantParamObject.IsModified
                || _spcProcessParamObject.IsModified
                || _peakTableObject.IsModified
                || _colPerfomParamObject.IsModified
                || _peakPickParamObject.IsModified
                || (_groupTableObj != null && _groupTableObj.IsModified)
                || (_groupResultObj != null && _groupResultObj.IsModified)
                || _customParamObj.IsModified
                || (_calibrationObj != null && _calibrationObj.IsModified)
                || (_calibGroupObj != null && _calibGroupObj.IsModified)
                || (_retentionIndexParamObject != null && _retentionIndexParamObject.IsModified)
                || _qcCheckParamObject.IsModified
                || _mlbParamObj.IsModified
                || _libParamObj.IsModified
                || _identTableObj.IsModified
                || _peakMCTableObject.IsModified)
            {
                return true;
            }
            // Even when no sub-object is flagged, parameters that differ from the source count as
            // a change, because SaveProc would copy them before writing.
            if (_fromMassDataProc != null && IsCompareParameter(_fromMassDataProc))
            {
                return true;
            }
            return false;
        }
    }

    internal CompoundResultsObject CompoundResults
    {
        get
        {
            return _compoundResultObj;
        }
    }

    internal PeakTableObject MCPeakData
    {
        get
        {
            return _peakMCTableObject;
        }
    }

    /// <summary>
    /// Returns the object whose parameters apply: the linked source when there is one, otherwise
    /// this object.
    /// </summary>
    internal MassDataProcObject ParamProc
    {
        get
        {
            if (_fromMassDataProc != null)
            {
                return _fromMassDataProc;
            }
            return this;
        }
    }

    /// <summary>
    /// When true, ConnectDataProc skips clearing results and DisconnectDataProc skips copying
    /// parameters back. SaveProc also skips writing the compound table, the identification table
    /// and the grouping table.
    /// </summary>
    internal bool RestrictSaveMode
    {
        get;
        set;
    }

    /// <summary>
    /// Tri-state cache for IsReadable: -1 means not yet checked, 0 unreadable, 1 readable.
    /// </summary>
    private int _checkReadable = -1;

    /// <summary>
    /// On a source object, this lists the data objects linked to it by reference; AddDataProcToList
    /// and RemoveDataProcToList edit the source's list, not the caller's own.
    /// </summary>
    private List<MassDataProcObject> _toMassDataProcList = new List<MassDataProcObject>();

    private readonly short StandardSpectrumLimit = 50;

    private readonly short RegistrationIntensityMax = 1000;

    private List<Calvetix.LabSolutions.IO.Generic.AuditTrailContents> _processAuditList = new List<Calvetix.LabSolutions.IO.Generic.AuditTrailContents>();

    /// <summary>
    /// Ten single-bit masks from 1 to 512 that can be OR-combined: bits 0–4 carry the _P_ names and
    /// bits 5–9 the _N_ names.
    /// </summary>
    private readonly uint MLB_BT_ADDUCTLIST_P_H = 1u;

    private readonly uint MLB_BT_ADDUCTLIST_P_NA = 2u;

    private readonly uint MLB_BT_ADDUCTLIST_P_K = 4u;

    private readonly uint MLB_BT_ADDUCTLIST_P_NH4 = 8u;

    private readonly uint MLB_BT_ADDUCTLIST_P_OTHER = 16u;

    private readonly uint MLB_BT_ADDUCTLIST_N_H = 32u;

    private readonly uint MLB_BT_ADDUCTLIST_N_HCOO = 64u;

    private readonly uint MLB_BT_ADDUCTLIST_N_CH3COO = 128u;

    private readonly uint MLB_BT_ADDUCTLIST_N_CL = 256u;

    private readonly uint MLB_BT_ADDUCTLIST_N_OTHER = 512u;

    /// <summary>
    /// Runs the part checks once and caches the answer; &amp;&amp; stops at the first unreadable
    /// part. Nothing in this code sets the cache back to -1, so later changes do not alter the
    /// result.
    /// </summary>
    internal override bool IsReadable()
    {
        if (_checkReadable == -1)
        {
            bool readable = IsReadableComptblParam()
                && IsReadableQurTable()
                && IsReadableQuantParam()
                && IsReadableSpcProcessParam()
                && IsReadablePeakTbl()
                && IsReadableColPerfomParam()
                && IsReadablePeakPickParam()
                && IsReadableGrouptblParam()
                && IsReadableGrrTable()
                && IsReadableCustomParam()
                && IsReadableCalibInfo()
                && IsReadableCalibInfoGroup()
                && IsReadableQCCheckParam()
                && IsReadableMlbParam()
                && IsReadableLibParam()
                && IsReadableIdentTbl()
                && IsReadableMcPeakTable();
            _checkReadable = readable ? 1 : 0;
        }
        return _checkReadable == 1;
    }

    /// <summary>
    /// Creates the mass-type-neutral sub-objects with MassType.None. The variant-specific
    /// calibration, grouping and results objects are left for ConnectFileObj, so that method must
    /// run before IsModified or SaveProc.
    /// </summary>
    public MassDataProcObject()
    {
        _compoundTableObj = new CompoundTableObject(MassType.None, 0u);
        _quantParamObject = new QuantitationParamObject(MassType.None);
        _spcProcessParamObject = new SpcProcessParamObject();
        _peakTableObject = new PeakTableObject(MassType.None);
        _colPerfomParamObject = new ColPerfomParamObject();
        _peakPickParamObject = new PeakPickParamObject();
        _identTableObj = new IdentTableObject(MassType.None);
        _calcFuncWrapper = new CalcFuncWrapper();
        _customParamObj = new CustomParamObject();
        _qcCheckParamObject = new QCCheckParamObject();
        _mlbParamObj = new MlbLibrarySearchParamObject();
        _libParamObj = new LibLibrarySearchParamObject(MassType.None);
        _retentionIndexParamObject = null;
        _peakMCTableObject = new PeakTableObject(MassType.None);
    }

    /// <summary>
    /// Pushes the file's mass type into the shared sub-objects, then picks the storage name and
    /// concrete variants per mass type. GCMS gets its own classes; the Tool check in the third
    /// branch selects the Lcms calibration and grouping classes with GCMS retention-index and
    /// spectrum handling; every other type gets the Lcms classes alone.
    /// </summary>
    public override void ConnectFileObj(Calvetix.LabSolutions.IO.Generic.FileObject fileObj)
    {
        base.ConnectFileObj(fileObj);
        MassType massType = fileObj.GetMassType();
        _compoundTableObj.SetMassType(massType);
        _quantParamObject.SetMassType(massType);
        _identTableObj.SetMassType(massType);
        _libParamObj.SetMassType(massType);
        _peakTableObject.SetMassType(massType);
        _peakMCTableObject.SetMassType(massType);
        // With no mass type, the storage name is empty and Null* variants are used, so later calls
        // on these fields need no null checks.
        if (massType == MassType.None)
        {
            _myStorageName = string.Empty;
            _calibrationObj = new NullCalibrationObject();
            _calibGroupObj = new NullCalibGroupObject();
            _groupTableObj = new NullGroupTableObject();
            _groupResultObj = new NullGroupResultsObject();
        }
        else if (massType == MassType.GCMS)
        {
            _myStorageName = STGN_GCMSDATAPROCESSING;
            _calibrationObj = new GcmsCalibrationObject();
            _calibGroupObj = new GcmsCalibGroupObject();
            _groupTableObj = new GcmsGroupTableObject();
            _groupResultObj = new GcmsGroupResultsObject();
            _compoundTableObj.SetCodePage(Tool.CodePageFromFileObject(fileObj));
            // The retention-index object is fetched from the file by type-name string and cast
            // directly.
            _retentionIndexParamObject = (RetentionIndexParamObject)fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.RetentionIndexParamObject");
            _massStdSpectrumIO = new GcmsStandardSpectrumIO();
        }
        else if (Tool.IsLabSolutionsGCMS(massType))
        {
            _myStorageName = STGN_MASSDATAPROCESSING;
            _calibrationObj = new LcmsCalibrationObject();
            _calibGroupObj = new LcmsCalibGroupObject();
            _groupTableObj = new LcmsGroupTableObject();
            _groupResultObj = new LcmsGroupResultsObject();
            _compoundTableObj.SetCodePage(Tool.CodePageFromFileObject(fileObj));
            _retentionIndexParamObject = (RetentionIndexParamObject)fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassDataProc.LabSolutionsGCMSRetentionIndexParamObject");
            _massStdSpectrumIO = new LabSolutionsGCMSStandardSpectrumIO();
        }
        else
        {
            _myStorageName = STGN_MASSDATAPROCESSING;
            _calibrationObj = new LcmsCalibrationObject();
            _calibGroupObj = new LcmsCalibGroupObject();
            _groupTableObj = new LcmsGroupTableObject();
            _groupResultObj = new LcmsGroupResultsObject();
            _compoundTableObj.SetCodePage(Tool.CodePageFromFileObject(fileObj));
            _massStdSpectrumIO = null;
        }
        // The compound results object is rebuilt on every connect, dropping the previous one; it
        // gets sample info only when the file object is a DataObject, otherwise null.
        Calvetix.LabSolutions.IO.Data.DataObject dataObj = _fileObj as Calvetix.LabSolutions.IO.Data.DataObject;
        Calvetix.LabSolutions.IO.FileProperty.SampleInfoObject sampleInfo = null;
        if (dataObj != null)
        {
            sampleInfo = dataObj.SampleInfoRef;
        }
        _compoundResultObj = new CompoundResultsObject(sampleInfo);
    }

    /// <summary>
    /// Forwards an externally chosen level to the compound results.
    /// </summary>
    public void ConnectLevelInfo(short level)
    {
        _compoundResultObj.ConnectExternalSpecifiedLevel(level);
    }

    /// <summary>
    /// Links this object to a source processing object and clears results the link makes stale; the
    /// return value is S_OK on every path.
    /// </summary>
    internal IoModuleResult ConnectDataProc(MassDataProcObject methodProcObj)
    {
        // Removes any existing link first, which may copy the old source's parameters into this
        // object, before the new link is made.
        DisconnectDataProc();
        // A null source or a file with mass type None leaves the object unlinked after the
        // disconnect above.
        if (methodProcObj != null && _fileObj.GetMassType() != MassType.None)
        {
            _fromMassDataProc = methodProcObj;
            AddDataProcToList(_fromMassDataProc, this);
            if (!RestrictSaveMode)
            {
                List<short> changedIds;
                // When the compound table parameters force a full clear, null is passed to both
                // clear methods, as DeleteResultParameter also does; otherwise only the returned
                // changed ids are passed.
                if (IsNeedClearResultsForComptblParam(_fromMassDataProc, out changedIds))
                {
                    ClearQuantPeakPickResultsInternal(null);
                    ClearQuantIdentResults(null);
                }
                else
                {
                    ClearQuantPeakPickResultsInternal(changedIds);
                    ClearQuantIdentResults(changedIds);
                }
            }
        }
        return IoModuleResult.S_OK;
    }

    /// <summary>
    /// Before unlinking, copies any differing parameters from the source so this object keeps the
    /// values in effect; then disposes library state even when no link existed.
    /// </summary>
    internal void DisconnectDataProc()
    {
        if (_fromMassDataProc != null)
        {
            RemoveDataProcToList(_fromMassDataProc, this);
            if (!RestrictSaveMode && IsCompareParameter(_fromMassDataProc))
            {
                CopyParameter(_fromMassDataProc, false);
            }
        }
        Dispose();
        _fromMassDataProc = null;
    }

    public override void DisconnectFileObj()
    {
        base.DisconnectFileObj();
        Dispose();
    }

    internal MassDataProcObject GetConnectedDataProcObj()
    {
        return _fromMassDataProc;
    }

    /// <summary>
    /// Unlinks without copying parameters or disposing library state, unlike DisconnectDataProc.
    /// </summary>
    internal void CloseConnectDataProc()
    {
        if (_fromMassDataProc != null)
        {
            RemoveDataProcToList(_fromMassDataProc, this);
        }
        _fromMassDataProc = null;
    }

    /// <summary>
    /// Copies parameters with the time-program-for-data flag set to true, then the peak,
    /// quantitation-results and grouping-results tables unless isNotCopyResult is set. Each step
    /// runs only if the previous one succeeded. Flags are reset on request even after a failure.
    /// </summary>
    internal override IoModuleResult CopyObject(Calvetix.LabSolutions.IO.Generic.LssStgObject fromObj, bool isResetModifiedFlag, bool isNotCopyResult = false)
    {
        MassDataProcObject fromProc = (MassDataProcObject)fromObj;
        IoModuleResult result = CopyParameter(fromProc, true);
        if (!isNotCopyResult)
        {
            if (Tool.Succeeded(result))
            {
                result = CopyPeakTbl(fromProc);
            }
            if (Tool.Succeeded(result))
            {
                result = CopyQurTable(fromProc);
            }
            if (Tool.Succeeded(result))
            {
                result = CopyGrrTable(fromProc);
            }
        }
        if (isResetModifiedFlag)
        {
            AllClearModifiedFlag();
        }
        return result;
    }

    /// <summary>
    /// Adds srcProc to trgProc's list only if that exact instance is not already present, so
    /// repeated links leave a single entry.
    /// </summary>
    private void AddDataProcToList(MassDataProcObject trgProc, MassDataProcObject srcProc)
    {
        bool found = false;
        for (int i = 0; i < trgProc._toMassDataProcList.Count; i++)
        {
            if (ReferenceEquals(srcProc, trgProc._toMassDataProcList[i]))
            {
                found = true;
                break;
            }
        }
        if (!found)
        {
            trgProc._toMassDataProcList.Add(srcProc);
        }
    }

    /// <summary>
    /// Walks backwards so RemoveAt does not shift entries that are still unchecked; every
    /// occurrence of srcProc is removed.
    /// </summary>
    private void RemoveDataProcToList(MassDataProcObject trgProc, MassDataProcObject srcProc)
    {
        for (int i = trgProc._toMassDataProcList.Count - 1; i >= 0; i--)
        {
            if (ReferenceEquals(srcProc, trgProc._toMassDataProcList[i]))
            {
                trgProc._toMassDataProcList.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Copies each parameter group from fromObj in a fixed order, stopping at the first failure.
    /// isTimeProgForDataCopyOnly reaches only MergeToTimeProgForData: CopyObject passes true, while
    /// SaveProc and DisconnectDataProc pass false.
    /// </summary>
    private IoModuleResult CopyParameter(MassDataProcObject fromObj, bool isTimeProgForDataCopyOnly = false)
    {
        IoModuleResult result = CopyComptblParam(fromObj);
        if (Tool.Succeeded(result))
        {
            result = CopyQuantParam(fromObj);
        }
        if (Tool.Succeeded(result))
        {
            result = CopySpcProcessParam(fromObj);
        }
        if (Tool.Succeeded(result))
        {
            result = CopyColPerfomParam(fromObj);
        }
        if (Tool.Succeeded(result))
        {
            result = MergeToTimeProgForData(fromObj, isTimeProgForDataCopyOnly);
        }
        if (Tool.Succeeded(result))
        {
            result = CopyGrouptblParam(fromObj);
        }
        if (Tool.Succeeded(result))
        {
            result = CopyCustomParam(fromObj);
        }
        if (Tool.Succeeded(result))
        {
            result = CopyCalibInfo(fromObj);
        }
        if (Tool.Succeeded(result))
        {
            result = CopyCalibInfoGroup(fromObj);
        }
        if (Tool.Succeeded(result))
        {
            result = CopyIdentTbl(fromObj);
        }
        if (Tool.Succeeded(result))
        {
            result = CopyQCCheckParam(fromObj);
        }
        if (Tool.Succeeded(result))
        {
            result = CopyMlbParam(fromObj);
        }
        if (Tool.Succeeded(result))
        {
            result = CopyLibParam(fromObj);
        }
        if (Tool.Succeeded(result))
        {
            result = CopyRetentionIndexParam(fromObj);
        }
        return result;
    }

    /// <summary>
    /// True as soon as any parameter group differs from srcObj; evaluation stops at the first
    /// difference. The peak picking comparison covers the waveform parameters and the three
    /// time-program kinds named in the flags.
    /// </summary>
    private bool IsCompareParameter(MassDataProcObject srcObj)
    {
        return IsCompareComptblParam(srcObj)
            || IsCompareQuantParam(srcObj)
            || IsCompareSpcProcessParam(srcObj)
            || IsCompareColPerfomParam(srcObj)
            || IsComparePeakPickParam(srcObj, MassPPParamLocal.CompareTypes.HakeiParam | MassPPParamLocal.CompareTypes.TimeProg | MassPPParamLocal.CompareTypes.TimeProg2 | MassPPParamLocal.CompareTypes.TimeProgAI)
            || IsCompareGrouptblParam(srcObj)
            || IsCompareCustomParam(srcObj)
            || IsCompareCalibInfo(srcObj)
            || IsCompareCalibInfoGroup(srcObj)
            || IsCompareQCCheckParam(srcObj)
            || IsCompareMlbParam(srcObj)
            || IsCompareLibParam(srcObj)
            || IsCompareIdentTbl(srcObj);
    }

    /// <summary>
    /// Clears the calibration curve and all peak-pick and identification results of this object;
    /// trgObj is not read.
    /// </summary>
    private void DeleteResultParameter(MassDataProcObject trgObj)
    {
        ClearCalcurve(false, null, null, 0);
        ClearQuantPeakPickResultsInternal(null);
        ClearQuantIdentResults(null);
    }

    /// <summary>
    /// Syncs parameters from a linked source first so the written values match it, then saves each
    /// part in order, stopping at the first failure. The QC check result is not assigned, so the
    /// chain goes on after it whatever it returns.
    /// </summary>
    internal override IoModuleResult SaveProc()
    {
        IoModuleResult result = IoModuleResult.S_OK;
        if (_fromMassDataProc != null && IsCompareParameter(_fromMassDataProc))
        {
            result = CopyParameter(_fromMassDataProc, false);
        }
        if (Tool.Succeeded(result) && !RestrictSaveMode)
        {
            result = SaveComptblParam();
        }
        if (Tool.Succeeded(result))
        {
            result = SavePeakPickParam();
        }
        if (Tool.Succeeded(result))
        {
            result = SaveColPerfomParam();
        }
        if (Tool.Succeeded(result))
        {
            result = SaveQuantParam();
        }
        if (Tool.Succeeded(result))
        {
            result = SaveCustomParam();
        }
        if (Tool.Succeeded(result))
        {
            result = SavePeakTbl();
        }
        if (Tool.Succeeded(result))
        {
            result = SaveQurTable();
        }
        if (Tool.Succeeded(result))
        {
            result = SaveCalibInfo();
        }
        if (Tool.Succeeded(result))
        {
            result = SaveSpcProcessParam();
        }
        if (Tool.Succeeded(result))
        {
            result = SaveMlbSearchParam();
        }
        if (Tool.Succeeded(result))
        {
            result = SaveLibSearchParam();
        }
        if (Tool.Succeeded(result))
        {
            result = SaveRetentionIndexParam();
        }
        if (Tool.Succeeded(result))
        {
            SaveQCCheckParam();
        }
        if (Tool.Succeeded(result) && !RestrictSaveMode)
        {
            result = SaveIdentTbl();
        }
        if (Tool.Succeeded(result) && !RestrictSaveMode)
        {
            result = SaveGrouptblParam();
        }
        if (Tool.Succeeded(result))
        {
            result = SaveGrrTable();
        }
        if (Tool.Succeeded(result))
        {
            result = SaveCalibInfoGroup();
        }
        return result;
    }

    /// <summary>
    /// Runs after a successful save: clears every sub-object's modified flag and the collected
    /// audit-trail entries.
    /// </summary>
    internal override IoModuleResult SaveCompleted()
    {
        AllClearModifiedFlag();
        ClearAuditTrailContents();
        return IoModuleResult.S_OK;
    }

    private void Dispose()
    {
        MlbDispose();
    }

    /// <summary>
    /// msSpec is set to null first so it is assigned on every path; E_FAIL is returned when no MLB
    /// library can be obtained.
    /// </summary>
    internal IoModuleResult LoadSpecMlb(out Calvetix.LabSolutions.IO.Generic.MassSpectrumObject msSpec, uint spID)
    {
        msSpec = null;
        MassMlbLibrary library = GetMlbLibrary();
        if (library == null)
        {
            return IoModuleResult.E_FAIL;
        }
        return library.LoadSpecMlb(out msSpec, spID);
    }

    /// <summary>
    /// Stores the given manager reference as-is.
    /// </summary>
    internal void ConnectChromatogramMng(MassChromatogramMng massChromMng)
    {
        _massChromMng = massChromMng;
    }

    /// <summary>
    /// Resets the modified flag of every sub-object, skipping those still null, so IsModified
    /// afterwards depends only on the parameter comparison with the source.
    /// </summary>
    private void AllClearModifiedFlag()
    {
        _compoundTableObj.ClearModifiedFlag();
        _compoundResultObj.ClearModifiedFlag();
        _quantParamObject.ClearModifiedFlag();
        _spcProcessParamObject.ClearModifiedFlag();
        _peakTableObject.ClearModifiedFlag();
        _colPerfomParamObject.ClearModifiedFlag();
        _peakPickParamObject.ClearModifiedFlag();
        _identTableObj.ClearModifiedFlag();
        if (_groupTableObj != null)
        {
            _groupTableObj.ClearModifiedFlag();
        }
        if (_groupResultObj != null)
        {
            _groupResultObj.ClearModifiedFlag();
        }
        if (_customParamObj != null)
        {
            _customParamObj.ClearModifiedFlag();
        }
        if (_calibrationObj != null)
        {
            _calibrationObj.ClearModifiedFlag();
        }
        if (_calibGroupObj != null)
        {
            _calibGroupObj.ClearModifiedFlag();
        }
        if (_retentionIndexParamObject != null)
        {
            _retentionIndexParamObject.ClearModifiedFlag();
        }
        _qcCheckParamObject.ClearModifiedFlag();
        _mlbParamObj.ClearModifiedFlag();
        _libParamObj.ClearModifiedFlag();
        _peakMCTableObject.ClearModifiedFlag();
    }

    /// <summary>
    /// Returns a failure from the base class unchanged; any success code from it becomes plain
    /// S_OK.
    /// </summary>
    internal override IoModuleResult ConnectAudittrailSourceObject(Calvetix.LabSolutions.IO.Generic.LssStgObject sourceObject)
    {
        IoModuleResult result = base.ConnectAudittrailSourceObject(sourceObject);
        if (Tool.Failed(result))
        {
            return result;
        }
        return IoModuleResult.S_OK;
    }

    /// <summary>
    /// Forwards the cache clear to the file's raw data object; when the file has none, nothing
    /// happens.
    /// </summary>
    internal void ClearMICForMzListCash()
    {
        Calvetix.LabSolutions.IO.Generic.LssStgObject rawDataObj = _fileObj.GetLssStgObject("Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject");
        if (rawDataObj != null)
        {
            ((Calvetix.LabSolutions.IO.MassRawData.MassRawDataObject)rawDataObj).ClearMICForMzListCash();
        }
    }
}
