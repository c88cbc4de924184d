namespace Calvetix.LabSolutions.IO.CreateResultTable
{
    /// <summary>Whether a cell of the result table holds a value (the *ValueEnable tables).</summary>
    public enum CellState
    {
        Disable = 0,
        Enable = 1,
    }

    /// <summary>Indexes of the column-performance calculations in colchk_err_flag[16] of an LC/GC peak.</summary>
    public enum CalculationListNoLSS : short
    {
        USP,
        USP2,
        RSASS,
        USER1,
        USER2,
        USER3,
        USER4,
        USER5,
        USER6,
        USER7,
        USER8,
    }

    /// <summary>Calibration-curve types of the MS calibration (column "curve type" of the table).</summary>
    public enum MassCalibCurveType
    {
        eLinear,
        eMultiLinear,
        e2ndOrder,
        e3rdOrder,
        eAverRf,
        eExponential,
        eManualRf,
        eManualRfExp,
        eManual2ndOrder,
    }

    /// <summary>Bits of the identification error (IdError) of a quantitation result.</summary>
    [System.Flags]
    public enum QuantiError
    {
        QUANTI_E_NOIDENTIFIED = 0x01,
        QUANTI_E_RETNOVERLAP = 0x02,
    }

    /// <summary>Quantitation method of a compound (QMethod): external or internal standard.</summary>
    public enum EIsMethod
    {
        eExMethod = 0,
        eIsMethod = 1,
    }

    /// <summary>Modes of the ion-ratio tolerance range (absolute, relative, both).</summary>
    public enum IsRatioIsolationRange : short
    {
        eRRI_None,
        eRRI_AbsRi,
        eRRI_RelRi,
        eRRI_AbsRelRi,
    }
}
