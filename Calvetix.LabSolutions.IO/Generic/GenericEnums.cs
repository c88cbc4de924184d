namespace Calvetix.LabSolutions.IO.Generic
{
    // Small enums the Generic code uses.

    /// <summary>
    /// Bits of a result's ConcCalcFlag that Tool.Tool_GetJudgementString tests: the calibration code
    /// sets 8 when the accuracy is over its limit and 32 when the deviation is.
    /// </summary>
    public enum QCRESULT_QUANTERRORFLG : ushort
    {
        QR_CONC_REFUSE = 8,
        QR_CCONC_REFUSE = 32,
    }

    /// <summary>
    /// Bits of QCCheckParam.CheckFlag (quantitation limit 0x01, detection limit 0x02).
    /// </summary>
    public enum QCRESULT_CHECKFLAG : short
    {
        QC_CHECKFLAG_QL = 0x01,
        QC_CHECKFLAG_DL = 0x02,
    }

    /// <summary>
    /// Mass window type of an identification entry (PpmType; 0, the default, is none).
    /// </summary>
    public enum GC_IDENTIFY_PPM_TYPE : short
    {
        PPM_TYPE_NONE = 0,
        PPM_TYPE_AMU = 1,
        PPM_TYPE_AT_MASS = 2,
    }

    /// <summary>
    /// Ionization codes of the instrument configuration that ToolConverter.IonizationTypeFromInt16 maps.
    /// </summary>
    public enum AIF_IONIZATIONTYPE : short
    {
        ESI_POSITIVE,
        APCI_POSITIVE,
        NANOESI,
        APPI_POSITIVE,
        MICROESI,
        DUIS,
        ION_FOCUS,
        CORE_SPRAY,
        XEESI,
    }
}
