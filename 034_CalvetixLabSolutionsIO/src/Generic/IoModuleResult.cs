namespace Calvetix.LabSolutions.IO.Generic
{
    /// <summary>
    /// Success codes are zero or positive and errors are negative, so callers can test the sign the
    /// way an HRESULT is tested.
    /// </summary>
    public enum IoModuleResult
    {
        S_OK,
        /// <summary>
        /// Members after S_FALSE take implicit values 2 to 20 in declaration order. Inserting or
        /// reordering a member shifts every later value.
        /// </summary>
        S_FALSE = 1
            ,
        /// <summary>
        /// These informational codes are non-negative, so a sign test treats them as success even
        /// though they report a condition.
        /// </summary>
        QUANTI_S_NOPEAK,
        QUANTI_S_NOTEXISTSTDDATA,
        QUANTI_S_HAKEISYORIMAXOVER,
        QUANTI_S_CORRECTRTINIDTABLE,
        QUANTI_S_EXISTEMPTYNAME,
        QUANTI_S_NOTIDENTIFIED,
        QUANTI_S_NOCOMPUNDTABLE,
        QUANTI_S_COMPUNDTABLEEDITMODE,
        QUANTI_S_METHODVIEWEDITMODE,
        QUALIF_S_RETINDEX_BEFORE,
        QUALIF_S_RETINDEX_AFTER,
        QUANTI_S_DELETECALCURVE,
        QUANTI_S_DELETE_GROUP_CURVE,
        S_OUTOFRANGEPEAKINDICES,
        RAWDATA_S_NOLCCHRMTDATA,
        PDADTPROC_S_NOT_LAMBDA_CALCULATED,
        S_NOMULTICRTABLE,
        S_NOMANUALPEAKADDED,
        S_CANNOTMOVEBASELINEFORPEAKNOTINQUALITATIVERESULTS,
        /// <summary>
        /// Error codes count up by one from -99999. Each error has an explicit value, so new
        /// members can be appended without changing existing ones.
        /// </summary>
        E_FAIL = -99999,
        E_INVALIDARG = -99998,
        E_NOTIMPL = -99997,
        E_OUTOFMEMORY = -99996,
        E_CANNOTOPENFILE = -99995,
        E_UNSUPPORTEDFILE = -99994,
        E_CANNOTWRITEFILE = -99993,
        E_CANNOTREADNEWVERSION = -99992,
        E_EXISTSAMEDATA = -99991,
        E_CANNOTSAVE_NOLOGIN = -99990,
        E_UNEXPECTED = -99989,
        QUANTI_E_NOTPEAKDETECT = -99988,
        QUANTI_E_NOTIDENTIFIED = -99987,
        QUANTI_E_NOTQUANTITY = -99986,
        QUANTI_E_NOCALCURVE = -99985,
        QUANTI_E_NOINTERNALSTD = -99984,
        QUANTI_E_NOIDENTIFIED = -99983,
        QUANTI_E_NOPRINTITEM = -99982,
        QUANTI_E_PEAKTYPEMISMATCH = -99981,
        QUANTI_E_OVERMAXCALIBAVE = -99980,
        QUANTI_E_HAKEISYORIERROR = -99979,
        QUANTI_E_SAMPLEAMOUNTZERO = -99978,
        QUANTI_E_NOSELECTPEAK = -99977,
        QUANTI_E_NOPEAK = -99976,
        QUANTI_E_NOTEXISTSTDCOMP = -99975,
        QUANTI_E_NOTREGMULTIIS = -99974,
        QUANTI_E_NOTREGISCORRESPONDISGROUP = -99973,
        QUANTI_E_NEEDCONCFORLEVEL = -99972,
        QUANTI_E_NEEDSETBAND = -99971,
        QUANTI_E_NOISGROUPNO = -99970,
        QUANTI_E_OVERCALLEVEL = -99969,
        QUANTI_E_DIFFERENTQUANTPARAM = -99968,
        QLMRAWD_E_NOCHROMATOGRAM = -99967,
        QLMRAWD_E_INVALIDACQMODE = -99966,
        QLMRAWD_E_RAWDATAERROR = -99965,
        COMMON_E_NOTUSEMLBLIBRARY = -99964,
        COMMON_E_NOTEXISTSMLBFILE = -99963,
        COMMON_E_NOASSIGNMLBFILE = -99962,
        COMMON_E_NOTOPENLIBFILE = -99961,
        COMMON_E_NOTMERGEDSPECTRUM = -99960,
        COMMON_E_DEPENDENTSPECTRUMNOTEXIST = -99959,
        COMMON_E_IDENTIFIEDPEAKNOTEXIST = -99958,
        E_INVALIDACQMODE = -99957,
        E_NOTLOADDATA = -99956,
        E_NOCHROMATOGRAM = -99955,
        E_NOEVENTORMASS = -99954,
        E_RAWDATAERROR = -99953,
        COMMON_E_NOCHROMATO = -99952,
        POSTRUN_E_NOSPECTRUM = -99951,
        E_ABORT = -99950,
        COMMON_E_FILEREADERROR = -99949,
        RAWDATA_E_OUTOF_STORAGE_WAVELEGNTH_RANGE = -99948,
        RAWDATA_E_RAWDATA_NODATA = -99947,
        RAWDATA_E_TIMERANGE_MISMATCH = -99946,
        RAWDATA_E_SAMPLINGRATE_IS_MISMATCH = -99945,
        COMMON_E_NOSPECTRUM = -99944,
        INSTPDA_E_WAVELENGTHTABLENOTMATCH = -99943,
        E_NOSTANDARDSPECTRUM = -99942,
        E_EXCEEDSTANDARDSPECTRUMLIMIT = -99941,
        COMMON_E_NOTCENTER_PRECURSORFILTER_NOTAVAILABLE = -99940,
        GCMSRAWDATA_E_NOEVENTORMASS = -99939,
        ACQMETHOD_E_OUTPUTMETHODEMPTY = -99938,
        ACQMETHOD_E_OUTOFRANGEEVENTNOERROR = -99937,
        E_NOISTDSETTINGFORGROUPCALIBUSINGISTDMETHOD = -99936,
        E_DATAFILEINCONSISTENCY = -99935,
        SPCPROCLC_E_CALCSIM_WAVERANGEERROR = -99934,
        COMMON_E_NOTUSELIBLIBRARY = -99933,
        COMMON_E_NOTEXISTSLIBFILE = -99932,
        COMMON_E_NOASSIGNLIBFILE = -99931,
        // Codes the callers use that the list above lacks (appended: the values above stay)
        E_USER_OLD_ACQ_SOFT = -99930,
        E_NODATA = RAWDATA_E_RAWDATA_NODATA,
        S_OUTPUTISOLATEDCOMPONENT = 21,
        S_NOTRAWDATA = 22,
        S_OUTPUTINSTPEAKCOMPONENT = 23,
        IOM_OK = S_OK,
        Error_None = S_OK,
        GCS_OK = S_OK,
        Success = S_OK,
        RESULT_SUCCESS = S_OK,
        // failures of the LabSolutions GC/MS reader's vendor calls
        S_FAIL = E_FAIL,
        E_UNKNOWN = E_FAIL,
        // names the tests (021) use: success, and the codes this version returns in those cases
        SUCCESS = S_OK,
        IO_OK = S_OK,
        NoError = S_OK,
        CIO_SUCCESS = S_OK,
        Error = E_FAIL,
        GetAuditTrailFailure = E_FAIL,
        UNEXPECTED_PARAMETER = E_INVALIDARG,
        NO_SUPPORT_FUNCTION = E_NOTIMPL,
        IO_ERR_DataRenewing = E_EXISTSAMEDATA,
        IO_ERR_InvalidName = E_INVALIDARG,
        CIO_ERR_NOMEMORY = E_OUTOFMEMORY
    }
}
